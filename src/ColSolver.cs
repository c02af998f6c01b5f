using UnityEngine;

public class ColSolver
{
	/// <summary>
	/// Indexed as [face, a, b], six faces of 3×3 stickers: 0 F, 1 B, 2 L, 3 R, 4 D, 5 U, in the
	/// layout of CreateCubeSolverMI.
	/// </summary>
	public static Color[,,] color = new Color[6,3,3];
	public static Color red = new Color(196f/255, 30f/255, 58f/255, 1f);
	public static Color green = new Color(0f/255, 158f/255, 96f/255, 1f);
	public static Color blue = new Color(0f/255, 81f/255, 186f/255, 1f);
	public static Color orange = new Color(255f/255, 88f/255, 0f/255, 1f);
	public static Color yellow = new Color(255f/255, 213f/255, 0f/255, 1f);
	public static Color white = new Color(255f/255, 255f/255, 255f/255, 1f);
	/// <summary>
	/// A sticker not painted yet.
	/// </summary>
	public static Color blank = Color.gray;
	public static int angle;
	public static bool correctCube;

	/// <summary>
	/// The starting input: every centre in its face's colour, every other sticker blank.
	/// </summary>
	public static void loadNewColors()
	{
		for(int face = 0; face < 6; face++)
		{
			for(int i = 0; i < 3; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					if(i != 1 || j != 1) color[face,i,j] = blank;
					else if(face == 0) color[face,i,j] = blue;
					else if(face == 1) color[face,i,j] = green;
					else if(face == 2) color[face,i,j] = red;
					else if(face == 3) color[face,i,j] = orange;
					else if(face == 4) color[face,i,j] = yellow;
					else color[face,i,j] = white;
				}
			}
		}
		angle = 0;
	}

	/// <summary>
	/// Shows the array on the cubies, as CreateCubeSolverMI lays them out.
	/// </summary>
	public static void loadColors()
	{
		for(int x = 0; x < 3; x++)
		{
			for(int y = 0; y < 3; y++)
			{
				for(int z = 0; z < 3; z++)
				{
					GameObject p = GameObject.Find(x.ToString() + y.ToString() + z.ToString());
					if(z == 0) p.renderer.materials[3].color = color[0,x,y];
					if(z == 2) p.renderer.materials[5].color = color[1,x,y];
					if(x == 0) p.renderer.materials[2].color = color[2,y,z];
					if(x == 2) p.renderer.materials[4].color = color[3,y,z];
					if(y == 0) p.renderer.materials[6].color = color[4,x,z];
					if(y == 2) p.renderer.materials[0].color = color[5,x,z];
				}
			}
		}
	}

	/// <summary>
	/// The saved 3x3 game's cube, from the keys Col.saveColors writes.
	/// </summary>
	public static void loadCube3Colors()
	{
		for(int face = 0; face < 6; face++)
		{
			// A missing key falls back to a solid face, as Col.loadColors does.
			string colors = PlayerPrefs.GetString(face + "R3", new string("bgroyw"[face], 9));
			for(int i = 0; i < 3; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					switch(colors.Substring(3*i+j,1))
					{
						case "b": color[face,i,j] = blue; break;
						case "g": color[face,i,j] = green; break;
						case "r": color[face,i,j] = red; break;
						case "o": color[face,i,j] = orange; break;
						case "y": color[face,i,j] = yellow; break;
						case "w": color[face,i,j] = white; break;
					}
				}
			}
		}
		angle = PlayerPrefs.GetInt("angle", 0);
	}

	/// <summary>
	/// The colours the camera input captured.
	/// </summary>
	public static void loadCameraInputColors()
	{
		color = (Color[,,])CameraInputScript.colors.Clone();
		angle = 0;
	}

	/// <summary>
	/// The letter of the sticker's colour; a blank sticker gives "x".
	/// </summary>
	public static string getColorOnPosition(int face, int a, int b)
	{
		if(color[face,a,b] == blue) return "b";
		else if(color[face,a,b] == green) return "g";
		else if(color[face,a,b] == red) return "r";
		else if(color[face,a,b] == orange) return "o";
		else if(color[face,a,b] == yellow) return "y";
		else if(color[face,a,b] == white) return "w";
		return "x";
	}

	/// <summary>
	/// The six faces for CubeParser, each read row by row as seen looking at it: U with B at the
	/// top, D with F at the top, F, B, L and R with U at the top.
	/// </summary>
	public static string[] getFaces()
	{
		return getFaces(getColorOnPosition);
	}

	/// <summary>
	/// The six faces of the letters that at gives for each face's positions, read as getFaces reads
	/// them; the 2x2 solver gives its own.
	/// </summary>
	public static string[] getFaces(System.Func<int, int, int, string> at)
	{
		string[] args = new string[7] {"kcube", "U:", "D:", "F:", "B:", "L:", "R:"};
		for (int k = 0; k < 3; k++)
		{
			for (int l = 0; l < 3; l++)
			{
				args[3] += at(0, l, 2 - k);
				args[4] += at(1, 2 - l, 2 - k);
				args[5] += at(2, 2 - k, 2 - l);
				args[6] += at(3, 2 - k, l);
				args[2] += at(4, l, k);
				args[1] += at(5, l, 2 - k);
			}
		}
		return args;
	}

	/// <summary>
	/// Decides whether the colours make a real cube; only then is the solve button ready.
	/// </summary>
	public static void TestNaKorektnuKocku()
	{
		correctCube = Test(getFaces()) == 0;
		SolveBtn.id = correctCube ? 1 : 0;
	}

	/// <summary>
	/// The status of the faces as the two-phase solver checks them: 0 for a real cube.
	/// </summary>
	public static int Test(string[] faces)
	{
		FaceletCube facelet = new FaceletCube();
		int status = new CubeParser().ParseInput(faces, facelet);
		if(status == 0) status = facelet.Validate(new KociembaCube(), new KociembaCube());
		return status;
	}
}
