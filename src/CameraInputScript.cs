using UnityEngine;

/// <summary>
/// Camera input of the cube's colours.
/// </summary>
public class CameraInputScript : MonoBehaviour {
	/// <summary>
	/// The camera's picture; the pause menu pauses and resumes it.
	/// </summary>
	public static WebCamTexture wt;
	/// <summary>
	/// The cube's colours as captured, in ColSolver's layout [face, a, b].
	/// </summary>
	public static Color[,,] colors = new Color[6,3,3];
}
