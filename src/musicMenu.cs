/*
 * Creates two music players from the musicTmp prefab, named music_gp and music_tv, keeps them
 * across scene loads, and routes the first to the GamePad. The static fields stop later instances
 * from making duplicates; volume is 0.7 when Options.music is on, otherwise 0.
 */
using UnityEngine;

public class musicMenu : MonoBehaviour 
{
	public GameObject musicTmp;
    public static GameObject music_gp, music_tv;

	
	// Use this for initialization
	void Start () {
		if(music_gp == null)
        {
			music_gp = (GameObject)Instantiate(musicTmp);
			music_gp.transform.name = "music_gp";
			WiiUInput.AssignAudioSourceToGamePad(music_gp.GetComponent<AudioSource>());
			if(Options.music)
				music_gp.audio.volume = 1f*0.7f;
			else
				music_gp.audio.volume = 0;
			DontDestroyOnLoad(music_gp);	
		}
		if(music_tv == null)
        {
			music_tv = (GameObject)Instantiate(musicTmp);
			music_tv.transform.name = "music_tv";
			if(Options.music)
				music_tv.audio.volume = 1f*0.7f;
            else
                music_tv.audio.volume = 0;
			DontDestroyOnLoad(music_tv);
        }
        
	}	
}
