/*
 * Pulses the object between its original scale and 1.15 times that in 0.2-second linear iTween
 * steps. Each tween's oncomplete calls the other method by name, so Up and Down loop until Stop.
 */
using UnityEngine;

public class Flicker : MonoBehaviour {
	private Vector3 origScale;

	void Awake(){
		origScale = transform.localScale;
	}
	 
	/// <summary>
	/// Resets the scale, then waits 0.5 seconds before the first grow.
	/// </summary>
	void StartUp () {
		transform.localScale = origScale;
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", origScale * 1.15f, "time", 0.2f, "delay", 0.5f, "easetype", "linear",
		                                         "oncomplete","Down"));
	}
	void Up () {
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", origScale * 1.15f, "time", 0.2f, "easetype", "linear",
		                                         "oncomplete","Down"));
	}
	void Down () {
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", origScale, "time", 0.2f, "easetype", "linear",
		                                         "oncomplete","Up"));
	}
	void Stop () {
		iTween.Stop (gameObject);
		if (origScale != transform.localScale) {
			transform.localScale = origScale;
		}
	}
}
