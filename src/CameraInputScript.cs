using UnityEngine;

/// <summary>
/// Camera input of the cube's colours.
/// </summary>
public class CameraInputScript : MonoBehaviour {
	/// <summary>
	/// The camera's picture; the pause menu pauses and resumes it.
	/// </summary>
	public static WebCamTexture wt;
}
