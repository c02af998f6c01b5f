/// <summary>The Achievements scene: uploads to the ranking server stand-in and the tables it answers.</summary>
public class RankingTests : IDisposable
{
    /// <summary>
    /// Each test gets a fresh Host, and Dispose releases it after the server file is removed.
    /// </summary>
    readonly Host h = new Host();
    string Server { get { return Path.ChangeExtension(h.Save, ".nex.dat"); } }

    public void Dispose()
    {
        // File.Delete does not throw when no upload created the file.
        File.Delete(Server);
        h.Dispose();
    }

    /// <summary>The save file as a won game leaves it (Rotate for 3, Rotate2 for 2): time in hundredths of a second.</summary>
    void Won(params (int size, int time, int moves)[] wins)
    {
        // Each win writes three tab-separated lines: an int FR{size}_pos of 1, an int with the
        // moves, and a string with the time. For example, (3, 12345, 42) gives "i FR3_pos 1", "i
        // FR3_moves 42" and "s FR3_time 12345". Any earlier save content is replaced.
        File.WriteAllText(h.Save, string.Concat(wins.Select(w => $"i\tFR{w.size}_pos\t1\ni\tFR{w.size}_moves\t{w.moves}\ns\tFR{w.size}_time\t{w.time}\n")));
    }

    /// <summary>The texts of the table's cells, row by row: rank, nickname, time, moves.</summary>
    static string[] Cells(string[] show)
    {
        // The prefix "gt(Clone): text " is 16 characters, so 17 also skips the opening quote, and
        // the length drops the closing one. For example, gt(Clone): text "42" gives 42.
        return show.Where(l => l.StartsWith("gt(Clone): text ")).Select(l => l.Substring(17, l.Length - 18)).ToArray();
    }

    static string Text(string[] show, string name)
    {
        string l = Host.Line(show, name);
        // The line reads name + ": text \"" + value + "\"". The prefix after the name is 8
        // characters and the closing quote is one more, so "info: text \"\"" gives an empty
        // string.
        return l.Substring(name.Length + 8, l.Length - name.Length - 9);
    }

    [Fact]
    public void WinUploadsTimeAndMovesIntoRowOne()
    {
        Won((3, 12345, 42));
        string output = h.Run("Achievements", "frames 2; tap update; frames 10; show");
        // 12345 hundredths is 123.45 s, shown as 02:03.4. Row two keeps its rank "2" but has an
        // empty nickname because nobody else has uploaded.
        Assert.Equal(new[] { "1", "Player", "02:03.4", "42", "2", "" }, Cells(Host.Shows(output)[0]).Take(6));
        // UploadedScore3 records the time last sent for the 3x3 cube.
        Assert.Equal("12345", h.Prefs()["UploadedScore3"]);
        Assert.DoesNotContain("error viewer", output);
    }

    [Fact]
    public void UploadPastTheBudgetWaitsAndAWorseTimeKeepsTheBest()
    {
        Won((3, 4520, 42));
        string output = h.Run("Achievements", "pad A; frames 10; pad A; frames 10; pad A; frames 10; pad A; frames 2; show; frames 18000; pad A; frames 2; show");
        // Splitting on a heading that occurs six times gives seven parts, hence the minus one.
        Assert.Equal(6, output.Split("---- Get Ranking 3 ----").Length - 1);
        List<string[]> shows = Host.Shows(output);
        // The first show comes after the fourth press, which is past the upload budget, so info
        // counts down instead of uploading.
        Assert.StartsWith("Please wait 300 seconds ", Text(shows[0], "info"));
        Assert.Equal("Please wait...", Text(shows[1], "info"));

        // A larger time is a worse result (9999 against 4520 hundredths).
        File.WriteAllText(h.Save, File.ReadAllText(h.Save).Replace("FR3_time\t4520", "FR3_time\t9999"));
        string[] later = Host.Shows(h.Run("Achievements", "pad A; frames 10; show"))[0];
        // The table still shows the best result, 4520 hundredths, as 45.2.
        Assert.Equal(new[] { "1", "Player", "45.2", "42", "2", "" }, Cells(later).Take(6));
        Assert.Equal("4520", h.Prefs()["UploadedScore3"]);
        // Exactly one score line on the server shows the worse upload added no row.
        Assert.Single(File.ReadAllLines(Server), l => l.StartsWith("score\t"));
    }

    [Fact]
    public void TypeScopeAndPagesSwitchTheTable()
    {
        Won((3, 4520, 42));
        // CUBE_ACCOUNT sets the nickname that the upload carries.
        h.Env["CUBE_ACCOUNT"] = "Ann";
        h.Run("Achievements", "pad A; frames 10");
        // Ann's 3x3 score is from an earlier month: in the total table only.
        File.WriteAllText(Server, File.ReadAllText(Server).Replace(DateTime.UtcNow.ToString("yyyy-MM"), "2020-01"));
        Won((3, 3000, 20), (2, 1230, 11));
        h.Env["CUBE_ACCOUNT"] = "Bob";
        List<string[]> shows = Host.Shows(h.Run("Achievements", "pad A; frames 10; show; tap type; frames 1; show; tap btn_rankingTScope; frames 1; show; "
            + "tap type; frames 1; show; tap btn_rankingDown; tap btn_rankingDown; tap btn_rankingDown; tap btn_rankingDown; tap btn_rankingDown; frames 1; show; "
            + "tap btn_rankingUp; frames 1; show"));
        // Lower times rank first: Bob's 3000 (30.0) is above Ann's 4520 (45.2).
        Assert.Equal(new[] { "1", "Bob", "30.0", "20", "2", "Ann", "45.2", "42" }, Cells(shows[0]).Take(8));
        Assert.Equal("SCORE CUBE SIZE 2x2x2 TOTAL", Text(shows[1], "title"));
        // Only Bob has a 2x2 time (1230, shown as 12.3), so row two is empty.
        Assert.Equal(new[] { "1", "Bob", "12.3", "11", "2", "" }, Cells(shows[1]).Take(6));
        Assert.Equal("SCORE CUBE SIZE 2x2x2 MONTHLY", Text(shows[2], "title"));
        Assert.Equal(new[] { "1", "Bob", "12.3", "11" }, Cells(shows[2]).Take(4));
        Assert.Equal("SCORE CUBE SIZE 3x3x3 MONTHLY", Text(shows[3], "title"));
        // Ann's 3x3 score was moved to an earlier month, so the monthly table lists only Bob.
        Assert.Equal(new[] { "1", "Bob", "30.0", "20", "2", "" }, Cells(shows[3]).Take(6));
        // Cells come four to a row. This page starts at rank 81, index 76 is row 19 (rank 100),
        // and Up moves back to rank 61.
        Assert.Equal(new[] { "81", "", "", "", "82" }, Cells(shows[4]).Take(5));
        Assert.Equal("100", Cells(shows[4])[76]);
        Assert.Equal("61", Cells(shows[5])[0]);
    }

    [Fact]
    public void ServerErrorShowsTheViewerAndTheButtonWorksAgain()
    {
        Won((3, 4520, 42));
        h.Env["CUBE_NEX_ERROR"] = "1183401";
        string output = h.Run("Achievements", "pad A; frames 10; show; tap update; frames 10");
        Assert.Equal("", Text(Host.Shows(output)[0], "info"));
        // The viewer appears once for the pad press and once for the later tap, so the update
        // button still works after an error.
        Assert.Equal(2, output.Split("error viewer: error code 1183401").Length - 1);
        // A failed upload leaves no UploadedScore3.
        Assert.False(h.Prefs().ContainsKey("UploadedScore3"));
    }

    [Fact]
    public void KeepAliverPingsEveryFiveSecondsUntilTheConnectionIsLost()
    {
        Won((3, 4520, 42));
        h.Env["CUBE_NEX_ERROR"] = "1183401@12";
        string output = h.Run("Achievements", "pad A; frames 1800");
        string[] pings = output.Split('\n').Where(l => l.StartsWith("nex: keep alive") || l.StartsWith("Keep alive")).ToArray();
        Assert.Equal(new[] { "nex: keep alive ok", "nex: keep alive ok", "nex: keep alive lost", "Keep alive packet was sent. - KO" }, pings);
    }

    [Fact]
    public void ReturningWithinTheWaitShowsTheCountdownAndTheTable()
    {
        Won((3, 4520, 42));
        // After three uploads the player leaves and comes back before the wait ends, and the
        // countdown and table are still there.
        string[] show = Host.Shows(h.Run("Achievements", "pad A; frames 10; pad A; frames 10; pad A; frames 10; tap back; frames 2; tap ranking; frames 2; show"))[0];
        Assert.StartsWith("Please wait 300 seconds ", Text(show, "info"));
        Assert.Equal(new[] { "1", "Player", "45.2", "42" }, Cells(show).Take(4));
    }
}
