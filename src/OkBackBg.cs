/*
 * ok commits the background picked by SelectBg, copying bgtemp into bg, storing it under
 * "background" and saving; back drops the choice by resetting bgtemp; both return to Menu6.
 */
using UnityEngine;

/// <summary>
/// ok and cancel button for select background
/// </summary>
public class OkBackBg : MonoBehaviour{

    void Update() {
        if(TouchWiiU.UpAsButton(gameObject.GetInstanceID())) {
            OnMouseUpAsButton();
        }
    }

    void OnMouseUpAsButton() {
        sound.Play(sound.button);
        if(transform.name.Equals("ok")) { // ok
            Options.bg = Options.bgtemp;
            PlayerPrefs.SetInt("background", Options.bg);
            SaveWiiU.Save();
        } else if(transform.name.Equals("back")) { // cancel
            Options.bgtemp = Options.bg;
        }
        Application.LoadLevel("Menu6");
    }
}
