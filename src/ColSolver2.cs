using UnityEngine;

/// <summary>
/// Static store for the 2x2 solver's sticker colours, indexed [face, a, b] as CreateCubeSolverMI2
/// lays them out (0 F, 1 B, 2 L, 3 R, 4 D, 5 U), plus where the logo sticker is.
/// </summary>
public class ColSolver2 {
	public static Color[, ,] color = new Color[6, 2, 2];

	//Colours, as Col2 has them
	public static Color red = new Color (0.76862746f, 0.11764706f, 0.22745098f, 1);
	public static Color green = new Color (0, 0.61960787f, 0.3764706f, 1);
	public static Color blue = new Color (0, 0.31764707f, 0.7294118f, 1);
	public static Color orange = new Color (1, 0.34509805f, 0, 1);
	public static Color yellow = new Color (1, 0.8352941f, 0, 1);
	public static Color white = new Color (1, 1, 1, 1);
	/// <summary>
	/// A sticker not painted yet.
	/// </summary>
	public static Color blank = Color.gray;
	public static bool correctCube;
	/// <summary>
	/// The corners are an odd permutation: the 3x3 that getColorOnPosition gives has two of its
	/// D edges swapped, since a 3x3's corners and edges always share their parity.
	/// </summary>
	private static bool parity;

	//Blank stickers for a new input
	public static void loadNewColors () {
		for (int i = 0; i < 6; i++) {
			for (int j = 0; j < 2; j++) {
				for (int k = 0; k < 2; k++) {
					color [i, j, k] = blank;
				}
			}
		}

		// No logo until the player's cube is known.
		angle = 0;
		posa = -1;
		// A solve of an earlier cube left the button past 1, which would stop the input.
		SolveBtn2.id = 0;
	}

	//The saved 2x2 game's colours, as Col2 stores them
	public static void loadCube2Colors () {
		for (int i = 0; i < 6; i++) {
			string colors = PlayerPrefs.GetString (i + "R2", new string ("bgroyw" [i], 4));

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
		// Sets the parity and makes the solve button ready.
		TestNaKorektnuKocku ();
	}

	//The camera's colours: the corners of the captured cube
	public static void loadCameraInputColors () {
		for (int i = 0; i < 6; i++) {
			for (int j = 0; j < 2; j++) {
				for (int k = 0; k < 2; k++) {
					color [i, j, k] = CameraInputScript.colors [i, 2 * j, 2 * k];
				}
			}
		}
		angle = 0;
		posa = -1;
	}

	//Shows the colours on the cubies, as CreateCubeSolverMI2 lays them out
	public static void loadColors () {
		for (int i = 0; i < 2; i++) {
			for (int j = 0; j < 2; j++) {
				for (int k = 0; k < 2; k++) {
					GameObject small = GameObject.Find (i + "" + j + "" + k);
					if (k == 0) small.renderer.materials [3].color = color [0, i, j];
					if (k == 1) small.renderer.materials [5].color = color [1, i, j];
					if (i == 0) small.renderer.materials [2].color = color [2, j, k];
					if (i == 1) small.renderer.materials [4].color = color [3, j, k];
					if (j == 0) small.renderer.materials [6].color = color [4, i, k];
					if (j == 1) small.renderer.materials [0].color = color [5, i, k];
				}
			}
		}
	}

	/// <summary>
	/// The colour letter on a 3x3 face's position: the corners are this cube's; every other sticker
	/// has its face's colour in the solved cube where the corner of F, L and D (cubie 000) is home.
	/// </summary>
	public static string getColorOnPosition (int face, int row, int col) {
		Color c;
		if (row != 1 && col != 1) {
			c = color [face, row / 2, col / 2];
		} else if (parity && face == 0 && row == 1 && col == 0) {
			// The edges of F and D, and of L and D, swapped.
			c = color [2, 0, 0];
		} else if (parity && face == 2 && row == 0 && col == 1) {
			c = color [0, 0, 0];
		} else if (face % 2 == 0) {
			c = color [face, 0, 0];
		} else {
			// B, R and U have the colours opposite to those of F, L and D.
			c = color [face - 1, 0, 0];
			if (c == blue) {
				c = green;
			} else if (c == green) {
				c = blue;
			} else if (c == red) {
				c = orange;
			} else if (c == orange) {
				c = red;
			} else if (c == yellow) {
				c = white;
			} else if (c == white) {
				c = yellow;
			}
		}

		if (c == blue) {
			return "b";
		} else if (c == green) {
			return "g";
		} else if (c == red) {
			return "r";
		} else if (c == orange) {
			return "o";
		} else if (c == yellow) {
			return "y";
		} else if (c == white) {
			return "w";
		}
		return "x";
	}

	/// <summary>
	/// The 3x3 of getColorOnPosition, checked as the two-phase solver checks it.
	/// </summary>
	private static int Test () {
		return ColSolver.Test (ColSolver.getFaces (getColorOnPosition));
	}

	//Whether the colours make a real cube; only then is the solve button ready
	public static void TestNaKorektnuKocku () {
		parity = false;
		int status = Test ();
		// A 2x2 may have its corners in any permutation; the edges take the other parity then.
		if (status == FaceletCube.BAD_PARITY) {
			parity = true;
			status = Test ();
		}
		correctCube = status == 0;
		SolveBtn2.id = correctCube ? 1 : 0;
	}

	//The logo's angle and its sticker (posa face, posb and posc its indices; -1: none)
	public static int angle;
	public static int posa;
	public static int posb;
	public static int posc;
}
