using UnityEngine;

/// <summary>
/// disables pointer of controllers and loads options
/// </summary>
public class Init : MonoBehaviour{

    /// <summary>
    /// label prefix for number of moves
    /// </summary>
    public static string moves = "Moves: ";

    public static bool training;

	/// <summary>
	/// Turns off the pointer for all four controller channels, 0 to 3.
	/// </summary>
	void Awake () {
        WiiUInput.DisableDPD(0u);
        WiiUInput.DisableDPD(1u);
        WiiUInput.DisableDPD(2u);
        WiiUInput.DisableDPD(3u);

        // Options are stored as integers, where 0 means off. Axis inversion is off by default and
        // music is on.
        Options.invx = PlayerPrefs.GetInt("invx", 0) != 0;
        Options.invy = PlayerPrefs.GetInt("invy", 0) != 0;
        Options.music = PlayerPrefs.GetInt("music", 1) != 0;
        Options.bg = PlayerPrefs.GetInt("background", 0); // 0 - default background
    }
}
