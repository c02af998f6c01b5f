/*
 * Asks yes or no before leaving for a new scramble while a solve is in progress. An instance with
 * show set checks the scrambled flag of the current screen (zamiesaneR2 in Menu21, zamiesane in
 * Menu22) and either opens the prompt or loads scene at once with new colours; an instance with
 * show cleared just closes the prompt.
 */
using UnityEngine;

/// <summary>
/// show yes and no option when solved cube new scrambling
/// </summary>
public class ShowYes_No : MonoBehaviour{

    public bool show;
    public string scene;
    public GameObject yes_no;
    public GameObject button0, button1;

    void Update() {
        if(TouchWiiU.UpAsButton(gameObject.GetInstanceID())) {
            OnMouseUpAsButton();
        }
    }

    void OnMouseUpAsButton() {
        sound.Play(sound.button);
        if(show) {
            if(Application.loadedLevelName == "Menu21") { // 2x2
                if(PlayerPrefs.GetInt("zamiesaneR2", 0) == 1) {
                    Btns();
                } else {
                    CreateCube2.loadNewColors = true;
                    Application.LoadLevel(scene);
                }
            } else if(Application.loadedLevelName == "Menu22") { // 3x3
                if(PlayerPrefs.GetInt("zamiesane", 0) == 1) {
                    Btns();
                } else {
                    CreateCube.loadNewColors = true;
                    Application.LoadLevel(scene);
                }
            }
        } else {
            Btns();
        }
    }

    /// <summary>
    /// Hides the two buttons while the prompt shows, and the reverse, as show decides.
    /// </summary>
    private void Btns() {
        button0.SetActive(!show);
        button1.SetActive(!show);
        yes_no.SetActive(show);
    }
}
