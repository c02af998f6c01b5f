/// <summary>
/// Drives the game from the Intro scene with scripted frames and taps, checking the logo sequence,
/// the menu's music and video, the options toggles and how they persist, the background preview,
/// and the button cue. Every test builds its own Host. ToOptions is the shared prefix that waits
/// out the intro and opens the options screen. Saved preferences are checked both through Prefs and
/// through a second Run on the same host, which reads them at start.
/// </summary>
public class StartTests
{
    /// <summary>
    /// By 251 frames the first test sees Menu0, so 245 frames are enough to reach the menu before
    /// tapping options.
    /// </summary>
    const string ToOptions = "frames 245; tap options; frames 1; ";

    [Fact]
    public void IntroShowsEachLogoThenTheMenuWithItsFramesAndMusic()
    {
        using var h = new Host();
        // Shows fall at frames 60 (first logo), 181 (second logo), 251 (Menu0) and 261, then after
        // tapping more.
        var shows = Host.Shows(h.Run("Intro", "frames 60; show; frames 121; show; frames 70; show; frames 10; show; tap more; frames 1; show"));
        Assert.Equal("logo: texture Intro/logo0", Host.Line(shows[0], "logo"));
        Assert.Equal("logo: texture Intro/logo1", Host.Line(shows[1], "logo"));
        Assert.Equal("scene Menu0", shows[2][0]);
        Assert.Equal("music_gp: plays Menu/music volume 0.7 GamePad", Host.Line(shows[2], "music_gp"));
        Assert.Equal("music_tv: plays Menu/music volume 0.7 TV", Host.Line(shows[2], "music_tv"));
        // The menu video advances between frames 251 and 261, so its texture differs.
        Assert.NotEqual(Host.Line(shows[2], "Video"), Host.Line(shows[3], "Video"));
        Assert.StartsWith("Video: texture Menu/frames/menu-down/", Host.Line(shows[3], "Video"));
        Assert.Equal("scene Menu1", shows[4][0]);
    }

    [Fact]
    public void OptionsToggleSaveOnLeavingAndAreReadOnTheNextStart()
    {
        using var h = new Host();
        // Each toggle changes the GamePad preview's texture, checked after button0 and again after
        // button1 and button2.
        var shows = Host.Shows(h.Run("Intro", ToOptions + "show; tap button0; show; tap button1; tap button2; show; tap back; frames 1"));
        Assert.Equal("videoGP: texture Menu/frames/menu-down/135", Host.Line(shows[0], "videoGP"));
        Assert.Equal("videoGP: texture Menu/frames/menu-down/136", Host.Line(shows[1], "videoGP"));
        Assert.Equal("videoGP: texture Menu/frames/menu-down/134", Host.Line(shows[2], "videoGP"));
        // With the music toggled off, both music sources keep playing at volume 0.
        Assert.Equal("music_gp: plays Menu/music volume 0 GamePad", Host.Line(shows[2], "music_gp"));
        var prefs = h.Prefs();
        // Leaving options saves all three toggles.
        Assert.Equal(("1", "1", "0"), (prefs["invx"], prefs["invy"], prefs["music"]));

        // A second Run on the same host starts from the saved preferences.
        shows = Host.Shows(h.Run("Intro", ToOptions + "show"));
        Assert.Equal("videoGP: texture Menu/frames/menu-down/134", Host.Line(shows[0], "videoGP"));
        Assert.Equal("music_tv: plays Menu/music volume 0 TV", Host.Line(shows[0], "music_tv"));
    }

    [Fact]
    public void OptionsLeftUnchangedAreNotSaved()
    {
        using var h = new Host();
        // With nothing changed, no SAVE is logged and no save file is written.
        Assert.DoesNotContain("SAVE", h.Run("Intro", ToOptions + "tap back; frames 1"));
        Assert.False(File.Exists(h.Save));
    }

    [Fact]
    public void BackgroundPreviewIsKeptByOkAndDroppedByBack()
    {
        using var h = new Host();
        var shows = Host.Shows(h.Run("Intro", ToOptions + "tap background; frames 1; tap bg2; show; tap ok; frames 1; show; "
            + "tap background; tap bg3; show; tap back; frames 1; show"));
        // Tapping bg2 only previews the background in bg.
        Assert.Equal("bg: texture Game/background-wiiu2", Host.Line(shows[0], "bg"));
        Assert.Equal("backdrop: texture Game/background-wiiu2", Host.Line(shows[1], "backdrop"));
        // OK applies the background to backdrop and stores "2".
        Assert.Equal("2", h.Prefs()["background"]);
        Assert.Equal("bg: texture Game/background-wiiu3", Host.Line(shows[2], "bg"));
        // Back drops the bg3 preview, so backdrop keeps background 2.
        Assert.Equal("backdrop: texture Game/background-wiiu2", Host.Line(shows[3], "backdrop"));
    }

    [Fact]
    public void AButtonCuePlaysOnBothScreensOnlyWhileMusicIsOn()
    {
        using var h = new Host();
        string[] lines = h.Run("Intro", ToOptions + "tap button0; tap button2; tap button1").Split('\n');
        var cues = lines.Where(l => l.StartsWith("audio: sound_as")).ToList();
        // Each cue plays once on the GamePad and once on the TV, so the options tap alone gives
        // the first two lines.
        Assert.Equal(new[] {
            "audio: sound_as(Clone) plays Sound/button on the GamePad at volume 1",
            "audio: sound_as(Clone) plays Sound/button on the TV at volume 1",
        }, cues.Take(2));
        Assert.Equal(4, cues.Count); // options, button0; button2 turns the music off, so button1 is silent
    }
}
