/*
 * Toggles the pause menu from a single button; Menu.on is the shared paused flag that other
 * scripts check. Opening stops sounds and warnings, freezes animations, shows the pause panel and
 * hides the scene's controls; closing is done by ButtonMenu's resume, which re-activates this
 * button.
 */
using UnityEngine;

/// <summary>
/// pause menu
/// </summary>
public class Menu : MonoBehaviour{

    public GameObject menu1, button0, button1, button2;

    public static bool on;

    /// <summary>
    /// Reset each time a scene starts, since the static flag outlives scene loads.
    /// </summary>
    private void Start() {
        on = false;
    }

    void Update() {
        if(TouchWiiU.UpAsButton(gameObject.GetInstanceID())) {
            OnMouseUpAsButton();
        }
    }

    void OnMouseUpAsButton() {
        // Cleanup runs only when opening; the Teacher timer resets only at stage 1.
        if(!on) {
            if(Teacher.stage == 1) {
                Teacher.timer = 0;
            }
            WrongWell.DestroyWrongWell();
            sound.StopAll();
        }
        sound.Play(sound.button);
        on = !on;
        if(on) {
            // Deactivates itself so it cannot be tapped again while paused.
            gameObject.SetActive(false);
            if(Application.loadedLevelName == "SolverManualInput" && iTween.Count() > 0) {
                iTween.Pause();
            } else if(Application.loadedLevelName == "SolverCameraInput") {
                CameraInputScript.wt.Pause();
            }
            menu1.SetActive(true);
            button0.SetActive(true);
            if(button1 != null) {
                button1.SetActive(true);
            }
            button2.SetActive(true);
 
            // Each control is looked up by name and hidden only if it is present and active in
            // this scene; ButtonMenu's undo and controls fields show them again.
            if(GameObject.Find("undo") != null) {
                GameObject.Find("undo").SetActive(false);
            }
            if(GameObject.Find("solve") != null) {
                GameObject.Find("solve").SetActive(false);
            }
            if(GameObject.Find("stop") != null) {
                GameObject.Find("stop").SetActive(false);
            }
            if(GameObject.Find("lll") != null) {
                GameObject.Find("lll").SetActive(false);
            }
            if(GameObject.Find("rrr") != null) {
                GameObject.Find("rrr").SetActive(false);
            }
            if(GameObject.Find("stage0") != null) {
                GameObject.Find("stage0").SetActive(false);
            }
            if(GameObject.Find("next") != null) {
                GameObject.Find("next").SetActive(false);
            }
        }
    }
}
