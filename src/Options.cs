using UnityEngine;

/// <summary>
/// Options of game
/// </summary>
public class Options : MonoBehaviour{

    /// <summary>
    /// flag for invert X axis of left and right Wii remote
    /// </summary>
    public static bool invx;
    /// <summary>
    /// flag for invert Y axis of left and right Wii remote
    /// </summary>
    public static bool invy;
    /// <summary>
    /// flag for use sound on Gamepad and TV
    /// </summary>
    public static bool music;
    /// <summary>
    /// id of background
    /// </summary>
    public static int bg;
    /// <summary>
    /// temp id of background, if you select new background and dont press ok
    /// </summary>
    public static int bgtemp;

    /// <summary>
    /// Starts from the committed background, so a preview from an earlier visit is discarded.
    /// </summary>
    private void Start() {
        ChangeBG();
        bgtemp = bg;
    }

    /// <summary>
    /// change image for Gamepad options souce
    /// </summary>
    public static void ChangeBG() {
        // Each of the eight on/off combinations of the three options has its own GamePad image;
        // all eight are covered, so id is never left empty.
        string id = string.Empty;
        if(invx == false && invy == false && music == false) {
            id = "131";
        } else if(invx == true && invy == true && music == true) {
            id = "138";
        } else if(invx == true && invy == false && music == false) {
            id = "132";
        } else if(invx == true && invy == true && music == false) {
            id = "134";
        } else if(invx == false && invy == true && music == false) {
            id = "133";
        } else if(invx == false && invy == true && music == true) {
            id = "137";
        } else if(invx == false && invy == false && music == true) {
            id = "135";
        } else if(invx == true && invy == false && music == true) {
            id = "136";
        }
        GameObject.Find("videoGP").guiTexture.texture = (Texture2D)Resources.Load("Menu/frames/menu-down/" + id);
    }
}
