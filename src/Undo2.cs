/*
 * Undoes the last move when this object is clicked or touched, by writing the inverse of that move
 * into Control2.sekvencia and setting the undo flags.
 */
using UnityEngine;

public class Undo2 : MonoBehaviour
{
	void Update()
	{
		if(TouchWiiU.UpAsButton(gameObject.GetInstanceID())) OnMouseUpAsButton();
	}

	void OnMouseUpAsButton()
	{
		// Acts only with a recorded move, no rotation running, no undo or redo pending, and a
		// scrambled cube.
		if(Control2.count > 0 && !Rotate2.tocenie && !Control2.unredo && Control2.zamiesane)
		{
			sound.Play(sound.button); print("undo");
			Control2.unredo = true;
			Control2.undo = true;
			Control2.sekvencia = string.Empty;
			string tah = Control2.tahy[Control2.count-1].ToString();
			// Walks the move backwards and inverts each step, e.g. "rui" becomes "uri".
			for(int i = tah.Length - 1; i >= 0; i--)
			{
				string t = string.Empty;
				if(tah[i] == 'l') t = "k";
				else if(tah[i] == 'k') t = "l";
				else if(tah[i] == 'f') t = "d";
				else if(tah[i] == 'd') t = "f";
				else if(tah[i] == 'h') t = "g";
				else if(tah[i] == 'g') t = "h";
				else if(tah[i] == 'i') t = tah[--i].ToString();
				else t = tah[i] + "i";
				Control2.sekvencia += t;
			}
		}
	}
}
