// The two-phase solver (FaceletCube, CubeParser, KociembaCube, Solver) driven directly: it is pure logic.
public class SolverTests
{
    // Faces as the parser takes them, each read row by row: U with B at the top, D with F at the top,
    // the others with U at the top, each as seen looking at it. Colour letters are arbitrary.
    const string Faces = "UDFBLR", Colours = "wygbor";

    // Each sticker's piece position (x to R, y to U, z to F) and outward normal
    static readonly (int[] p, int[] n)[] stickers = Enumerable.Range(0, 54).Select(i =>
    {
        int r = i % 9 / 3 - 1, c = i % 3 - 1;
        switch (i / 9)
        {
            case 0: return (new[] { c, 1, r }, new[] { 0, 1, 0 });
            case 1: return (new[] { c, -1, -r }, new[] { 0, -1, 0 });
            case 2: return (new[] { c, -r, 1 }, new[] { 0, 0, 1 });
            case 3: return (new[] { -c, -r, -1 }, new[] { 0, 0, -1 });
            case 4: return (new[] { -1, -r, c }, new[] { -1, 0, 0 });
            default: return (new[] { 1, -r, -c }, new[] { 1, 0, 0 });
        }
    }).ToArray();

    // Quarter turn clockwise as seen from the tip of the face's normal n
    static int[] Turn(int[] n, int[] v)
    {
        int d = n[0] * v[0] + n[1] * v[1] + n[2] * v[2];
        return new[] { n[0] * d - n[1] * v[2] + n[2] * v[1], n[1] * d - n[2] * v[0] + n[0] * v[2], n[2] * d - n[0] * v[1] + n[1] * v[0] };
    }

    // Plays moves "F", "Fi", "F2" on the 54 stickers
    static char[] Play(char[] cube, IEnumerable<string> moves)
    {
        foreach (string move in moves)
            for (int k = 0; k < (move.Length == 1 ? 1 : move[1] == '2' ? 2 : 3); k++)
            {
                int[] n = stickers[Faces.IndexOf(move[0]) * 9 + 4].n;
                char[] next = (char[])cube.Clone();
                for (int i = 0; i < 54; i++)
                    if (stickers[i].p.Zip(n, (a, b) => a * b).Sum() == 1)
                    {
                        int[] p = Turn(n, stickers[i].p), m = Turn(n, stickers[i].n);
                        next[Array.FindIndex(stickers, s => s.p.SequenceEqual(p) && s.n.SequenceEqual(m))] = cube[i];
                    }
                cube = next;
            }
        return cube;
    }

    static char[] Solved() => Colours.SelectMany(c => Enumerable.Repeat(c, 9)).ToArray();

    static string[] Args(char[] cube) => new[] { "kcube" }.Concat(Enumerable.Range(0, 6).Select(f => Faces[f] + ":" + new string(cube, 9 * f, 9))).ToArray();

    [Theory]
    [InlineData("")]
    [InlineData("F")]
    [InlineData("U2")]
    [InlineData("R U Fi L2 D B R2 Ui L F2 Di B2 Ri U2 F L D2 Bi R Ui F2 L2 D R2 B")]
    public void SolvesScrambledOneMoveAndSolvedCubes(string scramble)
    {
        string[] moves = scramble.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        char[] cube = Play(Solved(), moves);
        FaceletCube facelet = new FaceletCube();
        KociembaCube kCube = new KociembaCube(), backUp = new KociembaCube();
        Assert.Equal(FaceletCube.VALID, new CubeParser().ParseInput(Args(cube), facelet));
        Assert.Equal(FaceletCube.VALID, facelet.Validate(kCube, backUp));
        Solver solver = new Solver(kCube, backUp);
        solver.InitializeTables();
        int n = solver.Solve(kCube);

        if (moves.Length < 2)
            Assert.Equal(moves.Length, n);
        Assert.InRange(n, 0, 30);
        Assert.Equal((n, Math.Min(1, n), 3), (SolveBtn.turns, SolveBtn.turn, SolveBtn.id));
        Assert.Equal(new string(Solved()), new string(Play(cube, SolveBtn.sekvencia.Take(n))));
    }

    [Theory]
    [InlineData("corner twisted", FaceletCube.TWISTED_CORNER)]
    [InlineData("corner stickers swapped", FaceletCube.BAD_PIECE)]
    [InlineData("edge flipped", FaceletCube.FLIPPED_EDGE)]
    [InlineData("edges swapped", FaceletCube.BAD_PARITY)]
    [InlineData("colour count", FaceletCube.BAD_COLOR_COUNT)]
    [InlineData("impossible piece", FaceletCube.BAD_PIECE)]
    [InlineData("short face", CubeParser.BAD_INPUT)]
    public void FaultsAreTold(string fault, int expected)
    {
        // Stickers: U9 8, U8 7, U6 5, D8 16, F3 20, F2 19, R1 45, R2 46
        char[] c = Solved();
        void Swap(int a, int b) => (c[a], c[b]) = (c[b], c[a]);
        switch (fault)
        {
            case "corner twisted": Swap(8, 45); Swap(45, 20); break;
            case "corner stickers swapped": Swap(45, 20); break;
            case "edge flipped": Swap(7, 19); break;
            case "edges swapped": Swap(19, 46); break;
            case "colour count": c[0] = c[9]; break;
            case "impossible piece": Swap(19, 16); break;
        }
        string[] args = Args(c);
        if (fault == "short face")
            args[3] = args[3].Substring(0, 10);
        FaceletCube facelet = new FaceletCube();
        int status = new CubeParser().ParseInput(args, facelet);
        Assert.Equal(expected, status == FaceletCube.VALID ? facelet.Validate(new KociembaCube(), new KociembaCube()) : status);
    }
}
