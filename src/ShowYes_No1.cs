/*
 * Same prompt for the manual-input solver: an instance with show set opens it only when zamiesane
 * is 1, and one with show cleared closes it.
 */
using UnityEngine;

/// <summary>
/// show yes and no option when cube is scrambled in scene SolverManualInput
/// </summary>
public class ShowYes_No1 : MonoBehaviour{

    public bool show;
    public GameObject yes_no, yes, no;
    public GameObject button0, button1;

    void Update() {
        if(TouchWiiU.UpAsButton(gameObject.GetInstanceID())) {
            OnMouseUpAsButton();
        }
    }

    void OnMouseUpAsButton() {
        sound.Play(sound.button);
        if(show) {
            if(PlayerPrefs.GetInt("zamiesane", 0) == 1) {
                Btns();
            }
        } else {
            Btns();
            // Only the yes object goes on to request new colours, clear the scrambled flag and set
            // SolveBtn.solve to 1.
            if(gameObject == yes) {
                CreateCube.loadNewColors = true;
                PlayerPrefs.SetInt("zamiesane", 0);
                SolveBtn.solve = 1;
            }
        }
    }

    private void Btns() {
        button0.SetActive(!show);
        button1.SetActive(!show);
        yes_no.SetActive(show);
        yes.SetActive(show);
        no.SetActive(show);
    }
}
