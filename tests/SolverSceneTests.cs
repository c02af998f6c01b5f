using System.Text;

/// <summary>The 3x3 solver scene: paint a cube's colours, solve it, step through the solution.</summary>
public class SolverSceneTests
{
    static readonly string[] Names = { "blue", "green", "red", "orange", "yellow", "white" };
    internal static readonly string[] Rgb = { "0,81,186", "0,158,96", "196,30,58", "255,88,0", "255,213,0", "255,255,255" };
    // Outward normals of the faces 0 F, 1 B, 2 L, 3 R, 4 D, 5 U, in right-handed coordinates (z toward the viewer of F)
    static readonly int[][] Normal = { new[] { 0, 0, 1 }, new[] { 0, 0, -1 }, new[] { -1, 0, 0 }, new[] { 1, 0, 0 }, new[] { 0, -1, 0 }, new[] { 0, 1, 0 } };

    /// <summary>The colour (face number of the solved cube) of each sticker [face, a, b] after the moves ("F", "Fi", "F2").</summary>
    internal static int[,,] Scramble(string moves)
    {
        var c = new int[6, 3, 3];
        for (int f = 0; f < 6; f++) for (int a = 0; a < 3; a++) for (int b = 0; b < 3; b++) c[f, a, b] = f;
        foreach (string m in moves.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
            int[] n = Normal["FBLRDU".IndexOf(m[0])];
            for (int t = m.Length == 1 ? 1 : m[1] == '2' ? 2 : 3; t > 0; t--) {
                var d = new int[6, 3, 3];
                for (int f = 0; f < 6; f++) for (int a = 0; a < 3; a++) for (int b = 0; b < 3; b++) {
                    int[] p = Pos(f, a, b), q = Normal[f];
                    // A clockwise quarter turn seen from outside: v -> n(n.v) - n x v
                    if (Dot(p, n) == 1) { p = Turn(p, n); q = Turn(q, n); }
                    int g = Array.FindIndex(Normal, x => x.SequenceEqual(q));
                    int i = p[0] + 1, j = p[1] + 1, k = 1 - p[2];
                    if (g < 2) d[g, i, j] = c[f, a, b]; else if (g < 4) d[g, j, k] = c[f, a, b]; else d[g, i, k] = c[f, a, b];
                }
                c = d;
            }
        }
        return c;
    }
    static int[] Pos(int f, int a, int b)
    {
        int[] ijk = f < 2 ? new[] { a, b, f == 0 ? 0 : 2 } : f < 4 ? new[] { f == 2 ? 0 : 2, a, b } : new[] { a, f == 4 ? 0 : 2, b };
        return new[] { ijk[0] - 1, ijk[1] - 1, 1 - ijk[2] };
    }
    static int Dot(int[] u, int[] v) { return u[0] * v[0] + u[1] * v[1] + u[2] * v[2]; }
    static int[] Turn(int[] v, int[] n)
    {
        int d = Dot(n, v);
        return new[] { n[0] * d - (n[1] * v[2] - n[2] * v[1]), n[1] * d - (n[2] * v[0] - n[0] * v[2]), n[2] * d - (n[0] * v[1] - n[1] * v[0]) };
    }

    /// <summary>The taps that paint the cube: a colour on the palette, then its stickers (the centres are given).</summary>
    internal static string Paint(int[,,] c)
    {
        var sb = new StringBuilder();
        for (int colour = 0; colour < 6; colour++) {
            sb.Append("tap " + Names[colour] + "\n");
            for (int f = 0; f < 6; f++) for (int a = 0; a < 3; a++) for (int b = 0; b < 3; b++)
                if (c[f, a, b] == colour && (a != 1 || b != 1)) sb.Append("tap C" + f + a + b + "\n");
        }
        return sb.ToString();
    }

    /// <summary>Whether the cubies in a show are solved: each face's nine stickers (material slots as CreateCubeSolverMI paints them) of one colour.</summary>
    internal static bool Solved(string[] show)
    {
        var faces = new Dictionary<int, HashSet<string>>();
        for (int i = 0; i < 3; i++) for (int j = 0; j < 3; j++) for (int k = 0; k < 3; k++) {
            string[] slots = Host.Line(show, "" + i + j + k).Split("colors ")[1].Split(' ');
            void Face(bool on, int f, int slot) { if (on) (faces.TryGetValue(f, out var s) ? s : faces[f] = new HashSet<string>()).Add(slots[slot]); }
            Face(k == 0, 0, 3); Face(k == 2, 1, 5); Face(i == 0, 2, 2); Face(i == 2, 3, 4); Face(j == 0, 4, 6); Face(j == 2, 5, 0);
        }
        return faces.Values.All(s => s.Count == 1);
    }

    internal static int Turns(string[] show)
    {
        string line = Host.Line(show, "turns");
        Assert.NotNull(line);
        return int.Parse(line.Split('/')[1].TrimEnd('"'));
    }

    /// <summary>Solve from where the cube is; a show with solving up, then one with the result.</summary>
    internal const string Solve = "tap solve; show; frames 20; show\n";
    /// <summary>A show every 6 frames over 3 s: the solution's current move is played forward and back in that time.</summary>
    static readonly string Watch = string.Concat(Enumerable.Repeat("frames 6; show\n", 30));

    /// <summary>Steps to the last move (taps past it are not taken), back one and forward again; shows at the last two steps, then Watch.</summary>
    internal static readonly string Steps = string.Concat(Enumerable.Repeat("tap rrr; frames 150\n", 29)) + "tap lll; show; frames 150; tap rrr; show\n" + Watch;

    [Fact]
    public void PaintedScrambleIsSolvedSteppingForwardAndBack()
    {
        using var h = new Host();
        var shows = Host.Shows(h.Run("SolverManualInput", Paint(Scramble("R U Fi L2 D B Ri U2 F Di L")) + Solve + Steps));
        Assert.Contains("solving: text", Host.Line(shows[0], "solving"));
        Assert.Equal("found: text \"Solution found\"", Host.Line(shows[1], "found"));
        Assert.Null(Host.Line(shows[1], "solving"));
        int n = Turns(shows[1]);
        Assert.InRange(n, 2, 30);
        Assert.Equal("turns: text \"Turn 1/" + n + "\"", Host.Line(shows[1], "turns"));
        Assert.Equal("turns: text \"Turn " + (n - 1) + "/" + n + "\"", Host.Line(shows[2], "turns"));
        Assert.Equal("turns: text \"Turn " + n + "/" + n + "\"", Host.Line(shows[3], "turns"));
        Assert.False(Solved(shows[3]));
        Assert.Contains(shows.Skip(4), Solved);
    }

    [Fact]
    public void PauseWhileSteppingStopsTheTurnAndANewInputSolvesAnotherCube()
    {
        using var h = new Host();
        string quarters = string.Concat(Enumerable.Repeat("frames 30; show\n", 4));
        var shows = Host.Shows(h.Run("SolverManualInput", Paint(Scramble("R U Fi L2 D")) + Solve + "tap rrr; frames 150; tap rrr; frames 30; tap menu; show\n"
            + quarters + "tap button0\n" + quarters + "tap menu; tap button1; tap rrr; frames 10; show\n" + Paint(Scramble("Ri")) + Solve + Watch
            + "tap menu; tap button2; frames 1; show"));
        IEnumerable<string> Cubies(string[] show) => show.Where(l => char.IsDigit(l[0]));
        Assert.NotNull(Host.Line(shows[1], "menu"));
        // Paused mid-turn the cube stays as it is (a turn takes 54 frames at least); resumed, the turn ends
        Assert.All(shows[3..7], s => Assert.Equal(Cubies(shows[2]), Cubies(s)));
        Assert.Contains(shows[7..11], s => !Cubies(s).SequenceEqual(Cubies(shows[2])));
        // The new input: blank stickers, the palette and the solve button; rrr has no moves to step
        Assert.Equal("000: colors 255,255,255 255,255,255 128,128,128 128,128,128 255,255,255 255,255,255 128,128,128", Host.Line(shows[11], "000"));
        Assert.NotNull(Host.Line(shows[11], "blue"));
        Assert.NotNull(Host.Line(shows[11], "solve"));
        Assert.Null(Host.Line(shows[11], "turns"));
        Assert.Equal("turns: text \"Turn 1/1\"", Host.Line(shows[13], "turns"));
        Assert.Contains(shows[14..44], Solved);
        Assert.StartsWith("scene Menu0", shows[44][0]);
    }

    internal static int[,,] Swap(int[,,] c, int f, int a, int b, int g, int x, int y)
    {
        (c[f, a, b], c[g, x, y]) = (c[g, x, y], c[f, a, b]);
        return c;
    }

    /// <summary>A faulty cube is painted: no solving starts, no solution shows, the solve button stays.</summary>
    static void NotSolved(int[,,] c)
    {
        using var h = new Host();
        var shows = Host.Shows(h.Run("SolverManualInput", Paint(c) + Solve));
        foreach (string[] show in shows) {
            Assert.Null(Host.Line(show, "solving"));
            Assert.Null(Host.Line(show, "found"));
            Assert.Null(Host.Line(show, "turns"));
            Assert.NotNull(Host.Line(show, "solve"));
        }
    }

    [Fact]
    public void CubeWithTwoStickersOfACornerSwappedIsNotAccepted()
    {
        // The corner of F, R and U: F's sticker (2,2) and U's (2,0)
        NotSolved(Swap(Scramble("R U Fi L2 D"), 0, 2, 2, 5, 2, 0));
    }

    [Fact]
    public void CubeWithAFlippedEdgeIsNotAccepted()
    {
        // The edge of R and U: R's sticker (2,1) and U's (2,1)
        NotSolved(Swap(Scramble("R U Fi L2 D"), 3, 2, 1, 5, 2, 1));
    }

    [Fact]
    public void SolveIsReadyOnlyOnceTheLastStickerIsPainted()
    {
        using var h = new Host();
        string paint = Paint(Scramble("B Di"));
        int last = paint.TrimEnd().LastIndexOf('\n');
        var shows = Host.Shows(h.Run("SolverManualInput", paint[..last] + "\n" + Solve + paint[last..] + "\n" + Solve));
        Assert.Null(Host.Line(shows[1], "found"));
        Assert.StartsWith("turns: text \"Turn 1/", Host.Line(shows[3], "turns"));
    }

    [Fact]
    public void SolvedCubeHasNoMoves()
    {
        using var h = new Host();
        var shows = Host.Shows(h.Run("SolverManualInput", Paint(Scramble("")) + Solve + Watch));
        Assert.Equal("found: text \"Solution found\"", Host.Line(shows[1], "found"));
        Assert.Equal("turns: text \"Turn 0/0\"", Host.Line(shows[1], "turns"));
        Assert.All(shows, s => Assert.True(Solved(s)));
    }

    [Fact]
    public void CubeOneMoveFromSolvedIsSolvedInOne()
    {
        using var h = new Host();
        var shows = Host.Shows(h.Run("SolverManualInput", Paint(Scramble("Ri")) + Solve + Watch));
        Assert.Equal("turns: text \"Turn 1/1\"", Host.Line(shows[1], "turns"));
        Assert.False(Solved(shows[1]));
        Assert.Contains(shows.Skip(2), Solved);
    }

    [Fact]
    public void SavedGameCubeIsSolvedAfterTheGameIsGivenUp()
    {
        using var h = new Host();
        int[,,] c = Scramble("U2 Li F D2 R B");
        var save = new StringBuilder("i\tzamiesane\t1\ni\tangle\t0\n");
        for (int f = 0; f < 6; f++) {
            save.Append("s\t" + f + "R3\t");
            for (int a = 0; a < 3; a++) for (int b = 0; b < 3; b++) save.Append("bgroyw"[c[f, a, b]]);
            save.Append('\n');
        }
        File.WriteAllText(h.Save, save.ToString());
        // Continue the saved game, give it up in the pause menu's button1
        var shows = Host.Shows(h.Run("Menu22", "tap button1; frames 1; tap pause; tap button1; frames 1; show; tap solve; show; tap yes; show; frames 20; show"));
        Assert.StartsWith("scene SolverManualInput", shows[0][0]);
        Assert.False(Solved(shows[0]));
        Assert.Equal("yes: texture Buttons/yes", Host.Line(shows[1], "yes"));
        Assert.Null(Host.Line(shows[1], "solving"));
        Assert.Null(Host.Line(shows[2], "yes"));
        Assert.NotNull(Host.Line(shows[2], "solving"));
        Assert.InRange(Turns(shows[3]), 1, 30);
        Assert.StartsWith("turns: text \"Turn 1/", Host.Line(shows[3], "turns"));
    }
}
