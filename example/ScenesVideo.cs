// The host's video tutorial scene and its `slider` command.
using System;
using System.Globalization;
using UnityEngine;

public static partial class Scenes
{
    static void VideoTeacher()
    {
        Common();
        // The menu's video leaves the TV to the tutorial.
        Add<DestroyVideoTv>(Obj("destroyVideoTV"));
        GameObject gp = Picture("GP"), tv = Picture("TV");
        Add<VideoTeacherThumb>(Obj("slider"), s => s.skin = new GUISkin());
        // The stage's title takes the place of the choice; the time played and the length come with
        // their shadows, the length's bar with the player's buttons.
        GameObject chosestage = Picture("chosestage", "Video/chosestage"), chosedstage = Text("chosedstage");
        GameObject time0 = Text("time0"), time1 = Text("time1");
        Text("time0shadow").transform.parent = time0.transform;
        foreach (string b in new[] { "Bplay", "Bpause", "Bstop", "Bfw", "Bbw" })
            Button<VideoTeacherBtn>(b).transform.parent = time1.transform;
        Text("time1shadow").transform.parent = time1.transform;
        chosedstage.SetActive(false);
        time0.SetActive(false);
        time1.SetActive(false);
        Add<global::VideoTeacher>(Obj("videoTeacher"), v => { v.GP = gp.guiTexture; v.TV = tv.guiTexture; v.time0 = time0; v.time1 = time1; });
        for (int i = 1; i <= 6; i++)
            Button<VideoTeacherBtn>("stage" + i, b => {
                b.chosestage = chosestage; b.chosedstage = chosedstage; b.time0 = time0; b.time1 = time1;
                b.GP = gp.guiTexture; b.TV = tv.guiTexture;
            });
        Button<VideoTeacherBtn>("back");
    }

    /// <summary>slider VALUE: drags the slider's thumb to VALUE (0 to 1) as a user would: down on the thumb,
    /// move, up. slider alone prints where the thumb is.</summary>
    static void Cmd_slider(string[] args)
    {
        Rect r = GUI.slider;
        if (args.Length < 2) {
            Console.WriteLine("slider " + GUI.sliderValue.ToString("0.###", CultureInfo.InvariantCulture));
            return;
        }
        float to = float.Parse(args[1], CultureInfo.InvariantCulture);
        float[] at = { GUI.sliderValue, to, to };
        EventType[] types = { EventType.MouseDown, EventType.MouseDrag, EventType.MouseUp };
        for (int i = 0; i < 3; i++) {
            Event.current.type = types[i];
            Event.current.mousePosition = new Vector2(r.x + r.width * at[i], r.y + r.height / 2);
            Engine.Frame();
        }
    }
}
