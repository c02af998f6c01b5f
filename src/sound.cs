/*
 * Keeps a shared set of sound-effect clips and a template AudioSource in static fields, so any
 * code can play a clip by name through the static Play methods. Start clones the template once,
 * keeps it across scene loads, and copies the clips assigned in the inspector into the statics;
 * later instances skip this because audio is no longer null. Each Play call clones that shared
 * source twice, sending one clone to the GamePad and leaving the other on its default output, so
 * the clip sounds on both.
 */
using UnityEngine;

public class sound : MonoBehaviour 
{	
	public AudioSource _audio;
	
	public AudioClip buttont, button2t, cube01t, cube02t, cube03t, cube04t, photot, amazingt, Bt, Bit, congratulationt, Dt, Dit, do_sequencet;
	public AudioClip Ft, Fit, goodjobt, Lt, Lit, Rt, Rit, stage01_at, stage01_bt, stage01_backt, stage01_ct, stage01_dt, stage01_downt, stage01_et;
	public AudioClip stage01_frontt, stage01_leftt, stage01_rightt, stage01_upt, stage02_at, stage03_at, stage03_bt, stage03_dt, stage04_at;
	public AudioClip stage05_1at, stage05_2at, stage05_at, stage06_at, starting_positiont, Ut, Uit, welldonet, wrong_movet, your_goalt;
	
	public static AudioSource audio;
	public static AudioClip button, button2, cube01, cube02, cube03, cube04, photo, amazing, B, Bi, congratulation, D, Di, do_sequence;
	public static AudioClip F, Fi, goodjob, L, Li, R, Ri, stage01_a, stage01_b, stage01_back, stage01_c, stage01_d, stage01_down, stage01_e;
	public static AudioClip stage01_front, stage01_left, stage01_right, stage01_up, stage02_a, stage03_a, stage03_b, stage03_d, stage04_a;
	public static AudioClip stage05_1a, stage05_2a, stage05_a, stage06_a, starting_position, U, Ui, welldone, wrong_move, your_goal;

	
	// Use this for initialization
	void Start () {
        // Only the first instance fills the statics, and clips assigned on later instances are
        // ignored.
        if(audio == null)
        {
			
			audio = (AudioSource)Instantiate(_audio);
            audio.transform.name = "sound_as";
			DontDestroyOnLoad(audio);
			
			button = buttont; 	button2 = button2t;	cube01 = cube01t;	cube02 = cube02t;	cube03 = cube03t;	cube04 = cube04t;	photo = photot;
			amazing = amazingt;	B = Bt;		Bi = Bit;		congratulation = congratulationt;	D= Dt;	Di = Dit;	do_sequence = do_sequencet;
			F = Ft;		Fi = Fit;		goodjob = goodjobt;		L = Lt;		Li = Lit;		R = Rt;		Ri = Rit;		stage01_a = stage01_at;
			stage01_b = stage01_bt;		stage01_back = stage01_backt;		stage01_c = stage01_ct;		stage01_d = stage01_dt;		stage01_down = stage01_downt;
			stage01_e = stage01_et;		stage01_front = stage01_frontt;		stage01_left = stage01_leftt;		stage01_right = stage01_rightt;
			stage01_up = stage01_upt;		stage02_a = stage02_at;		stage03_a = stage03_at;		stage03_b = stage03_bt;		stage03_d = stage03_dt;
			stage04_a = stage04_at;		stage05_1a = stage05_1at;		stage05_2a = stage05_2at;		stage05_a = stage05_at;		stage06_a = stage06_at;
			starting_position = starting_positiont;		U = Ut;		Ui = Uit;		welldone = welldonet;		wrong_move = wrong_movet;	your_goal = your_goalt;
		}
	}
	
	/// <summary>
	/// Plays nothing while Options.music is off, so sound effects follow the same switch as the
	/// music. Start must have run first, since the clones are copies of the static audio.
	/// </summary>
	public static void Play(AudioClip audioClip)
    {
		if(Options.music)
        {
			AudioSource audio2 = (AudioSource) Instantiate(audio);
			// The clones survive scene loads; the template's DestroyIfNotPlaying removes each one
			// when its clip has ended.
			DontDestroyOnLoad(audio2);
			// Only this clone goes to the GamePad; audio3 below keeps the default output.
			WiiUInput.AssignAudioSourceToGamePad(audio2);
			audio2.clip = audioClip;
			audio2.Play();

			
			AudioSource audio3 = (AudioSource) Instantiate(audio);
			DontDestroyOnLoad(audio3);
			audio3.clip = audioClip;
			audio3.Play();
		}
	}
	
	/// <summary>
	/// Works like the one-argument overload but also sets each clone's volume; for example, 0.5
	/// replaces whatever volume the template had on both clones.
	/// </summary>
	public static void Play(AudioClip audioClip, float volume)
    {
		if(Options.music)
        {
			AudioSource audio2 = (AudioSource) Instantiate(audio);
			DontDestroyOnLoad(audio2);
			WiiUInput.AssignAudioSourceToGamePad(audio2);
            audio2.clip = audioClip;
            audio2.volume = volume;
			audio2.Play();

			
			AudioSource audio3 = (AudioSource) Instantiate(audio);
			DontDestroyOnLoad(audio3);
			audio3.clip = audioClip;
            audio3.volume = volume;
			audio3.Play();
		}
	}
	
	public static void StopAll()
    {
		// Stops the AudioSource on each active object tagged sfx. The clones made by Play are
		// included when the template has that tag, because Instantiate copies it.
		GameObject[] audios = GameObject.FindGameObjectsWithTag("sfx");
        foreach(GameObject _audio in audios)
        {
            _audio.audio.Stop();
        }
	}
}
