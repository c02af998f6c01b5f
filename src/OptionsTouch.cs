using UnityEngine;

/// <summary>
/// buttons for turn on/off invert X and Y axis and turn on/off music are using Gamepad touch screen
/// </summary>
public class OptionsTouch : MonoBehaviour{

    /// <summary>
    /// flag for save options
    /// </summary>
    public static bool zmena = false;

    void Update() {
        if(TouchWiiU.UpAsButton(gameObject.GetInstanceID())) {
            OnMouseUpAsButton();
        }
    }

    /// <summary>
    /// Each toggle is written to PlayerPrefs at once, but the save to storage waits until the
    /// options scene is left.
    /// </summary>
    void OnMouseUpAsButton() {
        if(transform.name.Equals("button0")) { // invert X axis
            sound.Play(sound.button);
            Options.invx = !Options.invx;
            if(Options.invx) {
                PlayerPrefs.SetInt("invx", 1);
            } else {
                PlayerPrefs.SetInt("invx", 0);
            }
            zmena = true;
        } else if(transform.name.Equals("button1")) { // invert Y axis
            sound.Play(sound.button);
            Options.invy = !Options.invy;
            if(Options.invy) {
                PlayerPrefs.SetInt("invy", 1);
            } else {
                PlayerPrefs.SetInt("invy", 0);
            }
            zmena = true;
        } else if(transform.name.Equals("button2")) { // button for tun on/off music
            // Volume changes right away through musicMenu's sources, so those must exist in the
            // options scene.
            Options.music = !Options.music;
            if(Options.music) {
                musicMenu.music_gp.audio.volume = musicMenu.music_tv.audio.volume = 0.7f;
                PlayerPrefs.SetInt("music", 1);
            } else {
                musicMenu.music_gp.audio.volume = musicMenu.music_tv.audio.volume = 0;
                PlayerPrefs.SetInt("music", 0);
            }
            sound.Play(sound.button);
            zmena = true;
        }

        // Redraws the GamePad image to match the new flags.
        Options.ChangeBG(); // change options image on Gamepad
    }

    /// <summary>
    /// Only button0 does the save, so the save runs once when the buttons are destroyed.
    /// </summary>
    void OnDestroy() {
        if(transform.name.Equals("button0") && zmena) {
            zmena = false;
            SaveWiiU.Save();
        }
    }
}
