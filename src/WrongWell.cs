/*
 * Scales the object up with an overshooting ease, then destroys it when the tween ends; a static
 * helper removes the named clones early.
 */
using UnityEngine;

public class WrongWell : MonoBehaviour {
	void Start() {
		if (this.gameObject.transform.name == "wrongmove(Clone)") {
			iTween.ScaleTo(gameObject, iTween.Hash(new object[] {
				"scale", new Vector3(0.8f, 0.25f, 1.0f),
				"time", 1.1f,
				"easetype", "easeOutBack",
				"oncomplete", "WrongWellEnd"
			}));
		} else {
			iTween.ScaleTo(gameObject, iTween.Hash(new object[] {
				"scale", new Vector3(0.8f, 0.25f, 1.0f),
				"time", 1.5f,
				"easetype", "easeOutBack",
				"oncomplete", "WrongWellEnd"
			}));
		}
	}

	/// <summary>
	/// iTween calls this through its oncomplete string, so renaming it leaves the object alive.
	/// </summary>
	void WrongWellEnd() {
		Destroy(this.gameObject);
	}

	public static void DestroyWrongWell() {
		// Find returns one match, so each call removes at most one of each clone.
		if (GameObject.Find("wrongmove(Clone)") != null) {
			Destroy(GameObject.Find("wrongmove(Clone)"));
		}

		if (GameObject.Find("welldone(Clone)") != null) {
			Destroy(GameObject.Find("welldone(Clone)"));
		}

	}
}
