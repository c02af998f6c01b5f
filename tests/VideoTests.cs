/*
 * Runs the video tutorial scene through Host scripts and checks both the shows it prints and the
 * slider thumb positions it reports. Each test starts a Host, gives Run a script of taps, frame
 * counts, show and slider commands, then reads the output: Host.Shows and Host.Line pick out scene
 * and widget lines, and Thumbs picks out the thumb values. Thumbs returns values in the order the
 * script's bare slider commands appear, so the indexes into thumbs follow that order. Thumb checks
 * use differences and ranges, so small frame-timing drift still passes.
 */
using System.Globalization;

/// <summary>The video tutorial: VideoTeacher, its buttons and its slider, run through the host.</summary>
public class VideoTests
{
    /// <summary>The thumb's positions printed by `slider` without a value, in order.</summary>
    static float[] Thumbs(string output)
    {
        // Substring(7) drops the "slider " prefix, so "slider 0.25" gives 0.25f. InvariantCulture
        // makes a dot decimal parse the same on any machine culture.
        return output.Split('\n').Where(l => l.StartsWith("slider ")).Select(l => float.Parse(l.Substring(7), CultureInfo.InvariantCulture)).ToArray();
    }

    [Fact]
    public void ChoosingStage2ShowsStage2AndStartsItsVideo()
    {
        using var h = new Host();
        string[] show = Host.Shows(h.Run("Menu1", "tap video; frames 2; tap stage2; frames 60; show")).Last();
        Assert.Equal("scene VideoTeacher", show[0]);
        Assert.Equal("chosedstage: text \"Stage 2\"", Host.Line(show, "chosedstage"));
        Assert.Null(Host.Line(show, "chosestage"));
        Assert.Equal("GP: texture Video/stage2", Host.Line(show, "GP"));
        Assert.Equal("TV: texture Video/stage2", Host.Line(show, "TV"));
        Assert.Equal("time1: text \"0:10\"", Host.Line(show, "time1"));
    }

    [Fact]
    public void TimeAndThumbMoveAsFramesRun()
    {
        using var h = new Host();
        // A stage whose length reads 0:10 moves two seconds in 130 frames. So time0 should go from
        // 0:00 to 0:02, and the thumb should advance about a fifth, 0.2 to 0.23.
        string output = h.Run("VideoTeacher", "tap stage2; frames 2; show; slider; frames 130; show; slider");
        List<string[]> shows = Host.Shows(output);
        float[] thumbs = Thumbs(output);
        Assert.Equal("time0: text \"0:00\"", Host.Line(shows[0], "time0"));
        Assert.Equal("time0: text \"0:02\"", Host.Line(shows[1], "time0"));
        Assert.Equal("time0shadow: text \"0:02\"", Host.Line(shows[1], "time0shadow"));
        Assert.InRange(thumbs[1] - thumbs[0], 0.2f, 0.23f);
    }

    [Fact]
    public void PauseHoldsPlayGoesOnStopGoesBackTo0()
    {
        using var h = new Host();
        float[] thumbs = Thumbs(h.Run("VideoTeacher",
            "tap stage2; frames 60; tap Bpause; slider; frames 60; slider; tap Bplay; frames 60; slider; tap Bstop; slider; frames 60; slider"));
        Assert.True(thumbs[0] > 0.1f);
        // While paused, 60 frames pass without moving the thumb, so the two readings must be
        // exactly equal.
        Assert.Equal(thumbs[0], thumbs[1]);
        Assert.InRange(thumbs[2] - thumbs[1], 0.09f, 0.11f);
        // Stop sets the thumb to 0. The next reading, 60 frames later, is also 0, so the video
        // does not restart on its own.
        Assert.Equal(0f, thumbs[3]);
        Assert.Equal(0f, thumbs[4]);
    }

    [Fact]
    public void ForwardAndBackJumpATenth()
    {
        using var h = new Host();
        float[] thumbs = Thumbs(h.Run("VideoTeacher", "tap stage2; frames 120; slider; tap Bfw; slider; frames 60; slider; tap Bbw; slider"));
        // Bfw adds a tenth of the length. The upper bound of 0.11 allows for the frame that runs
        // during the tap.
        Assert.InRange(thumbs[1] - thumbs[0], 0.1f, 0.11f);
        Assert.InRange(thumbs[3] - thumbs[2], -0.1f, -0.09f);
    }

    [Fact]
    public void DraggingTheSliderTo05GoesToTheMiddle()
    {
        using var h = new Host();
        string output = h.Run("VideoTeacher", "tap stage2; frames 60; slider 0.5; frames 1; show; slider");
        Assert.Equal("time0: text \"0:05\"", Host.Line(Host.Shows(output)[0], "time0"));
        Assert.InRange(Thumbs(output)[0], 0.5f, 0.51f);
    }

    [Fact]
    public void PressDuringTheLockIsIgnored()
    {
        using var h = new Host();
        // stage3 is tapped right after stage2, during the lock, and still shows Stage 2. The first
        // Bpause is ignored too: thumbs[0] lands near 0.1 after 60 playing frames. The second
        // Bpause does take effect, so the last two readings match.
        string output = h.Run("VideoTeacher", "tap stage2; tap stage3; show; tap Bpause; frames 60; slider; tap Bpause; slider; frames 30; slider");
        float[] thumbs = Thumbs(output);
        Assert.Equal("chosedstage: text \"Stage 2\"", Host.Line(Host.Shows(output)[0], "chosedstage"));
        Assert.InRange(thumbs[0], 0.1f, 0.12f);
        Assert.Equal(thumbs[1], thumbs[2]);
    }

    [Fact]
    public void BackReturnsToMenu1()
    {
        using var h = new Host();
        string[] show = Host.Shows(h.Run("Menu1", "tap video; frames 2; tap stage2; frames 60; tap back; frames 1; show")).Last();
        Assert.Equal("scene Menu1", show[0]);
    }

    [Fact]
    public void SliderReleaseStartsTheLock()
    {
        using var h = new Host();
        float[] thumbs = Thumbs(h.Run("VideoTeacher", "tap stage2; frames 60; slider 0.5; tap Bpause; frames 60; slider"));
        // Dragging to 0.5 starts the lock, so the following Bpause is ignored. Sixty more playing
        // frames then carry the thumb from 0.5 to about 0.6.
        Assert.InRange(thumbs[0], 0.6f, 0.61f);
    }

    [Fact]
    public void AnotherStageStartsFromItsStart()
    {
        using var h = new Host();
        string output = h.Run("VideoTeacher", "tap stage2; frames 120; tap stage3; frames 1; show; slider");
        string[] show = Host.Shows(output)[0];
        Assert.Equal("chosedstage: text \"Stage 3\"", Host.Line(show, "chosedstage"));
        Assert.Equal("GP: texture Video/stage3", Host.Line(show, "GP"));
        Assert.InRange(Thumbs(output)[0], 0f, 0.01f);
    }

    [Fact]
    public void PlayAfterStopStartsFromTheStart()
    {
        using var h = new Host();
        float[] thumbs = Thumbs(h.Run("VideoTeacher", "tap stage2; frames 120; tap Bstop; frames 60; tap Bplay; frames 60; slider"));
        // After Bstop the 60 idle frames leave the thumb at 0. Play then starts from 0, so 60
        // frames give about a tenth.
        Assert.InRange(thumbs[0], 0.095f, 0.105f);
    }

    [Fact]
    public void ANewVisitStartsWithNoStageChosen()
    {
        using var h = new Host();
        // Leaving through back and entering VideoTeacher again must show the stage chooser, with
        // no chosen stage and no GP texture.
        string[] show = Host.Shows(h.Run("Menu1", "tap video; frames 2; tap stage2; frames 60; tap back; frames 2; tap video; frames 2; show")).Last();
        Assert.Equal("scene VideoTeacher", show[0]);
        Assert.NotNull(Host.Line(show, "chosestage"));
        Assert.Null(Host.Line(show, "chosedstage"));
        Assert.Null(Host.Line(show, "GP"));
    }
}
