//-------------------------------------------------
//cube on the level of its pieces (Kociemba's notation): corner and edge permutation and orientation
public class KociembaCube
{
    // Places and pieces: corners URF, UFL, ULB, UBR, DFR, DLF, DBL, DRB; edges UR, UF, UL, UB, DR,
    // DF, DL, DB, FR, FL, BL, BR. cp[i] is the corner at place i, co[i] its twist; ep, eo likewise.
    public int[] cp = { 0, 1, 2, 3, 4, 5, 6, 7 }, co = new int[8];
    public int[] ep = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 }, eo = new int[12];

    public KociembaCube() { }

    KociembaCube(int[] cp, int[] co, int[] ep, int[] eo)
    {
        this.cp = cp; this.co = co; this.ep = ep; this.eo = eo;
    }

    // Clockwise quarter turns of the faces U, R, F, D, L, B
    static readonly KociembaCube[] turns = {
        new KociembaCube(new[] { 3, 0, 1, 2, 4, 5, 6, 7 }, new int[8], new[] { 3, 0, 1, 2, 4, 5, 6, 7, 8, 9, 10, 11 }, new int[12]),
        new KociembaCube(new[] { 4, 1, 2, 0, 7, 5, 6, 3 }, new[] { 2, 0, 0, 1, 1, 0, 0, 2 }, new[] { 8, 1, 2, 3, 11, 5, 6, 7, 4, 9, 10, 0 }, new int[12]),
        new KociembaCube(new[] { 1, 5, 2, 3, 0, 4, 6, 7 }, new[] { 1, 2, 0, 0, 2, 1, 0, 0 }, new[] { 0, 9, 2, 3, 4, 8, 6, 7, 1, 5, 10, 11 }, new[] { 0, 1, 0, 0, 0, 1, 0, 0, 1, 1, 0, 0 }),
        new KociembaCube(new[] { 0, 1, 2, 3, 5, 6, 7, 4 }, new int[8], new[] { 0, 1, 2, 3, 5, 6, 7, 4, 8, 9, 10, 11 }, new int[12]),
        new KociembaCube(new[] { 0, 2, 6, 3, 4, 1, 5, 7 }, new[] { 0, 1, 2, 0, 0, 2, 1, 0 }, new[] { 0, 1, 10, 3, 4, 5, 9, 7, 8, 2, 6, 11 }, new int[12]),
        new KociembaCube(new[] { 0, 1, 3, 7, 4, 5, 2, 6 }, new[] { 0, 0, 1, 2, 0, 0, 2, 1 }, new[] { 0, 1, 2, 11, 4, 5, 6, 10, 8, 9, 3, 7 }, new[] { 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 1, 1 })
    };

    public void CopyTo(KociembaCube c)
    {
        cp.CopyTo(c.cp, 0); co.CopyTo(c.co, 0); ep.CopyTo(c.ep, 0); eo.CopyTo(c.eo, 0);
    }

    /// <summary>
    /// Move m is 3 * face + quarter turns - 1 (faces U R F D L B): each piece goes where the turn takes it.
    /// </summary>
    public void Move(int m)
    {
        for (int n = 0; n <= m % 3; n++)
        {
            KociembaCube b = turns[m / 3], a = new KociembaCube();
            CopyTo(a);
            for (int i = 0; i < 8; i++) { cp[i] = a.cp[b.cp[i]]; co[i] = (a.co[b.cp[i]] + b.co[i]) % 3; }
            for (int i = 0; i < 12; i++) { ep[i] = a.ep[b.ep[i]]; eo[i] = (a.eo[b.ep[i]] + b.eo[i]) % 2; }
        }
    }

    // Phase one's coordinates: corner twists (0..2186), edge flips (0..2047), and which four places
    // hold the slice edges FR, FL, BL, BR (0..494); all 0 in the subgroup <U,D,R2,L2,F2,B2>
    public int Twist
    {
        get { int t = 0; for (int i = 0; i < 7; i++) t = 3 * t + co[i]; return t; }
        set { int s = 0; for (int i = 6; i >= 0; i--) { co[i] = value % 3; s += co[i]; value /= 3; } co[7] = (3 - s % 3) % 3; }
    }

    public int Flip
    {
        get { int t = 0; for (int i = 0; i < 11; i++) t = 2 * t + eo[i]; return t; }
        set { int s = 0; for (int i = 10; i >= 0; i--) { eo[i] = value % 2; s += eo[i]; value /= 2; } eo[11] = s % 2; }
    }

    public int Slice
    {
        get { int s = 0, x = 0; for (int j = 11; j >= 0; j--) if (ep[j] >= 8) s += Combinat.NChooseM(11 - j, ++x); return s; }
        set
        {
            int x = 4, a = 8, b = 0;
            for (int k = 11; k >= 0; k--)
                if (x > 0 && value >= Combinat.NChooseM(k, x)) { value -= Combinat.NChooseM(k, x--); ep[11 - k] = a++; }
                else ep[11 - k] = b++;
        }
    }

    // Phase two's coordinates: the order of the corners, of the eight U and D edges and of the
    // four slice edges
    public int CornerPerm
    {
        get { return Combinat.PermutationToOrdinal(ref cp, 8); }
        set { Combinat.OrdinalToPermutation(value, ref cp, 8, 0); }
    }

    public int EdgePerm
    {
        get { return Combinat.PermutationToOrdinal(ref ep, 8); }
        set { Combinat.OrdinalToPermutation(value, ref ep, 8, 0); }
    }

    public int SlicePerm
    {
        get { return Combinat.PermutationToOrdinal(ref ep, 8, 4); }
        set { Combinat.OrdinalToPermutation(value, ref ep, 8, 4, 8); }
    }
}
