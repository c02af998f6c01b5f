// The game's scenes: the 3x3 cube (Game3, and Training under its own name), the 2x2 cube (Game2)
// and their start screens (Menu22, Menu21).
using UnityEngine;

public static partial class Scenes
{
    static void Game3() { Cube(false); }

    static void Training() { Cube(false, true); }

    static void Game2() { Cube(true); }

    static void Menu22() { StartScreen("Game3"); }

    static void Menu21() { StartScreen("Game2"); }

    /// <summary>A cube scene: the cube prefab, the clock, the move count, the frame, the view handle, the music, the result banner, the pause menu and undo.</summary>
    static void Cube(bool two, bool training = false)
    {
        Common();
        Backdrop();
        GameObject cameras = Obj("cameras");
        GameObject.Find("Main Camera").transform.parent = GameObject.Find("GamePad Camera").transform.parent = cameras.transform;
        GameObject frame = Obj("ram");
        Add<Renderer>(frame, r => r.Slots(1));
        frame.SetActive(false);
        // Control's Awake tells training apart; CreateCube's Awake reads that, so Control comes first.
        GameObject game = Obj("game");
        if (two) { Add<Control2>(game, c => c.ram = frame); Add<Rotate2>(game); }
        else { Add<Control>(game, c => c.ram = frame); Add<Rotate>(game); }
        Text("count");
        if (two) Add<Time2>(Text("time"));
        else Add<Time3>(Text("time"));
        GameObject cube = Obj("cube");
        Add<Renderer>(cube, r => { if (two) Cubie2(r); else r.Slots(7); });
        cube.AsPrefab();
        if (two) Add<CreateCube2>(Obj("createCube"), c => c.cube = cube);
        else Add<CreateCube>(Obj("createCube"), c => c.cube = cube);
        Add<BoxCollider>(Obj("control"));
        GameObject music = Obj("music");
        Add<AudioSource>(music, a => { a.clip = Clip("Game/music"); a.loop = a.playOnAwake = true; });
        music.AsPrefab();
        Add<musicGame>(Obj("musicGame"), m => m.musicTmp = music);
        Picture("congratulations", "Game/congratulations").transform.localScale = Vector3.zero;
        GameObject undo = two ? Button<Undo2>("undo") : Button<Undo3>("undo");
        // Training has no button1: its cube is not solved in the solver.
        Pause("pause", !training, m => m.undo = undo);
    }

    /// <summary>A start screen: the saved game's moves and time, the panel shown when there is none,
    /// new game (asking first when a scrambled cube is saved) and continue. The question's yes is
    /// named button0 too, since LoadGameScene makes a new cube for that name.</summary>
    static void StartScreen(string scene)
    {
        Common();
        MenuMusic();
        Backdrop();
        Add<MovesTime>(Text("movesTime"));
        Picture("panel", "Menu/panel");
        GameObject yesNo = Picture("yes_no", "Menu/yes_no");
        GameObject b0 = Button<ShowYes_No>("button0", s => { s.show = true; s.scene = scene; s.yes_no = yesNo; });
        GameObject b1 = Button<LoadGameScene>("button1", l => l.scene = scene);
        b0.GetComponent<ShowYes_No>().button0 = b0;
        b0.GetComponent<ShowYes_No>().button1 = b1;
        GameObject yes = Picture("button0", "Buttons/yes");
        yes.tag = "touch";
        Add<LoadGameScene>(yes, l => l.scene = scene);
        GameObject no = Picture("button1", "Buttons/no");
        no.tag = "touch";
        Add<ShowYes_No>(no, s => { s.show = false; s.yes_no = yesNo; s.button0 = b0; s.button1 = b1; });
        yes.transform.parent = no.transform.parent = yesNo.transform;
        yesNo.SetActive(false);
    }
}
