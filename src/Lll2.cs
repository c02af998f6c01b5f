/*
 * Steps the shown solution back by one turn when this object is tapped, unless it is at turn 1 or
 * a change is in progress.
 */
using UnityEngine;

public class Lll2 : MonoBehaviour {

    public GameObject turns;
	
	void Update() {
        if (TouchWiiU.UpAsButton(gameObject.GetInstanceID())) {
            OnMouseUpAsButton();
        }
	}
	void OnMouseUpAsButton(){
		if (SolveBtn.turn > 1 &&SolveBtn.zmena == 0 && SolveBtn.zmena2 == 0) {
            sound.Play(sound.button);
			SolveBtn.zmena2=1;
			SolveBtn.turn--;
            turns.guiText.text = "Turn " + SolveBtn.turn + "/" + SolveBtn.turns;
			RotateSolver.type=SolveBtn.sekvencia[SolveBtn.turn-1];
		}
	}
}
