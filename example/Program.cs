// The host: plays the engine's part. It builds the scene that is being loaded (Scenes*.cs), runs
// frames and takes the user's commands, one a line on standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// The pointer's resting point for tap and drag, which move it away from here and put it back
    /// for the next command.
    /// </summary>
    static readonly Vector3 center = new Vector3(640, 360, 0);

    /// <summary>
    /// Loads the scene named by the first argument, or Intro without one, then runs one command per
    /// input line until standard input ends; a command that throws prints its error and the loop
    /// reads on.
    /// </summary>
    public static void Main(string[] args)
    {
        // With the invariant culture, the numbers that Show prints, such as the volume, come out
        // with a dot on every machine.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The builder is set before the first Load, so that scene can already be built by name
        // from Scenes.
        Engine.build = Scenes.Build;
        Engine.Load(args.Length > 0 ? args[0] : "Intro");
        string line;
        while ((line = Console.ReadLine()) != null) {
            try {
                // Empty entries are dropped, so repeated spaces add no empty arguments, and a
                // blank line becomes an empty array that Command skips.
                Command(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
            } catch (Exception e) {
                // Scenes.Command reaches its Cmd_ methods through reflection, which wraps their
                // exceptions, so the inner exception is printed where there is one.
                Console.WriteLine("error: " + (e.InnerException ?? e).GetType().Name + ": " + (e.InnerException ?? e).Message);
            }
        }
    }

    /// <summary>
    /// An argument that is missing or not a number throws, and Main prints the error.
    /// </summary>
    static float Arg(string[] a, int i) { return float.Parse(a[i], CultureInfo.InvariantCulture); }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++) Engine.Frame();
    }

    static void Command(string[] a)
    {
        // Lines starting with # are comments.
        if (a.Length == 0 || a[0].StartsWith("#")) return;
        switch (a[0]) {
        case "frames": Frames(int.Parse(a[1])); break;
        // The button is down for one frame, then up for two more frames before the object under
        // the pointer is cleared.
        case "tap": {
            if (!Point(a[1])) return;
            Input.button = true;
            Frames(1);
            Input.button = false;
            Frames(2);
            Input.under = null;
            break;
        }
        // The pointer leaves center in five equal steps, one frame each. For example, dx 100 puts
        // x at 660, 680, 700, 720 and 740; the release then gets two frames.
        case "drag": {
            if (!Point(a[1])) return;
            float dx = Arg(a, 2), dy = Arg(a, 3);
            Input.button = true;
            Frames(1);
            for (int i = 1; i <= 5; i++) {
                Input.pointer = center + new Vector3(dx * i / 5, dy * i / 5, 0);
                Frames(1);
            }
            Input.button = false;
            Frames(2);
            Input.under = null;
            break;
        }
        // The button, and the stick if both values are given, count for a single frame; afterwards
        // the stick returns to its earlier value.
        case "pad": {
            WiiUGamePadButton b;
            if (!Enum.TryParse(a[1], true, out b)) { Console.WriteLine("error: no button " + a[1]); return; }
            WiiUGamePad pad = WiiUInput.GetGamePad();
            Vector2 held = pad.leftStick;
            if (a.Length >= 4) pad.leftStick = new Vector2(Arg(a, 2), Arg(a, 3));
            pad.pressed.Add(b);
            Frames(1);
            pad.pressed.Clear();
            pad.leftStick = held;
            break;
        }
        // Unlike pad, the stick keeps this value until it is set again.
        case "stick": WiiUInput.GetGamePad().leftStick = new Vector2(Arg(a, 1), Arg(a, 2)); break;
        case "show": Show(); break;
        default:
            // Any other word is tried as a scene's Cmd_ method.
            if (!Scenes.Command(a)) Console.WriteLine("error: unknown command " + a[0]);
            break;
        }
    }

    /// <summary>Puts the pointer on the active object of that name.</summary>
    static bool Point(string name)
    {
        // If no object has that name, an error is printed and the command does nothing.
        GameObject g = GameObject.Find(name);
        if (!g) {
            Console.WriteLine("error: no active object " + name);
            return false;
        }
        Input.under = g;
        Input.pointer = center;
        return true;
    }

    /// <summary>
    /// Each channel from 0 to 1 is scaled to 0-255 and rounded; ColSolver.red's 196/255 gives 196.
    /// </summary>
    static string Rgb(Color c) { return (int)Math.Round(c.r * 255) + "," + (int)Math.Round(c.g * 255) + "," + (int)Math.Round(c.b * 255); }

    static void Show()
    {
        Console.WriteLine("scene " + Application.loadedLevelName);
        // The loop walks a copy of the scene's list. Inactive objects, and objects with nothing to
        // show, print no line.
        foreach (GameObject g in Engine.scene.ToList()) {
            if (!g.activeInHierarchy) continue;
            var sb = new StringBuilder();
            GUIText text = g.guiText;
            // Newlines are escaped so that each object's output stays on a single line.
            if (text && text.enabled) sb.Append(" text \"" + text.text.Replace("\n", "\\n") + "\"");
            GUITexture tex = g.guiTexture;
            if (tex && tex.enabled && tex.texture) sb.Append(" texture " + tex.texture.name);
            Renderer r = g.renderer;
            if (r && r.enabled && r.materials.Length > 0) sb.Append(" colors " + string.Join(" ", r.materials.Select(m => Rgb(m.color))));
            // A material's texture where it is not the plain sticker's (a logo), after its slot
            for (int i = 0; r && r.enabled && i < r.materials.Length; i++)
                if (r.materials[i].mainTexture && r.materials[i].mainTexture.name != "Game/texture") sb.Append(" texture " + i + " " + r.materials[i].mainTexture.name);
            AudioSource au = g.audio;
            // The volume is shown with at most two decimals, together with the screen whose
            // speaker plays it.
            if (au && au.isPlaying && au.clip) sb.Append(" plays " + au.clip.name + " volume " + au.volume.ToString("0.##") + (au.onGamePad ? " GamePad" : " TV"));
            if (sb.Length > 0) Console.WriteLine(g.name + ":" + sb);
        }
    }
}
