/*
 * Loads the scene named in scene when this object is tapped or clicked, after logging the name and
 * playing the button sound.
 */
using UnityEngine;

/// <summary>
/// load level
/// </summary>
public class LoadScene : MonoBehaviour{

    public string scene;

    void Update() {
        if (TouchWiiU.UpAsButton(gameObject.GetInstanceID())) {
            OnMouseUpAsButton();
        }
    }

    void OnMouseUpAsButton() {
        print("Load " + scene);
        sound.Play(sound.button);
        Application.LoadLevel(scene);
    }
}
