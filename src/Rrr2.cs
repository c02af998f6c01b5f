using UnityEngine;

public class Rrr2 : MonoBehaviour 
{

	//Text showing the turn counter
	public GameObject turns;
	
	// Update is called once per frame
	void Update () 
	{
	if (TouchWiiU.UpAsButton(gameObject.GetInstanceID()))
				OnMouseUpAsButton();
	}
	
	//Press on Cube
	void OnMouseUpAsButton()
	{
		// A tap counts only while turns remain and both zmena flags are 0; setting zmena to 1
		// blocks further taps until it is cleared again.
		if(SolveBtn.turn < SolveBtn.turns)
			if(SolveBtn.zmena == 0)
				if(SolveBtn.zmena2 == 0)
				{
					sound.Play(sound.button);
					SolveBtn.zmena = 1;
					// turn is incremented before indexing, so the move just shown as "Turn n/m" is
					// sekvencia[n-1].
					SolveBtn.turn++;
					turns.guiText.text = "Turn "+SolveBtn.turn+"/"+SolveBtn.turns;
					RotateSolver.type = SolveBtn.sekvencia[SolveBtn.turn-1];
				}
	}
}
