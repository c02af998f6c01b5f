using System.Text;

/// <summary>The 2x2 solver scene, and the pause menu's buttons in the games and the solver.</summary>
public class TwoByTwoTests
{
    static readonly string[] Names = { "blue", "green", "red", "orange", "yellow", "white" };
    // Outward normals of the faces 0 F, 1 B, 2 L, 3 R, 4 D, 5 U (z toward the viewer of F)
    static readonly int[][] Normal = { new[] { 0, 0, 1 }, new[] { 0, 0, -1 }, new[] { -1, 0, 0 }, new[] { 1, 0, 0 }, new[] { 0, -1, 0 }, new[] { 0, 1, 0 } };

    /// <summary>The colour (face number of the solved 2x2) of each sticker [face, a, b] after the moves ("F", "Fi", "F2").</summary>
    static int[,,] Scramble(string moves)
    {
        var c = new int[6, 2, 2];
        for (int f = 0; f < 6; f++) for (int a = 0; a < 2; a++) for (int b = 0; b < 2; b++) c[f, a, b] = f;
        foreach (string m in moves.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
            int[] n = Normal["FBLRDU".IndexOf(m[0])];
            for (int t = m.Length == 1 ? 1 : m[1] == '2' ? 2 : 3; t > 0; t--) {
                var d = new int[6, 2, 2];
                for (int f = 0; f < 6; f++) for (int a = 0; a < 2; a++) for (int b = 0; b < 2; b++) {
                    int[] ijk = f < 2 ? new[] { a, b, f } : f < 4 ? new[] { f - 2, a, b } : new[] { a, f - 4, b };
                    int[] p = { 2 * ijk[0] - 1, 2 * ijk[1] - 1, 1 - 2 * ijk[2] }, q = Normal[f];
                    // A clockwise quarter turn seen from outside: v -> n(n.v) - n x v
                    if (Dot(p, n) > 0) { p = Turn(p, n); q = Turn(q, n); }
                    int g = Array.FindIndex(Normal, x => x.SequenceEqual(q));
                    int i = (p[0] + 1) / 2, j = (p[1] + 1) / 2, k = (1 - p[2]) / 2;
                    if (g < 2) d[g, i, j] = c[f, a, b]; else if (g < 4) d[g, j, k] = c[f, a, b]; else d[g, i, k] = c[f, a, b];
                }
                c = d;
            }
        }
        return c;
    }
    static int Dot(int[] u, int[] v) { return u[0] * v[0] + u[1] * v[1] + u[2] * v[2]; }
    static int[] Turn(int[] v, int[] n)
    {
        int d = Dot(n, v);
        return new[] { n[0] * d - (n[1] * v[2] - n[2] * v[1]), n[1] * d - (n[2] * v[0] - n[0] * v[2]), n[2] * d - (n[0] * v[1] - n[1] * v[0]) };
    }

    /// <summary>The taps that paint the 2x2: a colour on the palette, then its stickers.</summary>
    static string Paint(int[,,] c)
    {
        var sb = new StringBuilder();
        for (int colour = 0; colour < 6; colour++) {
            sb.Append("tap " + Names[colour] + "\n");
            for (int f = 0; f < 6; f++) for (int a = 0; a < 2; a++) for (int b = 0; b < 2; b++)
                if (c[f, a, b] == colour) sb.Append("tap C" + f + a + b + "\n");
        }
        return sb.ToString();
    }

    /// <summary>The 2x2's cubies' lines in a show.</summary>
    static IEnumerable<string> Cubies(string[] show)
    {
        for (int i = 0; i < 2; i++) for (int j = 0; j < 2; j++) for (int k = 0; k < 2; k++) yield return Host.Line(show, "" + i + j + k);
    }

    /// <summary>Whether the 2x2 in a show is solved: each face's four stickers (material slots as CreateCubeSolverMI2 paints them) of one colour.</summary>
    static bool Solved(string[] show)
    {
        var faces = new Dictionary<int, HashSet<string>>();
        for (int i = 0; i < 2; i++) for (int j = 0; j < 2; j++) for (int k = 0; k < 2; k++) {
            string[] slots = Host.Line(show, "" + i + j + k).Split("colors ")[1].Split(' ');
            void Face(bool on, int f, int slot) { if (on) (faces.TryGetValue(f, out var s) ? s : faces[f] = new HashSet<string>()).Add(slots[slot]); }
            Face(k == 0, 0, 3); Face(k == 1, 1, 5); Face(i == 0, 2, 2); Face(i == 1, 3, 4); Face(j == 0, 4, 6); Face(j == 1, 5, 0);
        }
        return faces.Values.All(s => s.Count == 1);
    }

    const string Solve = "tap solve; show; frames 20; show\n";
    /// <summary>A show every 6 frames over 3 s: the current move is played forward and back in that time.</summary>
    static readonly string Watch = string.Concat(Enumerable.Repeat("frames 6; show\n", 30));
    /// <summary>Steps to the last move (taps past it are not taken), a show there, then Watch.</summary>
    static readonly string Steps = string.Concat(Enumerable.Repeat("tap rrr; frames 150\n", 29)) + "show\n" + Watch;

    /// <summary>The shows of a run that ends in Solve and Steps: found and Turn 1/N show after the solve; at Turn N/N the cube is solved in one of the watching shows.</summary>
    static void SolvedByStepping(List<string[]> shows)
    {
        string[] result = shows[^32];
        Assert.Equal("found: text \"Solution found\"", Host.Line(result, "found"));
        Assert.NotNull(Host.Line(result, "menu"));
        int n = SolverSceneTests.Turns(result);
        Assert.InRange(n, 1, 30);
        Assert.Equal("turns: text \"Turn 1/" + n + "\"", Host.Line(result, "turns"));
        Assert.False(Solved(result));
        Assert.Equal("turns: text \"Turn " + n + "/" + n + "\"", Host.Line(shows[^31], "turns"));
        Assert.Contains(shows.TakeLast(30), Solved);
    }

    [Fact]
    public void PaintedScrambleIsSolvedSteppingThroughTheMoves()
    {
        using var h = new Host();
        SolvedByStepping(Host.Shows(h.Run("SolverManualInput2", Paint(Scramble("R U Fi R2 D Bi")) + Solve + Steps)));
    }

    [Fact]
    public void Game2CubeComesThroughButton1AndIsSolved()
    {
        using var h = new Host();
        var shows = Host.Shows(h.Run("Menu21", "tap button0; frames 300; show; tap pause; tap button1; frames 1; show\n" + Solve + Steps));
        Assert.StartsWith("scene SolverManualInput2", shows[1][0]);
        Assert.Equal(Cubies(shows[0]), Cubies(shows[1]));
        Assert.Equal("1", h.Prefs()["zamiesaneR2"]);
        SolvedByStepping(shows);
    }

    [Fact]
    public void LogoOfTheGamesCubeTurnsWithItsCubieAsInTheGame()
    {
        using var h = new Host();
        // The saved game's cube is solved; U, R and B leave its cubie 000 home, so the solver
        // solves it back to the game's solved cube
        File.WriteAllText(h.Save, "i\tzamiesaneR2\t1\n");
        var shows = Host.Shows(h.Run("Menu21", "tap button1; frames 1; show; pad A 0 1; frames 20; pad A 1 1; frames 20; pad A -1 1; frames 20; show; "
            + "tap pause; tap button1; frames 1; show\n" + Solve + Steps));
        Assert.Contains("texture 0 Game/logo0", Host.Line(shows[0], "010"));
        Assert.DoesNotContain("texture", Host.Line(shows[1], "010"));
        Assert.Equal(Cubies(shows[1]), Cubies(shows[2]));
        Assert.Contains(shows.TakeLast(30), s => Cubies(s).SequenceEqual(Cubies(shows[0])));
    }

    [Fact]
    public void CubeWithItsCornersInAnEvenOrderIsAccepted()
    {
        // A half turn leaves the corners in an even order, as the edges of the 3x3 that is solved
        // (the scramble of the other tests has an odd number of quarter turns)
        using var h = new Host();
        var shows = Host.Shows(h.Run("SolverManualInput2", Paint(Scramble("R2")) + Solve));
        Assert.Equal("found: text \"Solution found\"", Host.Line(shows[1], "found"));
        Assert.StartsWith("turns: text \"Turn 1/", Host.Line(shows[1], "turns"));
    }

    /// <summary>A faulty 2x2 is painted: no solving starts, no solution shows, the solve button stays.</summary>
    static void NotAccepted(int[,,] c)
    {
        using var h = new Host();
        var shows = Host.Shows(h.Run("SolverManualInput2", Paint(c) + Solve));
        foreach (string[] show in shows.Skip(1)) {
            Assert.Null(Host.Line(show, "solving"));
            Assert.Null(Host.Line(show, "found"));
            Assert.NotNull(Host.Line(show, "solve"));
        }
    }

    [Fact]
    public void TwistedCornerIsNotAccepted()
    {
        // The corner of B, R and U (cubie 111): its stickers B (1,1), R (1,1), U (1,1) turned round
        int[,,] c = Scramble("R U Fi");
        (c[1, 1, 1], c[3, 1, 1], c[5, 1, 1]) = (c[3, 1, 1], c[5, 1, 1], c[1, 1, 1]);
        NotAccepted(c);
    }

    [Fact]
    public void StickersOfTwoCornersSwappedAreNotAccepted()
    {
        // F's sticker of cubie 000 and F's of cubie 110
        int[,,] c = Scramble("R U Fi");
        (c[0, 0, 0], c[0, 1, 1]) = (c[0, 1, 1], c[0, 0, 0]);
        NotAccepted(c);
    }

    [Fact]
    public void PauseAndResumeInTheSolverBringBackItsControls()
    {
        using var h = new Host();
        var shows = Host.Shows(h.Run("SolverManualInput2", "tap menu; show; tap button0; show\n" + Paint(Scramble("R2")) + Solve));
        foreach (string name in new[] { "solve", "lll", "rrr", "menu" }) {
            Assert.Null(Host.Line(shows[0], name));
            Assert.NotNull(Host.Line(shows[1], name));
        }
        Assert.NotNull(Host.Line(shows[0], "menu1"));
        Assert.Null(Host.Line(shows[1], "menu1"));
        Assert.StartsWith("turns: text \"Turn 1/", Host.Line(shows[3], "turns"));
    }

    [Fact]
    public void Game3PauseStopsTheClockResumeGoesOnExitSavesAndLeaves()
    {
        using var h = new Host();
        var shows = Host.Shows(h.Run("Menu22", "tap button0; frames 300; tap pause; show; frames 60; show; tap button0; frames 60; show; tap pause; tap button2; frames 1; show"));
        foreach (string name in new[] { "menu1", "button0", "button1", "button2" }) Assert.NotNull(Host.Line(shows[0], name));
        Assert.Null(Host.Line(shows[0], "pause"));
        Assert.Null(Host.Line(shows[0], "undo"));
        Assert.Equal(Host.Line(shows[0], "time"), Host.Line(shows[1], "time"));
        Assert.NotNull(Host.Line(shows[2], "pause"));
        Assert.NotNull(Host.Line(shows[2], "undo"));
        Assert.Null(Host.Line(shows[2], "menu1"));
        Assert.Null(Host.Line(shows[2], "button0"));
        Assert.NotEqual(Host.Line(shows[1], "time"), Host.Line(shows[2], "time"));
        Assert.StartsWith("scene Menu0", shows[3][0]);
        Assert.Equal("1", h.Prefs()["zamiesane"]);
    }

    [Fact]
    public void TrainingExitSavesNothing()
    {
        using var h = new Host();
        var shows = Host.Shows(h.Run("Training", "frames 300; tap pause; show; tap button2; frames 1; show"));
        Assert.Null(Host.Line(shows[0], "button1"));
        Assert.StartsWith("scene Menu0", shows[1][0]);
        Assert.Empty(h.Prefs());
    }

    [Fact]
    public void Game3Button1ShowsTheGamesCubeInTheSolver()
    {
        using var h = new Host();
        var shows = Host.Shows(h.Run("Menu22", "tap button0; frames 300; show; tap pause; tap button1; frames 1; show"));
        Assert.StartsWith("scene SolverManualInput", shows[1][0]);
        for (int i = 0; i < 3; i++) for (int j = 0; j < 3; j++) for (int k = 0; k < 3; k++)
            Assert.Equal(Host.Line(shows[0], "" + i + j + k), Host.Line(shows[1], "" + i + j + k));
        Assert.Equal("1", h.Prefs()["zamiesane"]);
    }

    [Fact]
    public void Button1InTheSolverStartsTheInputAgain()
    {
        using var h = new Host();
        // A cube with one sticker wrong cannot be solved; the input starts again with blank stickers
        string faulty = SolverSceneTests.Paint(SolverSceneTests.Scramble("Ri")) + "tap red; tap C000\n";
        var shows = Host.Shows(h.Run("SolverManualInput", faulty + "tap menu; tap button1; show\n" + SolverSceneTests.Paint(SolverSceneTests.Scramble("Ri")) + Solve));
        Assert.Equal("000: colors 255,255,255 255,255,255 128,128,128 128,128,128 255,255,255 255,255,255 128,128,128", Host.Line(shows[0], "000"));
        foreach (string name in new[] { "solve", "lll", "rrr", "menu" }) Assert.NotNull(Host.Line(shows[0], name));
        Assert.Null(Host.Line(shows[0], "button1"));
        Assert.Equal("turns: text \"Turn 1/1\"", Host.Line(shows[2], "turns"));
    }
}
