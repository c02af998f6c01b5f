using UnityEngine;

/// <summary>
/// The tutorial's state and scene; SetFrame, in Teacher.cs, builds its pages.
/// </summary>
public partial class Teacher : MonoBehaviour {
	/// <summary>
	/// Chosen stage, 0 while the stage picker shows.
	/// </summary>
	public static int stage;
	/// <summary>
	/// Seconds of game time until the timed step of the page; 0 means nothing is scheduled.
	/// </summary>
	public static float timer;
}
