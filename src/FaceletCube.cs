using System;

//-------------------------------------------------
//cube as its 54 sticker colours; Validate turns it into a KociembaCube
public class FaceletCube
{
    // Validate's answers
    public const int VALID = 0, BAD_COLOR_COUNT = 1, BAD_PIECE = 2, TWISTED_CORNER = 3, FLIPPED_EDGE = 4, BAD_PARITY = 5;

    // Colour letters of the faces U R F D L B, nine each, in the reading order CubeParser takes
    public char[] facelets = new char[54];

    // Stickers of each corner place (the U or D one first, then clockwise) and of each edge place,
    // in the order of KociembaCube's places
    static readonly int[,] corner = { { 8, 9, 20 }, { 6, 18, 38 }, { 0, 36, 47 }, { 2, 45, 11 }, { 29, 26, 15 }, { 27, 44, 24 }, { 33, 53, 42 }, { 35, 17, 51 } };
    static readonly int[,] edge = { { 5, 10 }, { 7, 19 }, { 3, 37 }, { 1, 46 }, { 32, 16 }, { 28, 25 }, { 30, 43 }, { 34, 52 }, { 23, 12 }, { 21, 41 }, { 50, 39 }, { 48, 14 } };

    /// <summary>
    /// Tells a cube that can be solved from each kind of fault; when valid, fills kCube and its copy backUp.
    /// </summary>
    public int Validate(KociembaCube kCube, KociembaCube backUp)
    {
        // A sticker's face is the face whose centre has its letter; each face needs nine
        char[] centre = new char[6];
        int[] f = new int[54], count = new int[7];
        for (int i = 0; i < 6; i++)
            centre[i] = facelets[9 * i + 4];
        for (int i = 0; i < 54; i++)
            count[(f[i] = Array.IndexOf(centre, facelets[i])) + 1]++;
        for (int i = 1; i < 7; i++)
            if (count[i] != 9)
                return BAD_COLOR_COUNT;

        // Each place must hold a real piece, each piece once; its twist is where its U or D sticker is
        KociembaCube c = new KociembaCube();
        int used = 0, twist = 0, flip = 0;
        for (int i = 0; i < 8; i++)
        {
            int o = 0;
            while (o < 2 && f[corner[i, o]] % 3 != 0) o++;
            c.cp[i] = -1;
            for (int j = 0; j < 8; j++)
                if (f[corner[i, o]] == corner[j, 0] / 9 && f[corner[i, (o + 1) % 3]] == corner[j, 1] / 9 && f[corner[i, (o + 2) % 3]] == corner[j, 2] / 9)
                    c.cp[i] = j;
            if (c.cp[i] < 0 || (used & 1 << c.cp[i]) != 0)
                return BAD_PIECE;
            used |= 1 << c.cp[i];
            twist += c.co[i] = o;
        }
        for (int i = 0; i < 12; i++)
        {
            c.ep[i] = -1;
            for (int j = 0; j < 12; j++)
                for (int o = 0; o < 2; o++)
                    if (f[edge[i, o]] == edge[j, 0] / 9 && f[edge[i, 1 - o]] == edge[j, 1] / 9)
                    {
                        c.ep[i] = j;
                        c.eo[i] = o;
                    }
            if (c.ep[i] < 0 || (used & 256 << c.ep[i]) != 0)
                return BAD_PIECE;
            used |= 256 << c.ep[i];
            flip += c.eo[i];
        }
        if (twist % 3 != 0)
            return TWISTED_CORNER;
        if (flip % 2 != 0)
            return FLIPPED_EDGE;
        if (Parity(c.cp) != Parity(c.ep))
            return BAD_PARITY;
        c.CopyTo(kCube);
        c.CopyTo(backUp);
        return VALID;
    }

    // 0 for an even permutation, 1 for an odd one
    static int Parity(int[] p)
    {
        int s = 0;
        for (int i = 0; i < p.Length; i++)
            for (int j = i + 1; j < p.Length; j++)
                if (p[j] < p[i]) s++;
        return s % 2;
    }
}
