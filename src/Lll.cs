/*
 * Steps SolveBtn.turn back by one on a tap or click, updating the turn text and RotateSolver.type.
 */
using UnityEngine;

public class Lll : MonoBehaviour {
	public GameObject turns;
	
	void Update () {
        if (TouchWiiU.UpAsButton(this.gameObject.GetInstanceID())) { OnMouseUpAsButton(); }
	}
	void OnMouseUpAsButton() {
			if(SolveBtn.turn > 1 && SolveBtn.zmena == 0 && SolveBtn.zmena2 == 0)
			{
				sound.Play(sound.button);
				SolveBtn.zmena2 = 1;
				
				SolveBtn.turn --;
				turns.guiText.text = "Turn "  + SolveBtn.turn + "/" + SolveBtn.turns;
				
				// E.g. turn 3 becomes 2, and type becomes sekvencia[1].
				RotateSolver.type = SolveBtn.sekvencia[SolveBtn.turn - 1];
			}
	}
}
