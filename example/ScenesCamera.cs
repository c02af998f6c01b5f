// The camera input of the cube's colours: the camera's picture (a tap captures the face in view),
// the face to show next, the next button and the pause menu.
using System;
using UnityEngine;

public static partial class Scenes
{
    static void SolverCameraInput()
    {
        Common();
        Backdrop();
        GameObject next = Picture("next", "Buttons/next");
        next.tag = "touch";
        next.SetActive(false);
        GameObject face = Text("face", "Face 1/6");
        GameObject picture = Picture("picture");
        picture.tag = "touch";
        Add<CameraInputScript>(picture, c => { c.next = next; c.text = face; });
        // next marks the camera input for ButtonMenu: button1 changes the method to the manual input of the captured colours.
        Pause("menu", true, m => m.next = next);
    }

    /// <summary>camera FILE: puts the PPM picture FILE (P6 or P3) in front of the camera; camera
    /// alone prints whether the camera is on.</summary>
    static void Cmd_camera(string[] args)
    {
        if (args.Length > 1) WebCamTexture.Show(args[1]);
        else Console.WriteLine(CameraInputScript.wt != null && CameraInputScript.wt.isPlaying ? "camera on" : "camera off");
    }
}
