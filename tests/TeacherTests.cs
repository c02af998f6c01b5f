/// <summary>The interactive tutorial (scene Teacher): stage picker, pages, exercises, pause.</summary>
public class TeacherTests
{
    /// <summary>The GamePad's stick for a move as the pictures name it (the cube is seen with its layer L in front).</summary>
    static readonly Dictionary<char, string> Stick = new Dictionary<char, string> {
        ['R'] = "0.7 -0.7", ['L'] = "-0.7 0.7", ['B'] = "0.7 0.7", ['F'] = "-0.7 -0.7", ['U'] = "0 1", ['D'] = "0 -1" };

    /// <summary>
    /// Builds pad commands for space-separated moves. A two-character move such as "Ri" presses B
    /// and a one-character move presses A, with the stick taken from Stick by the face letter. Each
    /// press is followed by 20 frames. For example, "R Ri" gives "pad A 0.7 -0.7; frames 20; pad B
    /// 0.7 -0.7; frames 20; ", and reps repeats the whole sequence.
    /// </summary>
    static string Pads(string moves, int reps = 1)
    {
        string s = "";
        for (int r = 0; r < reps; r++)
            foreach (string m in moves.Split(' ')) s += "pad " + (m.Length == 2 ? "B " : "A ") + Stick[m[0]] + "; frames 20; ";
        return s;
    }

    /// <summary>
    /// The n page-arrow taps have no frames between them.
    /// </summary>
    static string Rrr(int n) { return string.Concat(Enumerable.Repeat("tap rrr; ", n)); }

    /// <summary>
    /// Cubie lines are named by three digits and a colon, as in "021: colors ...". Length &gt; 4
    /// guards the index 3 read.
    /// </summary>
    static string[] Cube(string[] show) { return show.Where(l => l.Length > 4 && char.IsDigit(l[0]) && l[3] == ':').ToArray(); }

    [Fact]
    public void PickStage1ThenStepPagesWithRrrAndLll()
    {
        using var h = new Host();
        // Stage 1's pages run edge, corner, center, then the R page. Stepping back from the fourth
        // page gives CENTER PIECES.
        var s = Host.Shows(h.Run("Teacher", "frames 2; show; tap stage1; show; tap rrr; show; tap rrr; tap rrr; show; tap lll; show"));
        Assert.NotNull(Host.Line(s[0], "stage1"));
        Assert.Null(Host.Line(s[0], "lll"));
        Assert.Contains("EDGE PIECES", Host.Line(s[1], "text1nadpis"));
        Assert.Null(Host.Line(s[1], "stage1"));
        Assert.Contains("CORNER PIECES", Host.Line(s[2], "text1nadpis"));
        Assert.Contains("R = Right Face", Host.Line(s[3], "text2nadpis"));
        Assert.Equal("ob0: texture Teacher/Interactive/R", Host.Line(s[3], "ob0"));
        Assert.Equal("ob1: texture Teacher/Interactive/Ri", Host.Line(s[3], "ob1"));
        Assert.Contains("CENTER PIECES", Host.Line(s[4], "text1nadpis"));
    }

    [Fact]
    public void StylusDragOfTheAskedMoveAsksTheNextAndAWrongOneIsTurnedBack()
    {
        using var h = new Host();
        // Nine arrow taps reach the exercise page. The first drag is the move ob2 asks for, R,
        // after which ob2 asks for Ri. The second drag is a wrong move.
        var s = Host.Shows(h.Run("Teacher", "frames 2; tap stage1; " + Rrr(9) + "show; drag 020U 50 35; frames 30; show; drag 021L -50 35; frames 10; show; frames 30; show"));
        Assert.Equal("ob2: texture Teacher/Interactive/R", Host.Line(s[0], "ob2"));
        Assert.Equal("ob2: texture Teacher/Interactive/Ri", Host.Line(s[1], "ob2"));
        Assert.NotNull(Host.Line(s[2], "wrongmove(Clone)"));
        // Ten frames after the wrong drag the cube has turned, and 30 frames later it is back
        // where it was, still asking for Ri.
        Assert.NotEqual(Cube(s[1]), Cube(s[2]));
        Assert.Equal(Cube(s[1]), Cube(s[3]));
        Assert.Equal("ob2: texture Teacher/Interactive/Ri", Host.Line(s[3], "ob2"));
    }

    [Fact]
    public void GamePadMovesOfStage1EndInWelldoneThenStage2()
    {
        using var h = new Host();
        // The twelve moves, played in the order the pictures ask, finish stage 1. Sixty frames
        // later stage 2's title shows.
        var s = Host.Shows(h.Run("Teacher", "frames 2; tap stage1; " + Rrr(9) + Pads("R Ri L Li B Bi D Di F Fi U Ui") + "show; frames 60; show"));
        Assert.NotNull(Host.Line(s[0], "welldone(Clone)"));
        Assert.Null(Host.Line(s[0], "wrongmove(Clone)"));
        Assert.Contains("STAGE2: SOLVE THE WHITE CROSS", Host.Line(s[1], "title"));
    }

    [Theory]
    [InlineData(2, 1, "F F", 1, "021: colors 128,128,128 255,255,255 196,30,58")]
    [InlineData(3, 1, "Ri Di R D", 5, "020: colors 255,255,255 255,255,255 128,128,128 0,81,186")]
    [InlineData(4, 1, "U R Ui Ri Ui Fi U F", 1, "010: colors 255,255,255 255,255,255 0,81,186 196,30,58")]
    [InlineData(5, 2, "F R U Ri Ui Fi", 1, "121: colors 255,213,0")]
    [InlineData(6, 1, "Ri F Ri B B R Fi Ri B B R R Ui", 1, "022: colors 255,213,0 255,255,255 196,30,58 255,255,255 255,255,255 0,81,186")]
    public void StageStartsAtItsStartingPositionAndItsFirstExerciseSolves(int stage, int page, string moves, int reps, string solved)
    {
        using var h = new Host();
        // Each stage's page first says "Starting position" with no move picture. After 370 frames
        // the exercise starts and the first move's picture appears. The moves are then played reps
        // times.
        var s = Host.Shows(h.Run("Teacher", "frames 2; tap stage" + stage + "; show; " + Rrr(page) + "show; frames 370; show; " + Pads(moves, reps) + "show"));
        // Stage 5's title object is named title1.
        Assert.Contains("STAGE" + stage, Host.Line(s[0], stage == 5 ? "title1" : "title"));
        Assert.Equal("text5: text \"Starting position\"", Host.Line(s[1], "text5"));
        // The move picture slot depends on the stage: ob0 for stages 2 and 3, obm0 for 4 and 5,
        // obmp0 for 6.
        string slot = stage < 4 ? "ob0" : stage < 6 ? "obm0" : "obmp0";
        Assert.Null(Host.Line(s[1], slot));
        Assert.Equal(slot + ": texture Teacher/Interactive/" + moves.Split(' ')[0], Host.Line(s[2], slot));
        Assert.NotNull(Host.Line(s[3], "welldone(Clone)"));
        Assert.Null(Host.Line(s[3], "wrongmove(Clone)"));
        // The first three characters name the cubie, such as "021". StartsWith lets the line list
        // more colours after the expected ones.
        Assert.StartsWith(solved, Host.Line(s[3], solved.Substring(0, 3)));
    }

    [Theory]
    [InlineData(3, "F F Ui L Ri F F Li R Ui F F", "120: colors 255,213,0 255,255,255 255,255,255 196,30,58 ")]
    [InlineData(4, "F F U L Ri F F Li R U F F", "021: colors 255,213,0 255,255,255 0,81,186 ", "122: colors 255,213,0 255,255,255 255,255,255 255,255,255 255,255,255 255,88,0 ")]
    public void Stage6EdgeSequencePlayedAsItsPicturesAskBringsThePaintedEdgesHome(int page, string moves, params string[] solved)
    {
        using var h = new Host();
        // Each page gets its 370 frames, so every exercise on the way has started before the next
        // arrow tap.
        var s = Host.Shows(h.Run("Teacher", "frames 2; tap stage6; " + string.Concat(Enumerable.Repeat("tap rrr; frames 370; ", page)) + Pads(moves) + "show"));
        string[] row = { "obmp0", "obmp1", "obmp2", "obmp3", "obmp4", "obmp5", "obmp6", "obms0", "obms1", "obms2", "obms3", "obms4" };
        // The twelve slots, obmp0 to obmp6 then obms0 to obms4, must show the moves in order by
        // each texture's last path segment. A missing slot is null and joins as empty, which
        // breaks the match.
        Assert.Equal(moves, string.Join(" ", row.Select(o => Host.Line(s[0], o)?.Split('/').Last())));
        Assert.NotNull(Host.Line(s[0], "welldone(Clone)"));
        Assert.Null(Host.Line(s[0], "wrongmove(Clone)"));
        foreach (string l in solved) Assert.StartsWith(l, Host.Line(s[0], l.Substring(0, 3)));
    }

    /// <summary>
    /// From Intro: 600 frames into the menu, then more, tutorial and stage 1.
    /// </summary>
    const string ToStage1 = "frames 600; tap more; tap tutorial; frames 2; tap stage1; ";

    [Fact]
    public void PausingStage1ResetsItsTimer()
    {
        using var h = new Host();
        // Pausing at 60 frames and waiting 300 more plays only the first voice line, and the pause
        // menu stays up.
        string out_ = h.Run("Intro", ToStage1 + "frames 60; tap pause; frames 300; show");
        Assert.Contains("Sound/stage01_a", out_);
        Assert.DoesNotContain("Sound/stage01_b", out_);
        Assert.NotNull(Host.Line(Host.Shows(out_)[0], "menu1"));
    }

    [Fact]
    public void Stage1FirstPageSpeaksOnWhenItsTimerRunsOut()
    {
        using var h = new Host();
        // Without a pause, the first page's timer runs out within 300 frames and the next voice
        // line plays.
        Assert.Contains("Sound/stage01_b", h.Run("Intro", ToStage1 + "frames 300"));
    }

    [Fact]
    public void ArrowsWaitForTheExerciseToStart()
    {
        using var h = new Host();
        var s = Host.Shows(h.Run("Teacher", "frames 2; tap stage2; tap rrr; show; tap rrr; show; frames 370; tap rrr; show"));
        // An arrow tap before the exercise starts leaves the cube as it was. Once 370 frames have
        // passed, the tap turns it.
        Assert.Equal(Cube(s[0]), Cube(s[1]));
        Assert.NotEqual(Cube(s[1]), Cube(s[2]));
    }

    [Fact]
    public void BackGoesToThePickerStoppingTheExerciseThenToTheMenu()
    {
        using var h = new Host();
        // Back from an exercise page returns to the picker. A pad move 400 frames later shows no
        // pictures, no starting text and no wrong move. Back again goes to Menu1.
        var s = Host.Shows(h.Run("Teacher", "frames 2; tap stage2; tap rrr; tap back; frames 400; " + Pads("F") + "show; tap back; frames 2; show"));
        Assert.NotNull(Host.Line(s[0], "stage1"));
        Assert.Null(Host.Line(s[0], "ob0"));
        Assert.Null(Host.Line(s[0], "text5"));
        Assert.Null(Host.Line(s[0], "wrongmove(Clone)"));
        Assert.Equal("scene Menu1", s[1][0]);
    }

    [Fact]
    public void ANewVisitAfterLeavingMidStepStartsQuietOnThePicker()
    {
        using var h = new Host();
        // Each visit is left through the pause menu's button2 mid-step. Returning through the menu
        // must land on the picker with no error logged, and a pad press there must not count as a
        // wrong move.
        string out_ = h.Run("Intro", "frames 600; tap more; tap tutorial; frames 2; tap stage2; tap rrr; frames 60; tap pause; tap button2; frames 2; tap more; tap tutorial; frames 400; show; " +
            "tap stage1; " + Rrr(9) + "tap pause; tap button2; frames 2; tap more; tap tutorial; frames 2; pad A 0 1; frames 30; show");
        var s = Host.Shows(out_);
        Assert.DoesNotContain("error", out_);
        Assert.NotNull(Host.Line(s[0], "stage1"));
        Assert.Null(Host.Line(s[0], "ob0"));
        Assert.Null(Host.Line(s[1], "wrongmove(Clone)"));
    }

    [Fact]
    public void ResumeBringsBackThePageArrowsButNoneOnThePicker()
    {
        using var h = new Host();
        // Paused on a page, only button0 and no page arrow shows. Resuming brings back lll, and
        // rrr still steps to CORNER PIECES. Resuming on the picker shows neither arrow.
        var s = Host.Shows(h.Run("Teacher", "frames 2; tap stage1; tap pause; show; tap button0; show; tap rrr; show; tap back; tap pause; tap button0; show"));
        Assert.NotNull(Host.Line(s[0], "button0"));
        Assert.Null(Host.Line(s[0], "button1"));
        Assert.Null(Host.Line(s[0], "rrr"));
        Assert.NotNull(Host.Line(s[1], "lll"));
        Assert.Contains("CORNER PIECES", Host.Line(s[2], "text1nadpis"));
        Assert.NotNull(Host.Line(s[3], "stage1"));
        Assert.Null(Host.Line(s[3], "lll"));
        Assert.Null(Host.Line(s[3], "rrr"));
    }
}
