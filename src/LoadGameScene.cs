using UnityEngine;

/// <summary>
/// load levels for solving cube, load colors from saved file or create new colors
/// </summary>
public class LoadGameScene : MonoBehaviour{

    public string scene;

    void Update() {
        if(TouchWiiU.UpAsButton(gameObject.GetInstanceID())) {
            OnMouseUpAsButton();
        }
    }

    void OnMouseUpAsButton() {
        sound.Play(sound.button);
        // The button name chooses between a new scramble (button0) and the saved cube; Game2 uses
        // the CreateCube2 flags and every other scene uses CreateCube.
        if(scene.Equals("Game2")) {
            if(transform.name.Equals("button0")) { // sandbox
                CreateCube2.loadNewColors = true;
            } else { // training ground
                CreateCube2.loadNewColors = false;
            }
        } else if(transform.name.Equals("button0")) { // sandbox
            CreateCube.loadNewColors = true;
        } else { // training ground
            CreateCube.loadNewColors = false;
        }
        // The flag must be set before loading so the new scene reads it when it starts.
        Application.LoadLevel(scene);
    }
}
