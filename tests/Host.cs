using System.Diagnostics;

/// <summary>Runs the example host as a user would: a scene, commands on standard input, its output back.</summary>
public sealed class Host : IDisposable
{
    public readonly string Save = Path.Combine(Path.GetTempPath(), "cube-test-" + Guid.NewGuid().ToString("N") + ".dat");
    public readonly Dictionary<string, string> Env = new Dictionary<string, string>();

    public string Run(string scene, string commands)
    {
        var psi = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "example.dll") + "\" " + scene) {
            RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
        };
        psi.Environment["CUBE_SAVE"] = Save;
        foreach (var kv in Env) psi.Environment[kv.Key] = kv.Value;
        using var p = Process.Start(psi);
        var output = p.StandardOutput.ReadToEndAsync();
        p.StandardInput.Write(commands.Replace("; ", "\n").Replace(";", "\n") + "\n");
        p.StandardInput.Close();
        Assert.True(p.WaitForExit(120000), "the host did not end");
        return output.Result;
    }

    /// <summary>The blocks of `show` in an output, each a list of its lines.</summary>
    public static List<string[]> Shows(string output)
    {
        var shows = new List<string[]>();
        string[] lines = output.Split('\n');
        for (int i = 0; i < lines.Length; i++) {
            if (!lines[i].StartsWith("scene ")) continue;
            int j = i + 1;
            while (j < lines.Length && lines[j].Contains(": ") && !lines[j].StartsWith("scene ")) j++;
            shows.Add(lines[i..j]);
        }
        return shows;
    }

    /// <summary>The line of the object in a `show` block, or null.</summary>
    public static string Line(string[] show, string name) { return show.FirstOrDefault(l => l.StartsWith(name + ": ")); }

    /// <summary>The saved prefs: key to value.</summary>
    public Dictionary<string, string> Prefs()
    {
        var d = new Dictionary<string, string>();
        if (!File.Exists(Save)) return d;
        foreach (string line in File.ReadAllLines(Save)) {
            string[] p = line.Split('\t');
            if (p.Length == 3) d[Uri.UnescapeDataString(p[1])] = Uri.UnescapeDataString(p[2]);
        }
        return d;
    }

    public void Dispose() { File.Delete(Save); }
}
