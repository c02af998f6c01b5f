/*
 * Tracks one pointer press across GUI textures tagged touch and 3D colliders, and publishes its
 * state in static fields that buttons poll with their own instance id. LateUpdate keeps in gor the
 * object where the press began and in gor2 the one under the pointer now, raising down, press,
 * drag, enter, exit, up and upAsButton. Because LateUpdate runs after Update, a button's Update
 * sees the flags set in the previous frame. The one-shot query methods clear their flag when they
 * return true, so only the first caller gets each event.
 */
using UnityEngine;

/// <summary>
/// support for touch in all space
/// </summary>
public class TouchWiiU : MonoBehaviour{
    /// <summary>
    /// -1 means no object; gorx uses -2 for nothing under the pointer.
    /// </summary>
    public static int gor, gor2;
    public static bool down, press, up, upAsButton, drag, enter, exit;

    /// <summary>
    /// fclick marks the first frame of a press; cont marks a press that began on nothing, which is
    /// then ignored until release.
    /// </summary>
    private bool fclick, cont;
    private GUITexture[] guiTextures;

    private void Start() {
        fclick = true;
        cont = false;
        gor = gor2 = -1;
        exit = enter = drag = upAsButton = up = press = down = false;
    }

    private void LateUpdate() {
        if(Input.GetMouseButton(0)) {
            int gorx = -2;
            // Tagged GUI textures are tested first; the raycast from the main camera is tried only
            // when none is hit.
            guiTextures = FindObjectsOfType(typeof(GUITexture)) as GUITexture[];
            for(int i = 0; i < guiTextures.Length; i++) {
                if(guiTextures[i].tag == "touch" && guiTextures[i].HitTest(Input.mousePosition)) {
                    gorx = guiTextures[i].gameObject.GetInstanceID();
                    break;
                }
            }
            RaycastHit hit;
            if(gorx == -2 && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
                gorx = hit.transform.gameObject.GetInstanceID();
            }
            if(gorx == -2 && fclick) {
                cont = true;
            }
            fclick = false;
            if(!cont) {
                if(gorx != -2) {    // mousePress
                    // gor is set once per press and stays until release, so every query refers to
                    // the object first pressed.
                    if(gor == -1) {    // first press
                        gor = gor2 = gorx;
                        drag = press = down = true;
                    } else if(gor != gorx) {     // press on 2nd object
                        if(gor2 != gorx) {     // press on new object
                            if(gor == gor2) {
                                exit = true;
                            }
                            gor2 = gorx;
                        } else {
                            exit = false;
                        }
                        press = down = false;
                    } else {    // mousePress on the same object
                        if(gor2 != gorx) {     // mousePress on new object
                            gor2 = gorx;
                            enter = true;
                        } else {
                            enter = false;
                        }
                        down = false;
                    }
                } else {     // mousePress == -2
                    if(gor2 != -1) {
                        if(gor == gor2) {
                            exit = true;
                        }
                        gor2 = -1;
                    } else {
                        exit = false;
                    }
                    press = down = false;
                }
            }
        } else {  // notmousePress
            // On release after a tracked press, up is raised, and upAsButton only if the pointer
            // is still over the pressed object; the next frame without a press clears both and
            // resets gor and gor2.
            if(drag) {
                drag = false;
                up = true;
                if(gor == gor2) {
                    upAsButton = true;
                }
            } else {
                up = upAsButton = false;
                gor = gor2 = -1;
            }
            exit = enter = down = press = false;
            fclick = true;
            cont = false;
        }
    }
    public static bool Down(int gos) { // press
        if(gos == gor && down) {
            down = false;
            return true;
        }
        return false;
    }
    public static bool Press(int gos) { // is pressed
        if(gos == gor) {
            return press;
        }
        return false;
    }
    public static bool Up(int gos) { // was down, is not
        if(gos == gor && up) {
            up = false;
            return true;
        }
        return false;
    }
    public static bool UpAsButton(int gos) {
        if(gos == gor && upAsButton) {
            upAsButton = false;
            return true;
        }
        return false;
    }
    public static bool Drag(int gos) { // is press and move
        if(gos == gor) {
            return drag;
        }
        return false;
    }
    public static bool Enter(int gos) { // enter to object
	if(gos == gor && enter) {
            enter = false;
            return true;
        }
        return false;
    }
    public static bool Exit(int gos) { // exit from object
        if(gos == gor && exit) {
            exit = false;
            return true;
        }
        return false;
    }
}
