/*
 * Creates two copies of musicTmp, kept in music_gp and music_tv, routes the first one's
 * AudioSource to the Gamepad, and sets both volumes to 0.7 or 0 from Options.music.
 */
using UnityEngine;

/// <summary>
/// set sound for Gamepad and volume of sound
/// </summary>
public class musicGame : MonoBehaviour{

    public GameObject musicTmp;

    public static GameObject music_gp, music_tv;

    private void Start() {
        music_gp = Instantiate(musicTmp) as GameObject;
        music_tv = Instantiate(musicTmp) as GameObject;

        WiiUInput.AssignAudioSourceToGamePad(music_gp.GetComponent<AudioSource>());

        if(Options.music) {
            music_gp.audio.volume = music_tv.audio.volume = 0.7f;
        } else {
            music_gp.audio.volume = music_tv.audio.volume = 0;
        }
    }
}
