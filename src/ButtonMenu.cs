/*
 * Handles the three pause-menu buttons, choosing the action from this object's own name: button0
 * resumes, button1 starts a new cube, changes the method or resets an unsolvable input, and
 * button2 leaves to Menu0. Taps arrive through TouchWiiU.UpAsButton polled in Update as well as
 * through Unity's mouse event. The scene is told apart by whether undo or next is assigned and by
 * the loaded level name. Resuming undoes what Menu did on opening: it clears Menu.on, shows the
 * menu button and controls again, and hides the pause panel.
 */
using UnityEngine;

/// <summary>
/// functions of menu's buttons (pause menu, solver)
/// </summary>
public class ButtonMenu : MonoBehaviour{

    /// <summary>
    /// undo is assigned only where button1 should save and start a new cube; next marks the scene
    /// where button1 changes the method instead.
    /// </summary>
    public GameObject undo, menu, next;
    /// <summary>
    /// The solver's controls that Menu hides by name (solve, lll, rrr); resume and the new input
    /// show them again.
    /// </summary>
    public GameObject[] controls = new GameObject[0];

    void Update() {
        // UpAsButton consumes the release, so the action runs once per tap.
        if(TouchWiiU.UpAsButton(gameObject.GetInstanceID())) {
            OnMouseUpAsButton();
        }
    }

    void OnMouseUpAsButton() {
        sound.Play(sound.button);
        if(transform.name.Equals("button0")) { // resume
            Menu.on = false;
            menu.SetActive(true);
            if(undo != null) {
                undo.SetActive(true);
            }
            foreach(GameObject g in controls) g.SetActive(true);

            // GameObject.Find only returns active objects, so these lookups work only while the
            // pause panel is still shown; button1 is checked first because not every scene has it.
            GameObject.Find("menu1").SetActive(false);
            GameObject.Find("button0").SetActive(false);
            if(GameObject.Find("button1") != null) {
                GameObject.Find("button1").SetActive(false);
            }
            GameObject.Find("button2").SetActive(false);
            // Reverses the pause from Menu: tweens are resumed in the manual-input solver and wt
            // is played in the camera-input one; next reappears only when ColSolver.correctCube is
            // set.
            if(Application.loadedLevelName == "SolverManualInput") {
                iTween.Resume();
            } else if(Application.loadedLevelName == "SolverCameraInput") {
                if(ColSolver.correctCube)
                    next.SetActive(true);
                CameraInputScript.wt.Play();
            }
        } else if(transform.name.Equals("button1")) { // new cube or change method
            // Saves before LoadLevel and stops tweens so none keep running into the new scene.
            if(undo != null) { // new cube
                SaveWiiU.Save();
                print("iTween.Count: " + iTween.Count());
                iTween.Stop();
                if(Application.loadedLevelName == "Game3") {
                    CreateCubeSolverMI.typ = 1;
                    Application.LoadLevel("SolverManualInput");
                } else {
                    CreateCubeSolverMI2.typ = 1;
                    Application.LoadLevel("SolverManualInput2");
                }
            } else if(next != null) { // change method
                CreateCubeSolverMI.typ = 2;
                Application.LoadLevel("SolverManualInput");
            } else if(Application.loadedLevelName == "SolverManualInput") { // cube can't be solved
                ColSolver.loadNewColors();
                ColSolver.loadColors();
                Menu.on = false;
                menu.SetActive(true);
                // Controls are re-activated before the Find of solve below, since Find cannot see
                // an inactive object.
                foreach(GameObject g in controls) g.SetActive(true);
                // The solve button hid its texture when the solving started.
                GameObject.Find("solve").guiTexture.enabled = true;
                GameObject.Find("menu1").SetActive(false);
                GameObject.Find("button0").SetActive(false);
                GameObject.Find("button1").SetActive(false);
                GameObject.Find("button2").SetActive(false);
                // The solver shows found and turns by their text, finding them by name: the objects stay.
                if(GameObject.Find("found") != null) {
                    GameObject.Find("found").guiText.enabled = false;
                }
                if(GameObject.Find("solving") != null) {
                    GameObject.Find("solving").SetActive(false);
                }
                if(GameObject.Find("turns") != null) {
                    GameObject.Find("turns").guiText.enabled = false;
                }
                SolveBtn.turn = 1;
                // Re-activates every hidden child of farby so each colour can be picked again.
                for(int i = 0; i < GameObject.Find("farby").transform.childCount; i++) {
                    if(!GameObject.Find("farby").transform.GetChild(i).gameObject.activeSelf) {
                        GameObject.Find("farby").transform.GetChild(i).gameObject.SetActive(true);
                    }
                }

                CreateCubeSolverMI.typ = 0;
                SolveBtn.id = 0;
                // No moves until the next solve: rrr steps while turn is below turns.
                SolveBtn.turns = 0;
                SolveBtn.zmena = SolveBtn.zmena2 = 0;
                RotateSolver.back = false;
                RotateSolver.tocenie = false;
                // If a face turn was in progress, the first letter of tempType picks the pivot
                // holding its pieces; its rotation is zeroed and its children detached so they are
                // no longer carried by it. An unknown letter gets a new empty object so the calls
                // below still have a target.
                if(RotateSolver.tempType.Length > 0) {
                    GameObject point;
                    switch(RotateSolver.tempType[0]) {
                        case 'F':
                            point = GameObject.Find("spinPointZ0");
                            break;
                        case 'B':
                            point = GameObject.Find("spinPointZ2");
                            break;
                        case 'L':
                            point = GameObject.Find("spinPointX0");
                            break;
                        case 'R':
                            point = GameObject.Find("spinPointX2");
                            break;
                        case 'D':
                            point = GameObject.Find("spinPointY0");
                            break;
                        case 'U':
                            point = GameObject.Find("spinPointY2");
                            break;
                        default:
                            point = new GameObject();
                            break;
                    }
                    print("iTween.Count: " + iTween.Count());
                    iTween.Stop();
                    point.transform.eulerAngles = Vector3.zero;
                    point.transform.DetachChildren();
                }

                // Clearing both turn names marks no turn in progress before the cube check runs
                // again.
                RotateSolver.type = RotateSolver.tempType = "";
                ColSolver.TestNaKorektnuKocku();
            }
        } else if(transform.name.Equals("button2")) { // exit to menu
            // Progress is saved only where undo exists and not in training.
            if(undo != null && !Init.training) {
                SaveWiiU.Save();
            }
            print("iTween.Count: " + iTween.Count());
            iTween.Stop();
            Application.LoadLevel("Menu0");
        }
    }
}
