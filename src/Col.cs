/*
 * Holds the sticker colors of a 3x3 cube as a static grid of six faces by row and column, and
 * moves them between that grid, PlayerPrefs and the scene. Saving turns each face into a string of
 * color initials, and loading turns it back. A reset paints solved faces onto the cubie objects,
 * clears the move history and writes that state out. PlayerPrefs writes are skipped while
 * Init.training is set, and loads then use solved faces and zero counts instead. A win test
 * compares stickers of checked faces with their centers.
 */
using UnityEngine;

public class Col
{
	/// <summary>
	/// Indexed as [face, i, j]; after a reset, face 0 is blue, 1 green, 2 red, 3 orange, 4 yellow
	/// and 5 white.
	/// </summary>
	public static Color[,,] color = new Color[6,3,3];
	public static Color red = new Color(196f/255, 30f/255, 58f/255, 1f);
	public static Color green = new Color(0f/255, 158f/255, 96f/255, 1f);
	public static Color blue = new Color(0f/255, 81f/255, 186f/255, 1f);
	public static Color orange = new Color(255f/255, 88f/255, 0f/255, 1f);
	public static Color yellow = new Color(255f/255, 213f/255, 0f/255, 1f);
	public static Color white = new Color(255f/255, 255f/255, 255f/255, 1f);
	/// <summary>
	/// Saved and loaded under the "angle" key and appended to the logo texture name; a reset sets
	/// it to 0.
	/// </summary>
	public static int angle;
	
	public static void saveColors()
	{
		for(int face = 0; face < 6; face++)
		{
			string colors = string.Empty;
			for(int i = 0; i < 3; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					// Row-major order, so sticker (i, j) goes to index 3*i+j, the same index
					// loadColors reads; a color equal to none of the six adds no letter.
					if(color[face,i,j] == blue) colors += "b";
					else if(color[face,i,j] == green) colors += "g";
					else if(color[face,i,j] == red) colors += "r";
					else if(color[face,i,j] == orange) colors += "o";
					else if(color[face,i,j] == yellow) colors += "y";
					else if(color[face,i,j] == white) colors += "w";
				}
			}
			// One key per face, "0R3" through "5R3".
			if(!Init.training) PlayerPrefs.SetString(face + "R3", colors);
		}
		if(!Init.training) PlayerPrefs.SetInt("angle", angle);
	}

	public static void saveUndo()
	{
		if(!Init.training)
		{
			PlayerPrefs.SetInt("count", Control.count);
			// Moves are stored under "undo0" up to "undo" count-1; entries past count are left in
			// place, and loadColors reads only up to count.
			for(int i = 0; i < Control.count; i++) PlayerPrefs.SetString("undo" + i, Control.tahy[i].ToString());
		}
	}

	public static void loadColors()
	{
		for(int face = 0; face < 6; face++)
		{
			string solid;

			// Solved face, used when no string is stored and as the only source in training mode.
			if(face == 0) solid = "bbbbbbbbb";
			else if(face == 1) solid = "ggggggggg";
			else if(face == 2) solid = "rrrrrrrrr";
			else if(face == 3) solid = "ooooooooo";
			else if(face == 4) solid = "yyyyyyyyy";
			else solid = "wwwwwwwww";

			for(int i = 0; i < 3; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					// Reads one letter at 3*i+j, e.g. i=1, j=2 reads the sixth letter; a letter
					// outside the six cases leaves the previous color in place.
					switch(Init.training ? solid.Substring(3*i+j,1) : PlayerPrefs.GetString(face + "R3", solid).Substring(3*i+j,1))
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
		angle = Init.training ? 0 : PlayerPrefs.GetInt("angle", 0);
		Control.count = Init.training ? 0 : PlayerPrefs.GetInt("count", 0);
		// Cleared before refilling so the list holds exactly count entries.
		Control.tahy.Clear();
		for(int i = 0; i < Control.count; i++) Control.tahy.Add(PlayerPrefs.GetString("undo" + i, string.Empty));
	}

	public static void loadNewColors()
	{
		// History and timer are reset before repainting, so the new game starts with no undo steps
		// and a zero time.
		Rotate.lastType = string.Empty;

		Control.tahy.Clear();
		Control.count = 0;
		GameObject.Find("count").guiText.text = Init.moves + Control.count;

		Time3.time = "0.0:0:0.0";
		if(!Init.training) PlayerPrefs.SetString("time3", Time3.time);
		GameObject.Find("time").guiText.text = "000.00:00:00.0";

		for(int face = 0; face < 6; face++)
		{
			for(int i = 0; i < 3; i++)
			{
				for(int j = 0; j < 3; j++)
				{
					if(face == 0) color[face,i,j] = blue;
					else if(face == 1) color[face,i,j] = green;
					else if(face == 2) color[face,i,j] = red;
					else if(face == 3) color[face,i,j] = orange;
					else if(face == 4) color[face,i,j] = yellow;
					else color[face,i,j] = white;
				}
			}
		}
		// Cubies are named by their x, y, z digits, e.g. "020"; each outer layer maps to one face
		// and its own material slot, so a corner cubie gets three materials set and the middle
		// cubie "111" gets none.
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
		// Each center gets the logo texture only when its color is white, otherwise the plain
		// texture; with the solved layout only face 5 on "121" gets the logo.
		angle = 0;
		if(color[0,1,1] == white) GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + angle);
		else GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/texture");

		if(color[1,1,1] == white) GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + angle);
		else GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/texture");

		if(color[2,1,1] == white) GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + angle);
		else GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/texture");

		if(color[3,1,1] == white) GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + angle);
		else GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/texture");

		if(color[4,1,1] == white) GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + angle);
		else GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/texture");

		if(color[5,1,1] == white) GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + angle);
		else GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/texture");

		// Clearing the scrambled flag makes TestNaVyhru return false until something sets it
		// again.
		if(!Init.training) PlayerPrefs.SetInt("zamiesane", 0);
		Control.zamiesane = false;
		// Runs after count was set to 0, so it stores an empty history.
		Col.saveUndo();
		Col.saveColors();
	}

	/// <summary>
	/// A match clears zamiesane, so a solve is reported once and later calls return false until the
	/// cube is scrambled again.
	/// </summary>
	public static bool TestNaVyhru()
	{
		if(!Control.zamiesane)
		{
			return false;
		}

		// Faces 5, 0, 3, 1 and 2 each need all eight outer stickers equal to their center sticker.
		if(color[5,1,1] == color[5,0,2] &&
			color[5,1,1] == color[5,1,2] &&
			color[5,1,1] == color[5,2,2] &&
			color[5,1,1] == color[5,2,1] &&
			color[5,1,1] == color[5,2,0] &&
			color[5,1,1] == color[5,1,0] &&
			color[5,1,1] == color[5,0,0] &&
			color[5,1,1] == color[5,0,1] &&

			color[0,1,1] == color[0,0,2] &&
			color[0,1,1] == color[0,1,2] &&
			color[0,1,1] == color[0,2,2] && 
			color[0,1,1] == color[0,2,1] &&
			color[0,1,1] == color[0,2,0] &&
			color[0,1,1] == color[0,1,0] &&
			color[0,1,1] == color[0,0,0] &&
			color[0,1,1] == color[0,0,1] && 

			color[3,1,1] == color[3,2,0] &&
			color[3,1,1] == color[3,2,1] &&
			color[3,1,1] == color[3,2,2] && 
			color[3,1,1] == color[3,1,2] && 
			color[3,1,1] == color[3,0,2] && 
			color[3,1,1] == color[3,0,1] && 
			color[3,1,1] == color[3,0,0] && 
			color[3,1,1] == color[3,1,0] && 

			color[1,1,1] == color[1,2,2] && 
			color[1,1,1] == color[1,1,2] && 
			color[1,1,1] == color[1,0,2] && 
			color[1,1,1] == color[1,0,1] && 
			color[1,1,1] == color[1,0,0] && 
			color[1,1,1] == color[1,1,0] && 
			color[1,1,1] == color[1,2,0] &&
			color[1,1,1] == color[1,2,1] && 

			color[2,1,1] == color[2,2,2] &&
			color[2,1,1] == color[2,2,1] && 
			color[2,1,1] == color[2,2,0] && 
			color[2,1,1] == color[2,1,0] && 
			color[2,1,1] == color[2,0,0] && 
			color[2,1,1] == color[2,0,1] && 
			color[2,1,1] == color[2,0,2] && 
			color[2,1,1] == color[2,1,2])
		{
			Control.zamiesane = false;
			if(!Init.training) PlayerPrefs.SetInt("zamiesane", 0);
			return true;
		}
		
		return false;
	}
}
