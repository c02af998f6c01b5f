/*
 * Previews a background without committing it; OkBackBg later keeps or drops bgtemp.
 */
using UnityEngine;

/// <summary>
/// select background for game
/// </summary>
public class SelectBg : MonoBehaviour{

    void Update() {
        if(TouchWiiU.UpAsButton(gameObject.GetInstanceID())) {
            OnMouseUpAsButton();
        }
    }

    void OnMouseUpAsButton() {
        sound.Play(sound.button);
        // The third character of the name is the id, so "bg3" gives 3; it must be a digit or
        // int.Parse throws.
        Options.bgtemp = int.Parse(gameObject.transform.name.Substring(2, 1));
        GameObject.Find("bg").guiTexture.texture = Resources.Load("Game/background-wiiu" + Options.bgtemp) as Texture2D;
    }
}
