/*
 * Undoes the last scramble move by writing its inverse into Control.sekvencia, only when there is
 * a move, no turn is running, no undo or redo is pending and the cube is scrambled.
 */
using UnityEngine;

/// <summary>
/// undo scrambling
/// </summary>
public class Undo3 : MonoBehaviour{

    private void Update() {
        if(TouchWiiU.UpAsButton(gameObject.GetInstanceID())) {
            OnMouseUpAsButton();
        }
    }
    private void OnMouseUpAsButton() {
	    if(Control.count > 0 && !Rotate.tocenie && !Control.unredo && Control.zamiesane) {
            sound.Play(sound.button);
            print("undo");
            Control.unredo = Control.undo = true;
            Control.sekvencia = "";
            // The move is read backwards and each step inverted: l and k, f and d, h and g swap, a
            // letter followed by i loses the i, and any other letter gains one; so "Rl" becomes
            // "kRi".
            string tah = Control.tahy[Control.count - 1].ToString();
            for(int i = tah.Length - 1; i >= 0; i--) {
                string tahe = "";
                if(tah[i] == 'l') {
                    tahe = "k";
                } else if(tah[i] == 'k') {
                    tahe = "l";
                } else if(tah[i] == 'f') {
                    tahe = "d";
                } else if(tah[i] == 'd') {
                    tahe = "f";
                } else if(tah[i] == 'h') {
                    tahe = "g";
                } else if(tah[i] == 'g') {
                    tahe = "h";
                } else if(tah[i] == 'i') {
                    i--;
                    tahe = tah[i].ToString();
                } else {
                    tahe = tah[i] + "i";
                }
                Control.sekvencia = Control.sekvencia + tahe;
            }
        }
    }
}
