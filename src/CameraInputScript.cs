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
	/// <summary>
	/// next is shown once the six captured faces make a real cube; text tells which face to show.
	/// </summary>
	public GameObject next, text;
	/// <summary>
	/// The face the next capture reads, in ColSolver's order: 0 F, 1 B, 2 L, 3 R, 4 D, 5 U.
	/// </summary>
	int face;

	/// <summary>
	/// The camera's picture is shown on this object's GUITexture.
	/// </summary>
	void Start () {
		ColSolver.correctCube = false;
		wt = new WebCamTexture();
		guiTexture.texture = wt;
		wt.Play();
	}

	void Update () {
		// A paused camera captures nothing.
		if(TouchWiiU.UpAsButton(gameObject.GetInstanceID()) && wt.isPlaying) Capture();
		if(TouchWiiU.UpAsButton(next.GetInstanceID()))
		{
			sound.Play(sound.button);
			CreateCubeSolverMI.typ = 2;
			Application.LoadLevel("SolverManualInput");
		}
	}

	void OnDestroy () {
		wt.Stop();
	}

	/// <summary>
	/// Reads the face in view: the face is held as ColSolver.getFaces reads it (F, B, L and R with
	/// U at the top, U with B at the top, D with F at the top) and fills the picture's middle; its
	/// nine stickers are read at the picture's centre and a quarter of its smaller side to each
	/// side. After the sixth face the colours go to ColSolver and are tested; a tap after that
	/// starts again with F.
	/// </summary>
	void Capture () {
		sound.Play(sound.button);
		int d = Mathf.Min(wt.width, wt.height) / 4;
		for(int r = 0; r < 3; r++)
		{
			for(int c = 0; c < 3; c++)
			{
				// Row r from the top and column c from the left; a texture's rows count from the bottom.
				Color p = wt.GetPixel(wt.width / 2 + (c - 1) * d, wt.height / 2 + (1 - r) * d);
				int a = face == 1 ? 2 - c : face == 2 || face == 3 ? 2 - r : c;
				int b = face == 2 ? 2 - c : face == 3 ? c : face == 4 ? r : 2 - r;
				colors[face,a,b] = Nearest(p);
			}
		}
		face = (face + 1) % 6;
		ColSolver.correctCube = false;
		if(face == 0)
		{
			ColSolver.loadCameraInputColors();
			ColSolver.TestNaKorektnuKocku();
		}
		next.SetActive(ColSolver.correctCube);
		text.guiText.text = "Face " + (face + 1) + "/6";
	}

	/// <summary>
	/// The one of the cube's six colours nearest to p, by the sum of the squares of the red, green
	/// and blue differences.
	/// </summary>
	static Color Nearest (Color p) {
		Color[] six = { Col.blue, Col.green, Col.red, Col.orange, Col.yellow, Col.white };
		Color best = six[0];
		float min = float.MaxValue;
		foreach(Color c in six)
		{
			float e = (p.r - c.r) * (p.r - c.r) + (p.g - c.g) * (p.g - c.g) + (p.b - c.b) * (p.b - c.b);
			if(e < min)
			{
				min = e;
				best = c;
			}
		}
		return best;
	}
}
