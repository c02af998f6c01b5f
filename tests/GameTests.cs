/*
 * Drives the example host through Host for the 3x3 and 2x2 cube scenes: each test sends commands
 * and compares the show blocks and prefs that come back. Game gives a Host whose runs get
 * CUBE_SEED, optionally starting from a written save file. Every Run of one Host uses that same
 * file, so a later Run sees what an earlier one saved; the continue, training and winning tests
 * rely on this. Moves reads the printed scramble, and TurnBack makes pad presses that solve it in
 * a later Run with the same seed. Cubies and Changed name the cubies whose lines differ between
 * two shows, and Seconds reads the clock.
 */
using System.Globalization;
using System.Text.RegularExpressions;

/// <summary>Playing the 3x3 and the 2x2 cube, training, results and pause, through the host.</summary>
public class GameTests
{
    /// <summary>
    /// The tests wait these 300 frames after starting a game before showing or turning the cube. In
    /// the first test, the cube shown after them differs from the one shown one frame after the
    /// start, while the count stays at 0.
    /// </summary>
    const string Scrambled = "frames 300";

    /// <summary>A 3x3 game left scrambled: one Fi turned, then U played (1 move, 13.6 s).</summary>
    const string Saved3 = "s\ttime3\t000.00:00:13.6\ni\tcount\t1\ns\t0R3\tbbybbobbo\ns\t1R3\tggwggrggr\ns\t2R3\twrrwrrbbb\n"
        + "s\t3R3\tyooyooggg\ns\t4R3\tryyryyryy\ns\t5R3\tooowwwwww\ni\tangle\t1\ni\tzamiesane\t1\ns\tundo0\tU\n";

    /// <summary>A 2x2 game left scrambled the same way (1 move, 1:05.3).</summary>
    const string Saved2 = "s\ttime2\t000.00:01:05.3\ni\tcountR2\t1\ns\t0R2\tbybo\ns\t1R2\tgwgr\ns\t2R2\twrbb\ns\t3R2\tyogg\n"
        + "s\t4R2\tryry\ns\t5R2\tooww\ni\tangleR2\t0\ni\tposa\t5\ni\tposb\t0\ni\tposc\t0\ni\tzamiesaneR2\t1\ns\tundo0R2\tU\n";

    /// <summary>
    /// The stick x and y that point at each face, as the pad command takes them. In the stick test,
    /// 0 1 with A turns only cubies whose middle digit is 2.
    /// </summary>
    static readonly Dictionary<char, string> Stick = new Dictionary<char, string> {
        ['U'] = "0 1", ['D'] = "0 -1", ['F'] = "1 -1", ['B'] = "-1 1", ['R'] = "1 1", ['L'] = "-1 -1",
    };

    static string[] Moves(string output)
    {
        // Only the first "sekvencia" token is read; with none, the group is empty and so is the
        // result.
        string seq = Regex.Match(output, @"sekvencia (\S+)").Groups[1].Value;
        // Each capital letter, with an i right after it if there is one, is one move: "UFiR" gives
        // U, Fi, R.
        return Regex.Matches(seq, "[A-Z]i?").Select(m => m.Value).ToArray();
    }

    /// <summary>The GamePad presses that turn the printed scramble back: A turns a face, B turns it back.</summary>
    static string TurnBack(string[] moves)
    {
        // The last move is undone first, and a move with an i gets A where a plain one gets B. For
        // U then Fi this gives "pad A 1 -1; frames 15; pad B 0 1; frames 15".
        return string.Join("; ", moves.Reverse().Select(m => "pad " + (m.Length > 1 ? "A " : "B ") + Stick[m[0]] + "; frames 15"));
    }

    /// <summary>The cubies' lines of a show block, by name.</summary>
    static Dictionary<string, string> Cubies(string[] show)
    {
        // Only lines named by three digits from 0 to 2 count, so the scene, count and time lines
        // drop out. A name shown twice would make ToDictionary throw.
        return show.Where(l => Regex.IsMatch(l, "^[012]{3}: ")).ToDictionary(l => l.Substring(0, 3), l => l);
    }

    static string[] Changed(string[] before, string[] after)
    {
        var a = Cubies(before);
        // A cubie present after but not before throws a KeyNotFoundException here. The names come
        // back sorted, so they can be compared as arrays.
        return Cubies(after).Where(kv => a[kv.Key] != kv.Value).Select(kv => kv.Key).OrderBy(k => k).ToArray();
    }

    static double Seconds(string[] show)
    {
        // The show must have a time line: a null from Host.Line makes Regex.Match throw.
        string t = Regex.Match(Host.Line(show, "time"), "\"(.*)\"").Groups[1].Value;
        string[] p = t.Split(':');
        // "13.6" gives 13.6, and "01:05.3" gives 1 × 60 + 5.3 = 65.3, both parsed with the
        // invariant culture so the dot is always the decimal point.
        return p.Length == 1 ? double.Parse(t, CultureInfo.InvariantCulture) : int.Parse(p[0]) * 60 + double.Parse(p[1], CultureInfo.InvariantCulture);
    }

    static Host Game(string seed = "1", string save = null)
    {
        var h = new Host();
        h.Env["CUBE_SEED"] = seed;
        // The save is written before any Run, so the first run of the host already finds it.
        if (save != null) File.WriteAllText(h.Save, save);
        return h;
    }

    [Fact]
    public void NewGamePlaysAScrambleWithCountZeroAndTheClockRunning()
    {
        using var h = Game();
        // One frame after tap button0 the scene is already Game3. The 60 frames after the second
        // show are taken as about one second of clock.
        string o = h.Run("Menu22", "tap button0; frames 1; show; " + Scrambled + "; show; frames 60; show");
        var s = Host.Shows(o);
        Assert.InRange(Moves(o).Length, 20, 25);
        Assert.Equal("scene Game3", s[0][0]);
        Assert.NotEmpty(Changed(s[0], s[1]));
        Assert.Contains("\"Moves: 0\"", Host.Line(s[1], "count"));
        Assert.InRange(Seconds(s[2]) - Seconds(s[1]), 0.8, 1.1);
    }

    [Fact]
    public void NewGameOverASavedCubeAsksFirstAndYesScrambles()
    {
        using var h = Game(save: Saved3);
        // The first button0 asks because a saved cube exists; button1 answers no and restores the
        // menu; the next two button0 taps ask again and answer yes.
        string o = h.Run("Menu22", "tap button0; show; tap button1; show; tap button0; tap button0; " + Scrambled + "; show");
        var s = Host.Shows(o);
        Assert.Contains("texture Buttons/yes", Host.Line(s[0], "button0"));
        Assert.NotNull(Host.Line(s[0], "yes_no"));
        Assert.Null(Host.Line(s[1], "yes_no"));
        Assert.Contains("texture Buttons/button0", Host.Line(s[1], "button0"));
        Assert.Equal("scene Game3", s[2][0]);
        Assert.Contains("\"Moves: 0\"", Host.Line(s[2], "count"));
        Assert.InRange(Moves(o).Length, 20, 25);
        Assert.InRange(Seconds(s[2]), 0, 3);
    }

    [Fact]
    public void StickWithATurnsTheFaceItPointsAtAndRamMarksIt()
    {
        using var h = Game();
        // The ram line appears only while the stick is held off centre and is gone once it is back
        // at 0 0.
        var s = Host.Shows(h.Run("Menu22", "tap button0; " + Scrambled + "; show; stick 0 1; frames 1; show; pad A; frames 20; stick 0 0; frames 1; show"));
        Assert.Null(Host.Line(s[0], "ram"));
        Assert.NotNull(Host.Line(s[1], "ram"));
        Assert.Null(Host.Line(s[2], "ram"));
        Assert.Contains("\"Moves: 1\"", Host.Line(s[2], "count"));
        Assert.All(Changed(s[0], s[2]), c => Assert.Equal('2', c[1]));
        // The eight around the centre, and the centre: it is white here, and its logo turns
        Assert.Equal(9, Changed(s[0], s[2]).Length);
    }

    [Fact]
    public void ShouldersAndDPadSidesTurnTheWholeCubeWithoutAMove()
    {
        using var h = Game();
        // Pad L and pad Left only turn the whole cube, so the count stays at 0.
        var s = Host.Shows(h.Run("Menu22", "tap button0; " + Scrambled + "; show; pad L; frames 20; show; pad Left; frames 20; show"));
        // All but the two centres on the axis.
        Assert.Equal(new[] { "110", "112" }, Cubies(s[0]).Keys.Except(Changed(s[0], s[1])).Where(c => c != "111").OrderBy(c => c));
        // Pad L keeps 110 and 112, which differ only in the last digit, so it turns about that
        // axis. Left keeps 101 and 121, the middle digit's axis.
        Assert.Equal(new[] { "101", "121" }, Cubies(s[1]).Keys.Except(Changed(s[1], s[2])).Where(c => c != "111").OrderBy(c => c));
        Assert.Contains("\"Moves: 0\"", Host.Line(s[2], "count"));
    }

    [Fact]
    public void StylusDragOnAStickerTurnsItsLayer()
    {
        using var h = Game();
        var s = Host.Shows(h.Run("Menu22", "tap button0; " + Scrambled + "; show; drag 000F 0 60; frames 20; show"));
        Assert.Contains("\"Moves: 1\"", Host.Line(s[1], "count"));
        // Nine cubies have first digit 0, but only eight lines change, so here the centre of that
        // layer reads the same after the turn.
        Assert.Equal(8, Changed(s[0], s[1]).Length);
        Assert.All(Changed(s[0], s[1]), c => Assert.Equal('0', c[0]));
    }

    [Fact]
    public void CameraUpAndDownChangeWhatADragTurns()
    {
        using var h = Game();
        var s = Host.Shows(h.Run("Menu22", "tap button0; " + Scrambled + "; show; pad Up; frames 20; drag 000F 60 42; frames 20; show; "
            + "pad Down; frames 20; drag 000F 60 42; frames 20; show"));
        // An empty change here means pad Up moved no cubie line and the same drag then turned
        // nothing.
        Assert.Empty(Changed(s[0], s[1]));
        Assert.Equal(8, Changed(s[1], s[2]).Length);
        // After pad Down the same drag turns the layer whose middle digit is 0, not the first
        // digit's layer as in the drag test.
        Assert.All(Changed(s[1], s[2]), c => Assert.Equal('0', c[1]));
        Assert.Contains("\"Moves: 1\"", Host.Line(s[2], "count"));
    }

    [Fact]
    public void UndoTurnsBackTheLastMoveAndLowersTheCount()
    {
        using var h = Game();
        var s = Host.Shows(h.Run("Menu22", "tap button0; " + Scrambled + "; show; pad B 1 1; frames 20; pad L; frames 20; show; tap undo; frames 40; show"));
        Assert.Contains("\"Moves: 1\"", Host.Line(s[1], "count"));
        Assert.Contains("\"Moves: 0\"", Host.Line(s[2], "count"));
        // Every cubie line must match the first show again, although both a pad B on R and a
        // whole-cube L turn came before the undo.
        Assert.Empty(Changed(s[0], s[2]));
    }

    [Fact]
    public void TheSameTurnTwiceCountsAsOneMoveAndUndoesAsOne()
    {
        using var h = Game();
        // Two A presses on U leave one counted move, and a single undo, given 60 frames, must
        // bring back the first show.
        var s = Host.Shows(h.Run("Menu22", "tap button0; " + Scrambled + "; show; pad A 0 1; frames 20; pad A 0 1; frames 20; show; tap undo; frames 60; show"));
        Assert.Contains("\"Moves: 1\"", Host.Line(s[1], "count"));
        Assert.Contains("\"Moves: 0\"", Host.Line(s[2], "count"));
        Assert.Empty(Changed(s[0], s[2]));
    }

    [Fact]
    public void PauseOpensTheMenuAndStopsTheClockAndTheCube()
    {
        using var h = Game();
        var s = Host.Shows(h.Run("Menu22", "tap button0; " + Scrambled + "; tap pause; show; frames 100; pad A 0 1; frames 20; show"));
        foreach (string name in new[] { "menu1", "button0", "button1", "button2" }) Assert.NotNull(Host.Line(s[0], name));
        Assert.Null(Host.Line(s[0], "undo"));
        Assert.Null(Host.Line(s[0], "pause"));
        // Equal time lines across 100 frames show the clock stopped; no changed cubie shows the
        // pad A was ignored.
        Assert.Equal(Host.Line(s[0], "time"), Host.Line(s[1], "time"));
        Assert.Empty(Changed(s[0], s[1]));
    }

    [Fact]
    public void AnUnscrambledCubeKeepsTheClockAndThePadStill()
    {
        using var h = Game();
        var s = Host.Shows(h.Run("Game3", "frames 100; pad A 0 1; frames 20; show"));
        // Game3 opened directly is not scrambled: the clock still reads 00.0 after 100 frames, and
        // pad A adds no move.
        Assert.Contains("\"00.0\"", Host.Line(s[0], "time"));
        Assert.Contains("\"Moves: 0\"", Host.Line(s[0], "count"));
    }

    /// <summary>Leaves a scrambled game turned once through the pause menu, then starts the program again and continues it.</summary>
    static void LeftGameContinues(string menu)
    {
        using var h = Game();
        // Button2 on the pause menu leaves the game; the cube, count and time shown just before it
        // are what must come back.
        var left = Host.Shows(h.Run(menu, "tap button0; " + Scrambled + "; pad A 0 1; frames 100; show; tap pause; tap button2; frames 1"))[0];
        // This Run is a new process on the same save file, so the menu and the continued game can
        // only come from what the first Run wrote there.
        var s = Host.Shows(h.Run(menu, "frames 1; show; tap button1; frames 1; show"));
        Assert.Contains("\"Moves 1  Time ", Host.Line(s[0], "movesTime"));
        Assert.Null(Host.Line(s[0], "panel"));
        Assert.Equal(Host.Line(left, "count"), Host.Line(s[1], "count"));
        Assert.Equal(Host.Line(left, "time"), Host.Line(s[1], "time"));
        Assert.Equal(Cubies(left), Cubies(s[1]));
    }

    [Fact]
    public void ALeftGameContinuesWithTheSameCubeMovesAndTime()
    {
        LeftGameContinues("Menu22");
        // Menu21 is the 2x2 menu; its game scene is Game2, as the 2x2 test checks.
        LeftGameContinues("Menu21");
    }

    [Fact]
    public void ContinueBringsBackTheSavedCubeMovesAndTime()
    {
        using var h = Game(save: Saved3);
        // Saved3 holds Fi, then U as the one move. Pad B on U takes U back and pad A on F undoes
        // Fi, which solves the cube with 1 + 2 = 3 moves.
        string o = h.Run("Menu22", "frames 1; show; tap button1; frames 1; show; pad B 0 1; frames 20; pad A 1 -1; frames 200");
        var s = Host.Shows(o);
        Assert.Contains("\"Moves 1  Time 13.6\"", Host.Line(s[0], "movesTime"));
        Assert.Null(Host.Line(s[0], "panel"));
        Assert.Contains("\"Moves: 1\"", Host.Line(s[1], "count"));
        Assert.Contains("\"13.6\"", Host.Line(s[1], "time"));
        Assert.Contains("Koniec HRY! Pocet tahov: 3", o);
        // The test reads FR3_time in hundredths of a second: the saved 13.6 s is 1360, and the
        // further play must raise it.
        Assert.True(double.Parse(h.Prefs()["FR3_time"], CultureInfo.InvariantCulture) > 1360);
    }

    [Fact]
    public void UndoInAGameContinuedAfterTrainingTurnsBackTheSavedMove()
    {
        using var h = Game(save: Saved3);
        // The training turns must not touch the save. Tap game3 then continue loads Saved3, so the
        // undo takes back its U, the top layer.
        var s = Host.Shows(h.Run("Training", Scrambled + "; pad A 1 1; frames 20; pad A 1 -1; frames 20; tap pause; tap button2; frames 1; "
            + "tap game3; frames 1; tap button1; frames 1; show; tap undo; frames 40; show"));
        Assert.Contains("\"Moves: 0\"", Host.Line(s[1], "count"));
        Assert.NotEmpty(Changed(s[0], s[1]));
        Assert.All(Changed(s[0], s[1]), c => Assert.Equal('2', c[1]));
    }

    [Fact]
    public void WithoutASavedGameContinueIsHiddenAndThePanelShows()
    {
        using var h = Game();
        var s = Host.Shows(h.Run("Menu22", "frames 1; show"));
        Assert.NotNull(Host.Line(s[0], "panel"));
        Assert.Null(Host.Line(s[0], "button1"));
    }

    [Fact]
    public void SolvingStoresTheResultSavesAndLoadsAchievements()
    {
        using var h = Game();
        // This first Run only reads the scramble; the next Run, with the same seed, must scramble
        // the same way for TurnBack to solve it.
        string o = h.Run("Menu22", "tap button0; " + Scrambled + "; frames 1");
        string[] moves = Moves(o);
        o = h.Run("Menu22", "tap button0; " + Scrambled + "; " + TurnBack(moves) + "; show; frames 200; show; pad A; frames 10; show");
        // Dispose removes only the save file, so the .nex.dat file beside it is deleted here;
        // File.Delete does nothing when it is absent.
        File.Delete(Path.ChangeExtension(h.Save, ".nex.dat"));
        Assert.Contains("Koniec HRY! Pocet tahov: " + moves.Length, o);
        Assert.Contains("scene Achievements", o);
        // The win lowers the music only where the option has it on: here it stays off.
        Assert.Equal(2, Host.Shows(o)[0].Count(l => l.StartsWith("music(Clone): plays Game/music volume 0 ")));
        // The A button uploads the result: row 1 of the 3x3 table shows the player and the moves.
        string[] table = Host.Shows(o).Last();
        Assert.Contains("gt(Clone): text \"Player\"", table);
        Assert.Contains("gt(Clone): text \"" + moves.Length + "\"", table);
        var p = h.Prefs();
        Assert.Equal("1", p["FR3_pos"]);
        Assert.Equal(moves.Length.ToString(), p["FR3_moves"]);
        // Saved3 stores zamiesane as 1 while scrambled; a win writes it back as 0, next to the
        // result under FR3_pos and FR3_moves.
        Assert.Equal("0", p["zamiesane"]);
        Assert.True(double.Parse(p["FR3_time"], CultureInfo.InvariantCulture) > 0);
    }

    [Fact]
    public void TrainingScramblesEveryTimeWritesNothingAndGoesBackToMenu0()
    {
        using var h = Game(save: Saved3);
        string o = h.Run("Training", Scrambled + "; show");
        string[] moves = Moves(o);
        Assert.InRange(moves.Length, 20, 25);
        Assert.Contains("\"Moves: 0\"", Host.Line(Host.Shows(o)[0], "count"));
        // The training scene scrambles again even with Saved3 present. With the same seed it
        // repeats the first run's scramble, so TurnBack of those moves wins.
        o = h.Run("Training", Scrambled + "; " + TurnBack(moves) + "; frames 200; show; tap game3; frames 1; show");
        var s = Host.Shows(o);
        Assert.Contains("Koniec HRY!", o);
        Assert.Equal("scene Menu0", s[0][0]);
        Assert.Contains("\"Moves 1  Time 13.6\"", Host.Line(s[1], "movesTime"));
        // Byte-for-byte equality proves that neither the training turns nor the win wrote to the
        // save.
        Assert.Equal(Saved3, File.ReadAllText(h.Save));
    }

    [Fact]
    public void The2x2NewGameTurnsUndoesAndWins()
    {
        using var h = Game();
        string o = h.Run("Menu21", "tap button0; " + Scrambled + "; show; frames 60; show; pad A 0 1; frames 20; show; tap undo; frames 40; show");
        var s = Host.Shows(o);
        string[] moves = Moves(o);
        Assert.Equal("scene Game2", s[0][0]);
        Assert.InRange(moves.Length, 20, 25);
        Assert.Contains("\"Moves: 0\"", Host.Line(s[0], "count"));
        Assert.InRange(Seconds(s[1]) - Seconds(s[0]), 0.8, 1.1);
        Assert.Contains("\"Moves: 1\"", Host.Line(s[2], "count"));
        // The 2x2 cubie names use only 0 and 1, so A on U changes the four cubies whose middle
        // digit is 1.
        Assert.Equal(4, Changed(s[1], s[2]).Length);
        Assert.All(Changed(s[1], s[2]), c => Assert.Equal('1', c[1]));
        Assert.Contains("\"Moves: 0\"", Host.Line(s[3], "count"));
        // After the undo, the cube must match the show taken before the turn, not the one after
        // the scramble.
        Assert.Empty(Changed(s[1], s[3]));
        o = h.Run("Menu21", "tap button0; " + Scrambled + "; " + TurnBack(moves) + "; show; frames 200; show");
        Assert.Contains("Koniec HRY R2! Pocet tahov: " + moves.Length, o);
        Assert.Contains("scene Achievements", o);
        Assert.Equal(2, Host.Shows(o)[0].Count(l => l.StartsWith("music(Clone): plays Game/music volume 0 ")));
        Assert.Equal(moves.Length.ToString(), h.Prefs()["FR2_moves"]);
        Assert.Equal("0", h.Prefs()["zamiesaneR2"]);
    }

    [Fact]
    public void The2x2ContinuesTheSavedCubeMovesAndTime()
    {
        using var h = Game(save: Saved2);
        string o = h.Run("Menu21", "frames 1; show; tap button1; frames 1; show; pad B 0 1; frames 20; pad A 1 -1; frames 200");
        var s = Host.Shows(o);
        Assert.Contains("\"Moves 1  Time 01:05.3\"", Host.Line(s[0], "movesTime"));
        Assert.Contains("\"Moves: 1\"", Host.Line(s[1], "count"));
        Assert.Contains("\"01:05.3\"", Host.Line(s[1], "time"));
        Assert.Contains("Koniec HRY R2! Pocet tahov: 3", o);
        // As for the 3x3, the time is read in hundredths: the saved 1:05.3 is 65.3 s, so 6530.
        Assert.True(double.Parse(h.Prefs()["FR2_time"], CultureInfo.InvariantCulture) > 6530);
    }
}
