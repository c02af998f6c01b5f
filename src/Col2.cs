/*
 * Holds the sticker colors of six 2×2 faces and moves them between memory, PlayerPrefs and the
 * cubie materials in the scene. saveColors writes each face as a four-letter string plus four
 * handle integers, saveUndo writes Control2's move history, and loadColors reads both back with
 * solved defaults. loadNewColors resets colors, history, timer and handle values to the starting
 * state, repaints the cubies and then saves, so the stored state matches the screen. TestNaVyhru
 * reads the same array to report a solve.
 */
using UnityEngine;

public class Col2 {
	/// <summary>
	/// Indexed [face, row, column]; the face index fixes the solved color used by loadColors and
	/// loadNewColors: 0 blue, 1 green, 2 red, 3 orange, 4 yellow, 5 white.
	/// </summary>
	public static Color[, ,] color = new Color[6, 2, 2];
	
	//Farby
	public static Color red = new Color (0.76862746f, 0.11764706f, 0.22745098f, 1);
	public static Color green = new Color (0, 0.61960787f, 0.3764706f, 1);
	public static Color blue = new Color (0, 0.31764707f, 0.7294118f, 1);
	public static Color orange = new Color (1, 0.34509805f, 0, 1);
	public static Color yellow = new Color (1, 0.8352941f, 0, 1);
	public static Color white = new Color (1, 1, 1, 1);

	//Uloz farby
	public static void saveColors () {
		// Each face becomes one string read row by row, cell [j,k] at character 2*j+k; e.g. blue,
		// red on row 0 and blue, white on row 1 give "brbw", stored under "0R2". A cell matching
		// none of the six colors adds no letter.
		for (int i = 0; i < 6; i++) {
			string colors = "";

			for (int j = 0; j < 2; j++) {
				for (int k = 0; k < 2; k++) {
					if (color [i, j, k] == blue) {
						colors += "b";
					} else if (color [i, j, k] == green) {
						colors += "g";
					} else if (color [i, j, k] == red) {
						colors += "r";
					} else if (color [i, j, k] == orange) {
						colors += "o";
					} else if (color [i, j, k] == yellow) {
						colors += "y";
					} else if (color [i, j, k] == white) {
						colors += "w";
					}
				}
			}

			PlayerPrefs.SetString (i + "R2", colors);
		}

		PlayerPrefs.SetInt ("angleR2", angle);
		PlayerPrefs.SetInt ("posa", posa);
		PlayerPrefs.SetInt ("posb", posb);
		PlayerPrefs.SetInt ("posc", posc);
	}

	//Uloz ruky
	public static void saveUndo () {
		// The count is written so loadColors knows how many "undo"+index+"R2" entries to read
		// back.
		PlayerPrefs.SetInt ("countR2", Control2.count);
		
		for (int i = 0; i < Control2.count; i++) {
			PlayerPrefs.SetString ("undo" + i + "R2", Control2.tahy [i] + "");
		}
	}

	//Nacitaj farby
	public static void loadColors () {
		for (int i = 0; i < 6; i++) {
			string colors;

			// With no saved key, the default is the face's solved color four times, so a first run
			// loads a solved cube.
			if (i == 0) {
				colors = "bbbb";
			} else if (i == 1) {
				colors = "gggg";
			} else if (i == 2) {
				colors = "rrrr";
			} else if (i == 3) {
				colors = "oooo";
			} else if (i == 4) {
				colors = "yyyy";
			} else {
				colors = "wwww";
			}

			colors = PlayerPrefs.GetString (i + "R2", colors);

			// The stored string needs at least four characters, as Substring throws otherwise; an
			// unknown letter leaves the cell's previous color.
			for (int j = 0; j < 2; j++) {
				for (int k = 0; k < 2; k++) {
					if (colors.Substring (2 * j + k, 1) == "b") {
						color [i, j, k] = blue;
					} else if (colors.Substring (2 * j + k, 1) == "g") {
						color [i, j, k] = green;
					} else if (colors.Substring (2 * j + k, 1) == "r") {
						color [i, j, k] = red;
					} else if (colors.Substring (2 * j + k, 1) == "o") {
						color [i, j, k] = orange;
					} else if (colors.Substring (2 * j + k, 1) == "y") {
						color [i, j, k] = yellow;
					} else if (colors.Substring (2 * j + k, 1) == "w") {
						color [i, j, k] = white;
					}
				}
			}
		}

		angle = PlayerPrefs.GetInt ("angleR2", 0);
		posa = PlayerPrefs.GetInt ("posa", 5);
		posb = PlayerPrefs.GetInt ("posb", 0);
		posc = PlayerPrefs.GetInt ("posc", 0);
		Control2.count = PlayerPrefs.GetInt ("countR2", 0);

		for (int i = 0; i < Control2.count; i++) {
			Control2.tahy.Add (PlayerPrefs.GetString ("undo" + i + "R2", ""));
		}
	}

	//Nastav defaultne farby
	public static void loadNewColors () {
		Rotate2.lastType = "";
		Control2.tahy.Clear ();
		Control2.count = 0;
		GameObject.Find ("count").guiText.text = Init.moves + "" + Control2.count;
		Time2.time = "0.0:0:0.0";
		PlayerPrefs.SetString ("time2", Time2.time);
		GameObject.Find ("time").guiText.text = "000.00:00:00.0";
		
		for (int i = 0; i < 6; i++) {
			for (int j = 0; j < 2; j++) {
				for (int k = 0; k < 2; k++) {
					if (i == 0) {
						color [i, j, k] = blue;
					} else if (i == 1) {
						color [i, j, k] = green;
					} else if (i == 2) {
						color [i, j, k] = red;
					} else if (i == 3) {
						color [i, j, k] = orange;
					} else if (i == 4) {
						color [i, j, k] = yellow;
					} else {
						color [i, j, k] = white;
					}
				}
			}
		}
		
		// Each cubie is found by its name i+j+k and only its outer faces are painted: k picks face
		// 0 or 1, i face 2 or 3, j face 4 or 5, each into a fixed material slot. For "010" that is
		// face 0 cell [0,1] in slot 3, face 2 cell [1,0] in slot 2 and face 5 cell [0,0] in slot
		// 0.
		for (int i = 0; i < 2; i++) {
			for (int j = 0; j < 2; j++) {
				for (int k = 0; k < 2; k++) {
					GameObject small = GameObject.Find (i + "" + j + "" + k);
					
					if (k == 0) {
						small.renderer.materials [3].color = color [0, i, j];
						small.renderer.materials [3].mainTexture = Resources.Load ("Game/texture") as Texture2D;
					}
					if (k == 1) {
						small.renderer.materials [5].color = color [1, i, j];
						small.renderer.materials [5].mainTexture = Resources.Load ("Game/texture") as Texture2D;
					}
					if (i == 0) {
						small.renderer.materials [2].color = color [2, j, k];
						small.renderer.materials [2].mainTexture = Resources.Load ("Game/texture") as Texture2D;
					}
					if (i == 1) {
						small.renderer.materials [4].color = color [3, j, k];
						small.renderer.materials [4].mainTexture = Resources.Load ("Game/texture") as Texture2D;
					}
					if (j == 0) {
						small.renderer.materials [6].color = color [4, i, k];
						small.renderer.materials [6].mainTexture = Resources.Load ("Game/texture") as Texture2D;
					}
					if (j == 1) {
						small.renderer.materials [0].color = color [5, i, k];
						small.renderer.materials [0].mainTexture = Resources.Load ("Game/texture") as Texture2D;
					}
				}
			}
		}
		
		angle = 0;
		posa = 5;
		posb = 0;
		posc = 0;

		// This must follow the loop, which sets material 0 of "010" to the plain texture and would
		// overwrite the logo.
		GameObject.Find ("010").renderer.materials [0].mainTexture = Resources.Load ("Game/logo0") as Texture2D;
		PlayerPrefs.SetInt ("zamiesaneR2", 0);
		Control2.zamiesane = false;
		saveUndo ();
		saveColors ();
	}
	
	//Test na vyhru
	public static bool TestNaVyhru () {
		// Only a scrambled cube can win; success clears the flag in memory and PlayerPrefs, so
		// each scramble reports its win once.
		if (Control2.zamiesane) {
			// Each of faces 5, 0, 3, 1 and 2 must have all cells equal to its cell [1,1]; face 4
			// is not compared.
			if (color [5, 1, 1] == color [5, 0, 1] && color [5, 1, 1] == color [5, 0, 0] && color [5, 1, 1] == color [5, 1, 0]
			    && color [0, 1, 1] == color [0, 0, 1] && color [0, 1, 1] == color [0, 0, 0] && color [0, 1, 1] == color [0, 1, 0]
			    && color [3, 1, 1] == color [3, 0, 1] && color [3, 1, 1] == color [3, 0, 0] && color [3, 1, 1] == color [3, 1, 0]
			    && color [1, 1, 1] == color [1, 0, 1] && color [1, 1, 1] == color [1, 0, 0] && color [1, 1, 1] == color [1, 1, 0]
			    && color [2, 1, 1] == color [2, 0, 1] && color [2, 1, 1] == color [2, 0, 0] && color [2, 1, 1] == color [2, 1, 0]) {
				Control2.zamiesane = false;
				PlayerPrefs.SetInt ("zamiesaneR2", 0);
				return true;
			} else {
				return false;
			}
		} else {
			return false;
		}
	}
	
	//Uhlova pozicia rukovatela
	public static int angle;
	/// <summary>
	/// Saved by saveColors and restored by loadColors with defaults 0 (angle), 5, 0, 0;
	/// loadNewColors resets them to those same values.
	/// </summary>
	public static int posa;
	public static int posb;
	public static int posc;
}
