using System.Text;

/// <summary>The camera input: pictures of the cube's faces, captured in turn, give the 3x3 solver its colours.</summary>
public class CameraTests : IDisposable
{
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cube-camera-" + Guid.NewGuid().ToString("N"))).FullName;
    readonly Random noise = new Random(1);
    int pictures;

    public void Dispose() { Directory.Delete(dir, true); }

    static int[] Rgb(int colour) { return SolverSceneTests.Rgb[colour].Split(',').Select(int.Parse).ToArray(); }

    /// <summary>A 64 x 48 PPM picture (P6, or P3 every other one) of a face filling the middle 36 x 36 pixels: the
    /// sticker at row r from the top and column c from the left is rgb(r, c), the ground dark; every sample is off by up to spread.</summary>
    string Picture(Func<int, int, int[]> rgb, int spread = 25)
    {
        bool p3 = pictures % 2 == 1;
        string path = Path.Combine(dir, "face" + pictures++ + ".ppm");
        var body = new List<byte>(Encoding.ASCII.GetBytes((p3 ? "P3" : "P6") + "\n# a face\n64 48\n255\n"));
        for (int y = 0; y < 48; y++) for (int x = 0; x < 64; x++) {
            int r = (y - 6 + 36) / 12 - 3, c = (x - 14 + 36) / 12 - 3;
            int[] p = r >= 0 && r < 3 && c >= 0 && c < 3 ? rgb(r, c) : new[] { 20, 20, 20 };
            foreach (int v in p) {
                byte b = (byte)Math.Clamp(v + noise.Next(-spread, spread + 1), 0, 255);
                if (p3) body.AddRange(Encoding.ASCII.GetBytes(b + " ")); else body.Add(b);
            }
        }
        File.WriteAllBytes(path, body.ToArray());
        return path;
    }

    /// <summary>The sticker [a, b] of the face f at row r from the top and column c from the left, the face held as
    /// the solver reads it: F, B, L, R with U at the top, U with B at the top, D with F at the top.</summary>
    static (int, int) Place(int f, int r, int c)
    {
        return f == 1 ? (2 - c, 2 - r) : f == 2 ? (2 - r, 2 - c) : f == 3 ? (2 - r, c) : f == 4 ? (c, r) : (c, 2 - r);
    }

    /// <summary>Puts each face's picture in front of the camera in turn and taps the picture.</summary>
    string Capture(int[,,] cube)
    {
        var sb = new StringBuilder();
        for (int f = 0; f < 6; f++)
            sb.Append("camera " + Picture((r, c) => { var (a, b) = Place(f, r, c); return Rgb(cube[f, a, b]); }) + "; tap picture\n");
        return sb.ToString();
    }

    /// <summary>The colour of the sticker [f, a, b] on the cubies of a show of SolverManualInput.</summary>
    static string Sticker(string[] show, int f, int a, int b)
    {
        string cubie = f < 2 ? "" + a + b + f * 2 : f < 4 ? "" + (f - 2) * 2 + a + b : "" + a + (f - 4) * 2 + b;
        return Host.Line(show, cubie).Split("colors ")[1].Split(' ')[new[] { 3, 5, 2, 4, 6, 0 }[f]];
    }

    static void SameColours(string[] show, int[,,] cube)
    {
        Assert.Equal("scene SolverManualInput", show[0]);
        for (int f = 0; f < 6; f++) for (int a = 0; a < 3; a++) for (int b = 0; b < 3; b++)
            Assert.Equal(SolverSceneTests.Rgb[cube[f, a, b]], Sticker(show, f, a, b));
    }

    [Fact]
    public void CapturedScrambleIsAcceptedAndSolved()
    {
        using var h = new Host();
        int[,,] cube = SolverSceneTests.Scramble("R U Fi L2 D B Ri U2 F Di L");
        string output = h.Run("SolverCameraInput", Capture(cube) + "show; tap next; camera; show\n" + SolverSceneTests.Solve + SolverSceneTests.Steps);
        var shows = Host.Shows(output);
        Assert.Equal("next: texture Buttons/next", Host.Line(shows[0], "next"));
        Assert.Contains("camera off", output);
        SameColours(shows[1], cube);
        Assert.Equal("found: text \"Solution found\"", Host.Line(shows[3], "found"));
        int n = SolverSceneTests.Turns(shows[3]);
        Assert.InRange(n, 2, 30);
        Assert.Equal("turns: text \"Turn " + n + "/" + n + "\"", Host.Line(shows[5], "turns"));
        Assert.False(SolverSceneTests.Solved(shows[5]));
        Assert.Contains(shows.Skip(6), SolverSceneTests.Solved);
    }

    [Fact]
    public void PicturesOfNoRealCubeAreNotAccepted()
    {
        using var h = new Host();
        // The edge of R and U flipped
        int[,,] cube = SolverSceneTests.Swap(SolverSceneTests.Scramble("R U Fi L2 D"), 3, 2, 1, 5, 2, 1);
        var shows = Host.Shows(h.Run("SolverCameraInput", Capture(cube) + "show; tap menu; tap button1; show\n" + SolverSceneTests.Solve));
        Assert.Null(Host.Line(shows[0], "next"));
        SameColours(shows[1], cube);
        Assert.Null(Host.Line(shows[3], "solving"));
        Assert.Null(Host.Line(shows[3], "turns"));
        Assert.NotNull(Host.Line(shows[3], "solve"));
    }

    [Fact]
    public void CapturingAfterTheSixthFaceStartsAgainWithF()
    {
        using var h = new Host();
        int[,,] cube = SolverSceneTests.Scramble("B Di");
        int[,,] wrong = SolverSceneTests.Swap(SolverSceneTests.Scramble("B Di"), 0, 2, 2, 5, 2, 0);
        var shows = Host.Shows(h.Run("SolverCameraInput", Capture(wrong) + "show\n" + Capture(cube) + "show; tap next; show"));
        Assert.Null(Host.Line(shows[0], "next"));
        Assert.Equal("face: text \"Face 1/6\"", Host.Line(shows[0], "face"));
        Assert.NotNull(Host.Line(shows[1], "next"));
        SameColours(shows[2], cube);
    }

    [Fact]
    public void PauseAndResumeStopAndStartTheCamera()
    {
        using var h = new Host();
        string face = Picture((r, c) => Rgb(0));
        string output = h.Run("SolverCameraInput", Capture(SolverSceneTests.Scramble("L")) + "camera; tap menu; camera; show; camera " + face + "; tap picture; show; tap button0; camera; show; tap picture; show");
        Assert.Equal(new[] { "camera on", "camera off", "camera on" }, output.Split('\n').Where(l => l.StartsWith("camera")).ToArray());
        var shows = Host.Shows(output);
        // Paused: next is hidden and a tap on the picture captures nothing
        Assert.Null(Host.Line(shows[0], "next"));
        Assert.Equal("face: text \"Face 1/6\"", Host.Line(shows[1], "face"));
        // Resumed: next is back, and a tap captures again
        Assert.NotNull(Host.Line(shows[2], "next"));
        Assert.Equal("face: text \"Face 2/6\"", Host.Line(shows[3], "face"));
    }

    [Fact]
    public void StickerBetweenTwoColoursIsReadAsTheNearer()
    {
        using var h = new Host();
        // Row by row: orange 40 % of the way to red, 60 %; yellow to orange 40 %, 60 %; blue to green 40 %, 60 %;
        // white to yellow 40 %, 60 %; green to blue 40 %. Colours as numbered by the solved cube's faces: b g r o y w.
        int[][] blend = { new[] { 3, 2, 40 }, new[] { 3, 2, 60 }, new[] { 4, 3, 40 }, new[] { 4, 3, 60 }, new[] { 0, 1, 40 }, new[] { 0, 1, 60 }, new[] { 5, 4, 40 }, new[] { 5, 4, 60 }, new[] { 1, 0, 40 } };
        int[] nearer = { 3, 2, 4, 3, 0, 1, 5, 4, 1 };
        string face = Picture((r, c) => {
            int[] m = blend[3 * r + c], p = Rgb(m[0]), q = Rgb(m[1]);
            return p.Select((v, k) => v + (q[k] - v) * m[2] / 100).ToArray();
        }, 0);
        var shows = Host.Shows(h.Run("SolverCameraInput", "camera " + face + "; tap picture; tap menu; tap button1; show"));
        for (int r = 0; r < 3; r++) for (int c = 0; c < 3; c++)
            Assert.Equal(SolverSceneTests.Rgb[nearer[3 * r + c]], Sticker(shows[0], 0, c, 2 - r));
    }

    [Fact]
    public void EachFaceIsReadAsHeldWithItsTopUp()
    {
        using var h = new Host();
        // Each face in its own colour, but the top left sticker in the next face's and the top middle one in the one after
        var sb = new StringBuilder();
        for (int f = 0; f < 6; f++)
            sb.Append("camera " + Picture((r, c) => Rgb(r == 0 && c < 2 ? (f + 1 + c) % 6 : f)) + "; tap picture\n");
        var shows = Host.Shows(h.Run("SolverCameraInput", sb + "tap menu; tap button1; show"));
        // The cubies (named by x from the left, y from the bottom, z from the front) and the material slot of the
        // top left and top middle stickers: F seen from the front, B from behind, L from the left, R from the right,
        // all with U at the top; U from above with B at the top, D from below with F at the top.
        string[][] top = { new[] { "020", "120", "3" }, new[] { "222", "122", "5" }, new[] { "022", "021", "2" },
                           new[] { "220", "221", "4" }, new[] { "000", "100", "6" }, new[] { "022", "122", "0" } };
        for (int f = 0; f < 6; f++)
            for (int c = 0; c < 2; c++)
                Assert.Equal(SolverSceneTests.Rgb[(f + 1 + c) % 6], Host.Line(shows[0], top[f][c]).Split("colors ")[1].Split(' ')[int.Parse(top[f][2])]);
    }
}
