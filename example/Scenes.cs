// The host's scenes: a scene is a static method of Scenes, named as the scripts load it, that
// creates the objects the scene's scripts look up or are handed. Host commands beyond the common
// ones are static methods named Cmd_<command>.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
    const BindingFlags Any = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    public static void Build(string name)
    {
        MethodInfo m = typeof(Scenes).GetMethod(name, Any, Type.EmptyTypes);
        if (m == null || name == "Build") Console.WriteLine("error: no scene " + name);
        else m.Invoke(null, null);
    }

    public static bool Command(string[] args)
    {
        MethodInfo m = typeof(Scenes).GetMethod("Cmd_" + args[0], Any);
        if (m == null) return false;
        m.Invoke(null, new object[] { args });
        return true;
    }

    static GameObject Obj(string name, string tag = null)
    {
        var g = new GameObject(name);
        if (tag != null) g.tag = tag;
        return g;
    }

    /// <summary>Adds the script with its inspector fields set.</summary>
    static T Add<T>(GameObject g, Action<T> set = null) where T : Component
    {
        T c = g.AddComponent<T>();
        if (set != null) set(c);
        return c;
    }

    /// <summary>The 2x2's cubie: faces that no sticker's colour is painted on stay black, as the
    /// game's turns find the logo's cubie by the colours of all its faces.</summary>
    static void Cubie2(Renderer r)
    {
        foreach (Material m in r.Slots(7).materials) m.color = Color.black;
    }

    static GameObject Picture(string name, string texture = null)
    {
        GameObject g = Obj(name);
        Add<GUITexture>(g, t => t.texture = texture == null ? null : Resources.Load<Texture2D>(texture));
        return g;
    }

    static GameObject Text(string name, string text = "")
    {
        GameObject g = Obj(name);
        Add<GUIText>(g, t => t.text = text);
        return g;
    }

    /// <summary>A touch button: a picture tagged "touch" with its script.</summary>
    static GameObject Button<T>(string name, Action<T> set = null) where T : Component
    {
        GameObject g = Picture(name, "Buttons/" + name);
        g.tag = "touch";
        Add(g, set);
        return g;
    }

    static AudioClip Clip(string name, float length = 0) { return new AudioClip { name = name, length = length }; }

    /// <summary>What every scene has: the touch input, the cue player with its clips, and the cameras.</summary>
    static void Common()
    {
        Add<TouchWiiU>(Obj("touch"));
        GameObject source = Obj("sound_as", "sfx");
        Add<AudioSource>(source);
        Add<DestroyIfNotPlaying>(source);
        source.AsPrefab();
        Add<sound>(Obj("sound"), s => {
            s._audio = source.audio;
            foreach (FieldInfo f in typeof(sound).GetFields())
                if (f.FieldType == typeof(AudioClip) && !f.IsStatic) f.SetValue(s, Clip("Sound/" + f.Name.Substring(0, f.Name.Length - 1)));
        });
        Add<Camera>(Obj("Main Camera", "MainCamera"));
        Add<Camera>(Obj("GamePad Camera"), c => c.targetScreenIndex = 1);
    }

    /// <summary>The pause button NAME with Menu, and its menu: menu1 and button0-button2 (button1 where the
    /// scene has one), each button with ButtonMenu, its fields set by set.</summary>
    static GameObject Pause(string name, bool button1, Action<ButtonMenu> set)
    {
        GameObject menu1 = Picture("menu1", "Game/menu");
        GameObject[] buttons = new GameObject[3];
        for (int i = 0; i < 3; i++) {
            if (i == 1 && !button1) continue;
            buttons[i] = Picture("button" + i, "Buttons/menu" + i);
            buttons[i].tag = "touch";
        }
        foreach (GameObject g in new[] { menu1, buttons[0], buttons[1], buttons[2] }) g?.SetActive(false);
        GameObject pause = Button<Menu>(name, m => { m.menu1 = menu1; m.button0 = buttons[0]; m.button1 = buttons[1]; m.button2 = buttons[2]; });
        foreach (GameObject b in buttons) if (b != null) Add<ButtonMenu>(b, m => { m.menu = pause; set(m); });
        return pause;
    }

    /// <summary>A solver's palette farby, a button a colour in its tint, and the solver's texts; returns solving.</summary>
    static GameObject Palette(params Color[] colors)
    {
        GameObject farby = Obj("farby");
        string[] names = { "blue", "green", "red", "orange", "yellow", "white" };
        for (int i = 0; i < 6; i++) {
            GameObject b = Picture(names[i], "Buttons/" + names[i]);
            b.tag = "touch";
            b.guiTexture.color = colors[i];
            b.transform.parent = farby.transform;
        }
        GameObject solving = Text("solving", "Solving...");
        solving.SetActive(false);
        Text("found", "Solution found").guiText.enabled = false;
        Text("turns").guiText.enabled = false;
        return solving;
    }

    static void MenuMusic()
    {
        GameObject music = Obj("music");
        Add<AudioSource>(music, a => { a.clip = Clip("Menu/music"); a.loop = a.playOnAwake = true; });
        music.AsPrefab();
        Add<musicMenu>(Obj("musicMenu"), m => m.musicTmp = music);
    }

    static void Backdrop()
    {
        Add<LoadBg>(Picture("backdrop"));
    }

    static void Intro()
    {
        Add<Init>(Obj("init"));
        Add<Mem>(Obj("mem"));
        Add<global::Intro>(Picture("logo"), i => i.tex = new[] { Resources.Load<Texture2D>("Intro/logo0"), Resources.Load<Texture2D>("Intro/logo1") });
    }

    static void Menu0()
    {
        Common();
        MenuMusic();
        Backdrop();
        GameObject tv = Obj("videoTVTemplate");
        Add<GUITexture>(tv);
        Add<Video>(tv, v => { v.target_screen = Video.TARGET_SCREEN.TV; v.source = Video.SOURCE.VIDEO; v.videoSource = "menu"; });
        tv.AsPrefab();
        Add<LoadVideoTV>(Obj("loadVideoTV"), l => l.videoTV = tv);
        Add<Video>(Picture("Video"), v => { v.firstFrame = 0; v.lastFrame = 59; });
        Button<LoadScene>("game3", b => b.scene = "Menu22");
        Button<LoadScene>("game2", b => b.scene = "Menu21");
        Button<LoadScene>("training", b => b.scene = "Training");
        Button<LoadScene>("solver", b => b.scene = "SolverManualInput");
        Button<LoadScene>("camera", b => b.scene = "SolverCameraInput");
        Button<LoadScene>("more", b => b.scene = "Menu1");
        Button<LoadScene>("options", b => b.scene = "Menu6");
    }

    static void Menu1()
    {
        Common();
        MenuMusic();
        Backdrop();
        Button<LoadScene>("tutorial", b => b.scene = "Teacher");
        Button<LoadScene>("video", b => b.scene = "VideoTeacher");
        Button<LoadScene>("ranking", b => b.scene = "Achievements");
        Button<LoadScene>("back", b => b.scene = "Menu0");
    }

    static void Menu6()
    {
        Common();
        MenuMusic();
        Backdrop();
        Add<Options>(Obj("options"));
        Picture("videoGP");
        Button<OptionsTouch>("button0");
        Button<OptionsTouch>("button1");
        Button<OptionsTouch>("button2");
        Button<LoadScene>("background", b => b.scene = "Background");
        Button<LoadScene>("back", b => b.scene = "Menu0");
    }

    static void Background()
    {
        Common();
        Add<LoadBg>(Picture("bg"));
        for (int i = 0; i < 4; i++) Button<SelectBg>("bg" + i);
        Button<OkBackBg>("ok");
        Button<OkBackBg>("back");
    }
}
