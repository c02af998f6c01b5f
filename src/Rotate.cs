/*
 * Animates and records turns of a 3×3×3 cube whose logical state lives in the shared sticker table
 * Col.color. Each frame, Update takes at most one pending request: the next letter of a
 * Control.sekvencia scramble, a single move in type, or a whole-cube turn in rotationType. It
 * hands the request to CheckRotationType, which parents the nine cubies of one layer to a spin
 * point and starts an iTween rotation. The tween's callback, Reset or Reset2, snaps the layer
 * back, permutes Col.color in ChangeColors and repaints every cubie, then clears tocenie so the
 * next request can start. Only Reset also tests for a win.
 */
using UnityEngine;



/// <summary>
/// All move requests arrive through public static fields, so other scripts queue a turn by setting
/// type or rotationType. The tocenie flag gates every request stage in Update, so a second request
/// cannot start while a turn is running.
/// </summary>
public class Rotate : MonoBehaviour
{

	/// <summary>
	/// Pending single-layer move: a face letter (F, B, L, R, D, U) or slice letter (V, W, H),
	/// optionally followed by i for the inverse, e.g. "Ri". Update consumes and clears it on the
	/// next frame, or drops it if a turn is already running.
	/// </summary>
	public static string type;
	/// <summary>
	/// Pending whole-cube turn, one of l, k, f, d, h or g: the letters Update maps to three layer
	/// turns about one axis.
	/// </summary>
	public static string rotationType;
	/// <summary>
	/// Move currently being animated, after Update has moved it out of type; cleared again by
	/// Reset, Reset2 or an unmatched letter in CheckRotationType.
	/// </summary>
	private string tempType;
	/// <summary>
	/// Whole-cube turn currently being animated. While it is non-empty CheckRotationType picks the
	/// shorter 0.15 s duration, so Update sets it before calling CheckRotationType and the
	/// callbacks clear it afterwards.
	/// </summary>
	private string tempRotationType;
	public static bool verticalUp;
	/// <summary>
	/// Last move stored as a new entry in Control.tahy. A repeat of the same move is merged into
	/// that entry instead of starting a new one, and this field is then cleared so a third repeat
	/// starts a fresh entry.
	/// </summary>
	public static string lastType;

	/// <summary>
	/// Busy flag: set when a turn starts and cleared at the end of its Reset or Reset2 callback.
	/// Every request stage in Update checks it.
	/// </summary>
	public static bool tocenie;

	/// <summary>
	/// Static fields keep their values across scene loads, so Start clears every request and
	/// history field rather than inheriting a move left over from an earlier scene.
	/// </summary>
	void Start ()
	{
		verticalUp = true;
		lastType = tempType = type = rotationType = tempRotationType = string.Empty;
	}

	/// <summary>
	/// Runs three request stages in a fixed order: scramble letters, single moves, whole-cube
	/// turns. A stage that starts an animation sets tocenie, which makes the later stages in the
	/// same frame drop their requests, so at most one request starts per frame.
	/// </summary>
	void Update ()
	{

		// Scramble stage. While Control.miesanie is set, one move is taken from the front of
		// Control.sekvencia whenever no turn is running, so the scramble plays as a chain of
		// animated turns, each starting after the previous callback.
		if (Control.miesanie && !tocenie) {
			if (Control.sekvencia.Length > 0) {
				// Takes the first letter, then looks one character ahead for an i marking the
				// inverse. Example: "FiR" gives type "Fi" and leaves "R"; "F" alone gives "F" and
				// an empty sequence; "Fi" gives "Fi" and also empties it.
				type = Control.sekvencia [0].ToString ();
				if (Control.sekvencia.Length > 1) {
					Control.sekvencia = Control.sekvencia.Substring (1);
					if (Control.sekvencia [0] == 'i') {
						type += "i";
						if (Control.sekvencia.Length > 1) {
							Control.sekvencia = Control.sekvencia.Substring (1);
						} else {
							Control.sekvencia = string.Empty;
						}
					}
				} else {
					Control.sekvencia = string.Empty;
				}
				Rotate2.ZvukOtocenia ();
				tocenie = true;
				// Scramble turns pass false, so the callback is Reset2: no move is recorded and no
				// win test runs. type is cleared right after, so the single-move stage below does
				// not record this letter as a player move.
				CheckRotationType (type, false);
				type = string.Empty;
			} else {
				// Sequence exhausted: scrambling ends and Control.zamiesane is set. Outside
				// training mode the flag is also written to PlayerPrefs so it persists.
				Control.miesanie = false;

				Control.zamiesane = true;
				if (!Init.training) {
					PlayerPrefs.SetInt ("zamiesane", 1);
				}
			}
		}

		// Single-move stage for a move another script placed in type. When no turn is running the
		// move is recorded in Control.tahy (unless Control.unredo is set) and animated with
		// checkforwin true; otherwise it is discarded.
		if (type != string.Empty) {
			if (!tocenie) {
				tocenie = true;

				// While Control.unredo is set the move is not written to history, and lastType is
				// reset so that a later move is never merged with it.
				if (Control.unredo == false) {
					// A move that differs from the last one. Every entry at index Control.count
					// and beyond is blanked, dropping moves that lay ahead of the current
					// position. The move is then appended when the list is exactly full, or
					// written into the first blanked slot. Example: tahy has 5 entries and count
					// is 3; entries 3 and 4 become empty, the move goes into slot 3 and count
					// becomes 4.
					if (lastType != type) {
						for (int i = Control.count; i < Control.tahy.Count; i++) {
							Control.tahy [i] = string.Empty;
						}

						if (Control.count == Control.tahy.Count) {
							Control.tahy.Add (type);
						} else {
							Control.tahy [Control.count] = type;
						}
						lastType = type;
						Control.count++;
					} else {
						// The same move twice in a row is stored as one entry with the letters
						// doubled. For example, "R" then "R" leaves "RR" in slot count − 1 without
						// advancing count. lastType is cleared so a third "R" opens a new entry.
						Control.tahy [Control.count - 1] = (string)Control.tahy [Control.count - 1] + type;
						lastType = string.Empty;
					}
				} else {
					lastType = string.Empty;
				}

				Rotate2.ZvukOtocenia ();
				// type is cleared so the same move is not started again next frame, and tempType
				// holds it for the turn. checkforwin true makes the callback Reset, which saves
				// state and tests for a win.
				tempType = type;
				type = string.Empty;
				CheckRotationType (tempType, true);
			} else {
				// A move requested while another turn is running is dropped, not queued.
				type = string.Empty;
			}
		}

		// Whole-cube stage: one letter turns all three layers of an axis together, using Reset2
		// callbacks so the turn neither counts as a move nor triggers a win test.
		if (rotationType != string.Empty) {
			if (!tocenie) {
				tocenie = true;

				if (Control.unredo == false) {
					// Blanks the history ahead of Control.count, as a new move does, but adds no
					// entry of its own.
					for (int i = Control.count; i < Control.tahy.Count; i++) {
						Control.tahy [i] = string.Empty;
					}
				}

				// tempRotationType has to be set before the CheckRotationType calls below, which
				// read it to choose the 0.15 s duration. lastType is cleared so the next move is
				// not merged across the cube turn.
				tempRotationType = rotationType;
				rotationType = string.Empty;
				lastType = string.Empty;

				// Each letter starts three quarter turns about one axis, and their directions
				// agree once the 270° inverses are reduced. For l, Bi turns z by +270 (the same as
				// −90), W by −90 and F by −90, so the whole cube turns −90° about z. Likewise k is
				// +90 about z, f is +90 about x, d is −90 about x, h is −90 about y and g is +90
				// about y.
				if (tempRotationType == "l") {
					CheckRotationType ("Bi", false);
					CheckRotationType ("W", false);
					CheckRotationType ("F", false);
					if (Control.count > 0 && Control.unredo == false) {
						// The cube-turn letter is appended to the latest history entry, e.g. "R"
						// becomes "Rl", so the turn stays in the record without a slot of its own.
						// With count at 0 nothing is written.
						Control.tahy [Control.count - 1] = (string)Control.tahy [Control.count - 1] + "l";
					}
				} else if (tempRotationType == "k") {
					CheckRotationType ("B", false);
					CheckRotationType ("Wi", false);
					CheckRotationType ("Fi", false);
					if (Control.count > 0 && Control.unredo == false) {
						Control.tahy [Control.count - 1] = (string)Control.tahy [Control.count - 1] + "k";
					}
				} else if (tempRotationType == "f") {
					CheckRotationType ("Li", false);
					CheckRotationType ("V", false);
					CheckRotationType ("R", false);
					if (Control.count > 0 && Control.unredo == false) {
						Control.tahy [Control.count - 1] = (string)Control.tahy [Control.count - 1] + "f";
					}
				} else if (tempRotationType == "d") {
					CheckRotationType ("L", false);
					CheckRotationType ("Vi", false);
					CheckRotationType ("Ri", false);
					if (Control.count > 0 && Control.unredo == false) {
						Control.tahy [Control.count - 1] = (string)Control.tahy [Control.count - 1] + "d";
					}
				} else if (tempRotationType == "h") {
					CheckRotationType ("D", false);
					CheckRotationType ("H", false);
					CheckRotationType ("Ui", false);
					if (Control.count > 0 && Control.unredo == false) {
						Control.tahy [Control.count - 1] = (string)Control.tahy [Control.count - 1] + "h";
					}
				} else if (tempRotationType == "g") {
					CheckRotationType ("Di", false);
					CheckRotationType ("Hi", false);
					CheckRotationType ("U", false);
					if (Control.count > 0 && Control.unredo == false) {
						Control.tahy [Control.count - 1] = (string)Control.tahy [Control.count - 1] + "g";
					}
				}

			} else {
				// A cube turn requested while a turn is running is dropped.
				rotationType = string.Empty;
			}					
		}
	}

	/// <summary>
	/// Starts the animation of one layer move. The nine cubies of the layer are found by their
	/// three-digit names (x, y, z each 0–2) and parented to the layer's spin point, which is then
	/// tweened to an absolute angle. iTween then calls Reset (checkforwin true) or Reset2 on this
	/// object, passing localType. Both callbacks zero the spin point afterwards, so each later
	/// tween starts again from 0°.
	/// </summary>
	void CheckRotationType (string localType, bool checkforwin)
	{
		GameObject spinPoint;
		string ease = "easeOutQuart";
		float time = 0.20f;
		float angle;

		// One letter is a quarter turn of 90°. A two-letter inverse such as "Fi" turns 270° the
		// same way, which ends where 90° the other way would, so one sign per axis serves both
		// directions.
		if (localType.Length == 1) {
			angle = 90;
		} else {
			angle = 270;
		}
		
		// Duration priority: 0.125 s while scrambling, else 0.15 s for undo/redo or a whole-cube
		// turn, else the default 0.20 s.
		if (Control.miesanie == true) {
			time = .125f;
		} else if (Control.unredo == true) {
			time = .15f;
		} else if (tempRotationType != string.Empty) {
			time = .15f;
		}

		// Only the first letter picks the layer; the i suffix affects nothing but the angle above.
		switch (localType [0]) {
		case 'F':
			// Layer z = 0: names are x, y, then 0, e.g. "120". The spin point turns by −angle
			// about z.
			spinPoint = GameObject.Find ("spinPointZ0");
			for (int x = 0; x<3; x++) {
				for (int y = 0; y<3; y++) {
					GameObject cubie = GameObject.Find (x.ToString () + y.ToString () + "0");
					cubie.transform.parent = spinPoint.transform;
				}
			}



			// checkforwin only chooses the callback. Reset updates the count, saves and tests for
			// a win; Reset2 does the same minus the win test.
			if (checkforwin == true) {
				iTween.RotateTo (spinPoint, iTween.Hash ("z", -angle, "time", time, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			} else {
				iTween.RotateTo (spinPoint, iTween.Hash ("z", -angle, "time", time, "easetype", ease, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			}

			break;
		case 'B':
			// Layer z = 2, names ending in 2, turned by +angle about z, the opposite sign to F.
			spinPoint = GameObject.Find ("spinPointZ2");
			for (int x = 0; x<3; x++) {
				for (int y = 0; y<3; y++) {
					GameObject cubie = GameObject.Find (x.ToString () + y.ToString () + "2");
					cubie.transform.parent = spinPoint.transform;
				}
			}

			if (checkforwin == true) {
				iTween.RotateTo (spinPoint, iTween.Hash ("z", angle, "time", time, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			} else {
				iTween.RotateTo (spinPoint, iTween.Hash ("z", angle, "time", time, "easetype", ease, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			}
					
			break;
		case 'L':
			// Layer x = 0, names starting with 0; turns by −angle about x.
			spinPoint = GameObject.Find ("spinPointX0");
			for (int x = 0; x<3; x++) {
				for (int y = 0; y<3; y++) {
					GameObject cubie = GameObject.Find ("0" + x.ToString () + y.ToString ());
					cubie.transform.parent = spinPoint.transform;
				}
			}

			if (checkforwin == true) {
				iTween.RotateTo (spinPoint, iTween.Hash ("x", -angle, "time", time, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			} else {
				iTween.RotateTo (spinPoint, iTween.Hash ("x", -angle, "time", time, "easetype", ease, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			}

			break;
		case 'R':
			// Layer x = 2, names starting with 2; turns by +angle about x.
			spinPoint = GameObject.Find ("spinPointX2");
			for (int x = 0; x<3; x++) {
				for (int y = 0; y<3; y++) {
					GameObject cubie = GameObject.Find ("2" + x.ToString () + y.ToString ());
					cubie.transform.parent = spinPoint.transform;
				}
			}

			if (checkforwin == true) {
				iTween.RotateTo (spinPoint, iTween.Hash ("x", angle, "time", time, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			} else {
				iTween.RotateTo (spinPoint, iTween.Hash ("x", angle, "time", time, "easetype", ease, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			}

			break;
		case 'D':
			// Layer y = 0, names with 0 in the middle; turns by −angle about y.
			spinPoint = GameObject.Find ("spinPointY0");
			for (int x = 0; x<3; x++) {
				for (int y = 0; y<3; y++) {
					GameObject cubie = GameObject.Find (x.ToString () + "0" + y.ToString ());
					cubie.transform.parent = spinPoint.transform;
				}
			}

			if (checkforwin == true) {
				iTween.RotateTo (spinPoint, iTween.Hash ("y", -angle, "time", time, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			} else {
				iTween.RotateTo (spinPoint, iTween.Hash ("y", -angle, "time", time, "easetype", ease, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			}

			break;
		case 'U':
			// Layer y = 2, names with 2 in the middle; turns by +angle about y.
			spinPoint = GameObject.Find ("spinPointY2");
			for (int x = 0; x<3; x++) {
				for (int y = 0; y<3; y++) {
					GameObject cubie = GameObject.Find (x.ToString () + "2" + y.ToString ());
					cubie.transform.parent = spinPoint.transform;
				}
			}

			if (checkforwin == true) {
				iTween.RotateTo (spinPoint, iTween.Hash ("y", angle, "time", time, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			} else {
				iTween.RotateTo (spinPoint, iTween.Hash ("y", angle, "time", time, "easetype", ease, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			}

			break;
		case 'V':
			// Middle slice x = 1, turned by +angle about x like R. V, W and H share spinPointVWH;
			// each whole-cube letter in Update uses only one of the three, so no two of them run
			// on it together.
			spinPoint = GameObject.Find ("spinPointVWH");					
			for (int x = 0; x<3; x++) {
				for (int y = 0; y<3; y++) {
					GameObject cubie = GameObject.Find ("1" + x.ToString () + y.ToString ());
					cubie.transform.parent = spinPoint.transform;
				}
			}

			if (checkforwin == true) {
				iTween.RotateTo (spinPoint, iTween.Hash ("x", angle, "time", time, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			} else {
				iTween.RotateTo (spinPoint, iTween.Hash ("x", angle, "time", time, "easetype", ease, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			}

			break;
		case 'W':
			// Middle slice z = 1 (names ending in 1), turned by −angle about z like F.
			spinPoint = GameObject.Find ("spinPointVWH");
			for (int y = 0; y<3; y++) {
				for (int z = 0; z<3; z++) {
					GameObject cubie = GameObject.Find (y.ToString () + z.ToString () + "1");
					cubie.transform.parent = spinPoint.transform;
				}
			}

			if (checkforwin == true) {
				iTween.RotateTo (spinPoint, iTween.Hash ("z", -angle, "time", time, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			} else {
				iTween.RotateTo (spinPoint, iTween.Hash ("z", -angle, "time", time, "easetype", ease, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			}

			break;
		case 'H':
			// Middle slice y = 1 (1 in the middle of the name), turned by −angle about y like D.
			spinPoint = GameObject.Find ("spinPointVWH");
			for (int y = 0; y<3; y++) {
				for (int z = 0; z<3; z++) {
					GameObject cubie = GameObject.Find (y.ToString () + "1" + z.ToString ());
					cubie.transform.parent = spinPoint.transform;
				}
			}


			if (checkforwin == true) {
				iTween.RotateTo (spinPoint, iTween.Hash ("y", -angle, "time", time, "easetype", ease, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			} else {
				iTween.RotateTo (spinPoint, iTween.Hash ("y", -angle, "time", time, "easetype", ease, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", this.gameObject));
			}

			break;
		// Any other first letter starts no tween, so neither callback runs for it; only the
		// temporary fields are cleared here.
		default:
			tempType = tempRotationType = string.Empty;
			break;
		}

	}


	/// <summary>
	/// iTween callback after a recorded move. Zeroing the spin point while the cubies are still its
	/// children swings them back to their home positions; they are then detached, and ChangeColors
	/// repaints them with the permuted stickers. Cubies therefore never move for good: positions
	/// and names stay fixed and only colors change, which is what lets CheckRotationType find a
	/// layer by name.
	/// </summary>
	void Reset (string localType)
	{
		GameObject spinPoint;

		// Maps the move letter to the same spin point CheckRotationType used for it.
		switch (localType [0]) {
		case 'F':
			spinPoint = GameObject.Find ("spinPointZ0");
			break;
		case 'B':						
			spinPoint = GameObject.Find ("spinPointZ2");
			break;
		case 'L':						
			spinPoint = GameObject.Find ("spinPointX0");
			break;
		case 'R':						
			spinPoint = GameObject.Find ("spinPointX2");
			break;
		case 'D':												
			spinPoint = GameObject.Find ("spinPointY0");
			break;
		case 'U':													
			spinPoint = GameObject.Find ("spinPointY2");
			break;
		case 'V':																						
		case 'W':																			
		case 'H':																			
			spinPoint = GameObject.Find ("spinPointVWH");
			break;
		default:
			spinPoint = new GameObject ();
			break;
		}

		// The order matters. Detaching first would leave the cubies turned in place, and zeroing
		// afterwards would only rotate an empty spin point.
		spinPoint.transform.eulerAngles = Vector3.zero;
		spinPoint.transform.DetachChildren ();			
		ChangeColors (localType);

		// Skipped while Control.unredo is set. Otherwise the counter text shows Init.moves
		// followed by Control.count, and Col.saveUndo and Col.saveColors run after ChangeColors,
		// so they see the updated sticker table.
		if (Control.unredo == false) {
			GameObject.Find ("count").guiText.text = Init.moves + Control.count.ToString ();
			Col.saveUndo ();
			Col.saveColors ();

			//Vitaz
			if (rotationType == string.Empty && Col.TestNaVyhru ()) {
				// The win test is skipped while rotationType holds a pending cube turn. On a win
				// the two music tracks drop to 0.2 volume, or 0 with music off, the congratulation
				// sound plays, and the "congratulations" object scales up over 2 s before iTween
				// calls LoadAchievements.
				musicGame.music_gp.audio.volume = Options.music ? 0.2f : 0;
				musicGame.music_tv.audio.volume = Options.music ? 0.2f : 0;

				
				sound.Play (sound.congratulation);		
				iTween.ScaleTo (GameObject.Find ("congratulations"), iTween.Hash ("scale", new Vector3 (.8f, .25f, 1f), "time", 2f, "easetype", "easeOutBack", "oncomplete", "LoadAchievements", "oncompletetarget", this.gameObject));
									
				print ("Koniec HRY! Pocet tahov: " + Control.count + " Cas: " + Time3.time);
				// Outside training mode the result goes to PlayerPrefs. The time is stored as
				// milliseconds divided by 10, so 83450 ms is written as "8345".
				if (!Init.training) {
					PlayerPrefs.SetInt ("FR3_pos", 1);
					PlayerPrefs.SetInt ("FR3_moves", Control.count);
					PlayerPrefs.SetString ("FR3_time", (Time3.ts.TotalMilliseconds / 10d).ToString ());
				}
			}
		}

		// Clearing tocenie is the step that lets Update start the next request, so it comes only
		// after the stickers are updated and saved.
		tempType = tempRotationType = string.Empty;
		tocenie = false;
		Control.clicked = -1;
	}



	/// <summary>
	/// Callback for turns started with checkforwin false: scramble turns and the three layers of a
	/// whole-cube turn. It restores and recolors the layer exactly as Reset does but never tests
	/// for a win.
	/// </summary>
	void Reset2 (string localType)
	{
		GameObject spinPoint;
		// Same letter-to-spin-point mapping as Reset and CheckRotationType.
		switch (localType [0]) {
		case 'F':
			spinPoint = GameObject.Find ("spinPointZ0");
			break;
		case 'B':						
			spinPoint = GameObject.Find ("spinPointZ2");
			break;
		case 'L':						
			spinPoint = GameObject.Find ("spinPointX0");
			break;
		case 'R':						
			spinPoint = GameObject.Find ("spinPointX2");
			break;
		case 'D':												
			spinPoint = GameObject.Find ("spinPointY0");
			break;
		case 'U':													
			spinPoint = GameObject.Find ("spinPointY2");
			break;
		case 'V':																						
		case 'W':																			
		case 'H':																			
			spinPoint = GameObject.Find ("spinPointVWH");
			break;
		default:
			spinPoint = new GameObject ();
			break;
		}
		

		// Zeroed before detaching so the cubies return to their home positions, as in Reset.
		spinPoint.transform.eulerAngles = Vector3.zero;
		spinPoint.transform.DetachChildren ();
		ChangeColors (localType);

		// Same bookkeeping as Reset, so the count text and saved colors stay current after a
		// scramble or cube turn.
		if (Control.unredo == false) {
			GameObject.Find ("count").guiText.text = Init.moves + Control.count.ToString ();
			Col.saveUndo ();
			Col.saveColors ();
		}

		// As in Reset, tocenie is released only after the stickers and saves are done.
		tempType = tempRotationType = string.Empty;
		tocenie = false;
		Control.clicked = -1;
	}

	/// <summary>
	/// Called by iTween when the congratulations scale-up finishes.
	/// </summary>
	void LoadAchievements ()
	{		
		//WII_U
				
		if (!Init.training) {
			// Outside training the game state is saved through SaveWiiU before the Achievements
			// scene loads; training returns to Menu0 instead.
			SaveWiiU.Save ();
			Application.LoadLevel ("Achievements");
		} else {
			Application.LoadLevel ("Menu0");
		}
	}
	
	/// <summary>
	/// Applies a move to the sticker table Col.color[face, a, b] and repaints. The repaint loop at
	/// the end fixes the faces: 0 is z = 0, 1 is z = 2, 2 is x = 0, 3 is x = 2, 4 is y = 0 and 5 is
	/// y = 2. They are indexed by (x, y) for faces 0 and 1, (y, z) for 2 and 3, and (x, z) for 4
	/// and 5. A face move cycles three-sticker rows of four neighbouring faces and turns the face's
	/// eight outer stickers; a slice move cycles four rows through the middle.
	/// </summary>
	void ChangeColors (string localType)
	{		
		// Slots 0–2 hold the first neighbour row, which the cycle overwrites before reading; slots
		// 3–4 hold the two face squares the face turn overwrites before reading. Slice moves use
		// only slots 0–2.
		Color[] tempColors = new Color[5];
		// Matched on the whole string, so "F" and "Fi" are separate cases; a string with no case
		// changes no sticker but still repaints.
		switch (localType) {
		case "F":
			// Saves face 5's row at z = 0, which is overwritten first in the cycle below.
			tempColors [0] = Col.color [5, 0, 0];
			tempColors [1] = Col.color [5, 1, 0];
			tempColors [2] = Col.color [5, 2, 0];

			// Saves face 0 squares (1,2) and (2,2), the two the face turn below overwrites before
			// reading. That turn moves the sticker at (x, y) to (y, 2 − x): (0,0) goes to (0,2),
			// (2,2) goes to (2,0) through slot 4, and (1,2) goes to (2,1) through slot 3.
			tempColors [3] = Col.color [0, 1, 2];
			tempColors [4] = Col.color [0, 2, 2];



			//PRESUN Z HORE NA LAVO
			Col.color [5, 0, 0] = Col.color [2, 0, 0];
			// The cycle runs face 2 into face 5, face 4 into 2, face 3 into 4, and the saved face
			// 5 row into 3. Each row is read before it is overwritten, so the order of these
			// blocks cannot change.
			Col.color [5, 1, 0] = Col.color [2, 1, 0];
			Col.color [5, 2, 0] = Col.color [2, 2, 0];


			//PRESUN Z LAVA DOLE
			Col.color [2, 0, 0] = Col.color [4, 2, 0];
			// The index order reverses on this row: (2,0,0) takes (4,2,0) and (2,2,0) takes
			// (4,0,0).
			Col.color [2, 1, 0] = Col.color [4, 1, 0];
			Col.color [2, 2, 0] = Col.color [4, 0, 0];


			//PRESUN Z DOLE DOPRAVA
			Col.color [4, 2, 0] = Col.color [3, 2, 0];
			Col.color [4, 1, 0] = Col.color [3, 1, 0];
			Col.color [4, 0, 0] = Col.color [3, 0, 0];


			//PRESUN Z PRAVA HORE


			Col.color [3, 2, 0] = tempColors [0];
			Col.color [3, 1, 0] = tempColors [1];
			Col.color [3, 0, 0] = tempColors [2];




			//ROTATE FACE__________________________________
			Col.color [0, 2, 2] = Col.color [0, 0, 2];
			Col.color [0, 1, 2] = Col.color [0, 0, 1];
			Col.color [0, 0, 2] = Col.color [0, 0, 0];
			Col.color [0, 0, 1] = Col.color [0, 1, 0];
			Col.color [0, 0, 0] = Col.color [0, 2, 0];
			Col.color [0, 1, 0] = Col.color [0, 2, 1];
			Col.color [0, 2, 0] = tempColors [4];
			Col.color [0, 2, 1] = tempColors [3];



			// If face 0's center holds white, the logo on it turns with the face. Col.angle steps
			// +1, wrapping 3 to 0, and cubie "110" material 3, the slot the repaint loop uses for
			// face 0, gets the texture Game/logo followed by that number.
			if (Col.color [0, 1, 1] == Col.white) {
				Col.angle++;
				if (Col.angle == 4) {
					Col.angle = 0;
				}
				GameObject.Find ("110").renderer.materials [3].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
			}

			break;
		// Inverse of F. The same rows cycle the other way (face 3 into 5, 4 into 3, 2 into 4,
		// saved 5 into 2), the ring moves (x, y) to (2 − y, x), and the logo angle steps −1,
		// wrapping 0 to 3.
		case "Fi":
			tempColors [0] = Col.color [5, 0, 0];
			tempColors [1] = Col.color [5, 1, 0];
			tempColors [2] = Col.color [5, 2, 0];

			tempColors [3] = Col.color [0, 0, 2];
			tempColors [4] = Col.color [0, 1, 2];


			//PRESUN Z HORE NA PRAVO

			Col.color [5, 0, 0] = Col.color [3, 2, 0];
			Col.color [5, 1, 0] = Col.color [3, 1, 0];
			Col.color [5, 2, 0] = Col.color [3, 0, 0];


			//PRESUN Z PRAVA DOLE

			Col.color [3, 2, 0] = Col.color [4, 2, 0];
			Col.color [3, 1, 0] = Col.color [4, 1, 0];
			Col.color [3, 0, 0] = Col.color [4, 0, 0];


			//PRESUN Z DOLE DOLAVA

			Col.color [4, 2, 0] = Col.color [2, 0, 0];
			Col.color [4, 1, 0] = Col.color [2, 1, 0];
			Col.color [4, 0, 0] = Col.color [2, 2, 0];


			//PRESUN Z LAVA HORE



			Col.color [2, 0, 0] = tempColors [0];
			Col.color [2, 1, 0] = tempColors [1];
			Col.color [2, 2, 0] = tempColors [2];


			//ROTATE FACE______________________________________
			Col.color [0, 0, 2] = Col.color [0, 2, 2];
			Col.color [0, 1, 2] = Col.color [0, 2, 1];
			Col.color [0, 2, 2] = Col.color [0, 2, 0];
			Col.color [0, 2, 1] = Col.color [0, 1, 0];
			Col.color [0, 2, 0] = Col.color [0, 0, 0];
			Col.color [0, 1, 0] = Col.color [0, 0, 1];
			Col.color [0, 0, 0] = tempColors [3];
			Col.color [0, 0, 1] = tempColors [4];



			if (Col.color [0, 1, 1] == Col.white) {
				Col.angle--;
				if (Col.angle == -1) {
					Col.angle = 3;
				}
				GameObject.Find ("110").renderer.materials [3].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
			}
			break;
			
		// Face 1 (z = 2) with the neighbour rows at z = 2. Its ring moves (x, y) to (2 − y, x),
		// the same index direction as Fi, matching B's tween using +angle where F uses −angle.
		case "B":
			tempColors [0] = Col.color [5, 2, 2];
			tempColors [1] = Col.color [5, 1, 2];
			tempColors [2] = Col.color [5, 0, 2];

			tempColors [3] = Col.color [1, 1, 2];
			tempColors [4] = Col.color [1, 0, 2];


			//PRESUN Z HORE NA PRAVO

			Col.color [5, 0, 2] = Col.color [3, 2, 2];
			Col.color [5, 1, 2] = Col.color [3, 1, 2];
			Col.color [5, 2, 2] = Col.color [3, 0, 2];


			//PRESUN Z PRAVA DOLE

			Col.color [3, 2, 2] = Col.color [4, 2, 2];
			Col.color [3, 1, 2] = Col.color [4, 1, 2];
			Col.color [3, 0, 2] = Col.color [4, 0, 2];


			//PRESUN Z DOLE DOLAVA

			Col.color [4, 2, 2] = Col.color [2, 0, 2];
			Col.color [4, 1, 2] = Col.color [2, 1, 2];
			Col.color [4, 0, 2] = Col.color [2, 2, 2];


			//PRESUN Z LAVA HORE



			Col.color [2, 0, 2] = tempColors [2];
			// The saved face 5 row is written back reversed: (2,0,2) takes the old (5,0,2) from
			// slot 2.
			Col.color [2, 1, 2] = tempColors [1];
			Col.color [2, 2, 2] = tempColors [0];


			//ROTATE FACE______________________________________
			Col.color [1, 0, 2] = Col.color [1, 2, 2];
			Col.color [1, 1, 2] = Col.color [1, 2, 1];
			Col.color [1, 2, 2] = Col.color [1, 2, 0];
			Col.color [1, 2, 1] = Col.color [1, 1, 0];
			Col.color [1, 2, 0] = Col.color [1, 0, 0];
			Col.color [1, 1, 0] = Col.color [1, 0, 1];
			Col.color [1, 0, 0] = tempColors [4];
			Col.color [1, 0, 1] = tempColors [3];



			// Logo on face 1's center, cubie "112" material 5, steps +1 with the same wrap.
			if (Col.color [1, 1, 1] == Col.white) {
				Col.angle++;
				if (Col.angle == 4) {
					Col.angle = 0;
				}
				GameObject.Find ("112").renderer.materials [5].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
			}
			break;
			
		// Inverse of B: the rows cycle the other way, the ring moves (x, y) to (y, 2 − x), and the
		// logo steps −1.
		case "Bi":
			tempColors [0] = Col.color [5, 2, 2];
			tempColors [1] = Col.color [5, 1, 2];
			tempColors [2] = Col.color [5, 0, 2];

			tempColors [3] = Col.color [1, 1, 2];
			tempColors [4] = Col.color [1, 2, 2];


			//PRESUN Z HORE NA PRAVO

			Col.color [5, 0, 2] = Col.color [2, 0, 2];
			Col.color [5, 1, 2] = Col.color [2, 1, 2];
			Col.color [5, 2, 2] = Col.color [2, 2, 2];


			//PRESUN Z PRAVA DOLE

			Col.color [2, 2, 2] = Col.color [4, 0, 2];
			Col.color [2, 1, 2] = Col.color [4, 1, 2];
			Col.color [2, 0, 2] = Col.color [4, 2, 2];


			//PRESUN Z DOLE DOLAVA

			Col.color [4, 2, 2] = Col.color [3, 2, 2];
			Col.color [4, 1, 2] = Col.color [3, 1, 2];
			Col.color [4, 0, 2] = Col.color [3, 0, 2];


			//PRESUN Z LAVA HORE



			Col.color [3, 2, 2] = tempColors [2];
			Col.color [3, 1, 2] = tempColors [1];
			Col.color [3, 0, 2] = tempColors [0];


			//ROTATE FACE______________________________________
			Col.color [1, 2, 2] = Col.color [1, 0, 2];
			Col.color [1, 1, 2] = Col.color [1, 0, 1];
			Col.color [1, 0, 2] = Col.color [1, 0, 0];
			Col.color [1, 0, 1] = Col.color [1, 1, 0];
			Col.color [1, 0, 0] = Col.color [1, 2, 0];
			Col.color [1, 1, 0] = Col.color [1, 2, 1];
			Col.color [1, 2, 0] = tempColors [4];
			Col.color [1, 2, 1] = tempColors [3];



			if (Col.color [1, 1, 1] == Col.white) {
				Col.angle--;
				if (Col.angle == -1) {
					Col.angle = 3;
				}
				GameObject.Find ("112").renderer.materials [5].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
			}
			break;
			
		// Face 2 (x = 0) with the rows at x = 0 of faces 5, 1, 4 and 0. Its ring is indexed (y, z)
		// and moves (y, z) to (z, 2 − y), e.g. (2,2) to (2,0); the logo on cubie "011" material 2
		// steps +1.
		case "L":
			tempColors [0] = Col.color [5, 0, 2];
			tempColors [1] = Col.color [5, 0, 1];
			tempColors [2] = Col.color [5, 0, 0];

			tempColors [3] = Col.color [2, 2, 0];
			tempColors [4] = Col.color [2, 2, 1];


			//PRESUN Z HORE DOLAVA

			Col.color [5, 0, 0] = Col.color [1, 0, 2];
			Col.color [5, 0, 1] = Col.color [1, 0, 1];
			Col.color [5, 0, 2] = Col.color [1, 0, 0];


			//PRESUN Z PRAVA HORE

			Col.color [1, 0, 2] = Col.color [4, 0, 2];
			Col.color [1, 0, 1] = Col.color [4, 0, 1];
			Col.color [1, 0, 0] = Col.color [4, 0, 0];


			//PRESUN Z DOLE PRAVA

			Col.color [4, 0, 2] = Col.color [0, 0, 0];
			Col.color [4, 0, 1] = Col.color [0, 0, 1];
			Col.color [4, 0, 0] = Col.color [0, 0, 2];

			Col.color [0, 0, 0] = tempColors [2];
			Col.color [0, 0, 1] = tempColors [1];
			Col.color [0, 0, 2] = tempColors [0];


			//ROTATE FACE______________________________________
			Col.color [2, 2, 0] = Col.color [2, 2, 2];
			Col.color [2, 2, 1] = Col.color [2, 1, 2];
			Col.color [2, 2, 2] = Col.color [2, 0, 2];
			Col.color [2, 1, 2] = Col.color [2, 0, 1];
			Col.color [2, 0, 2] = Col.color [2, 0, 0];
			Col.color [2, 0, 1] = Col.color [2, 1, 0];
			Col.color [2, 0, 0] = tempColors [3];
			Col.color [2, 1, 0] = tempColors [4];

			if (Col.color [2, 1, 1] == Col.white) {
				Col.angle++;
				if (Col.angle == 4) {
					Col.angle = 0;
				}
				GameObject.Find ("011").renderer.materials [2].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
			}
			break;
			
		// Inverse of L: the ring moves (y, z) to (2 − z, y), e.g. (0,0) to (2,0), and the logo
		// steps −1.
		case "Li":
			tempColors [0] = Col.color [5, 0, 2];
			tempColors [1] = Col.color [5, 0, 1];
			tempColors [2] = Col.color [5, 0, 0];

			tempColors [3] = Col.color [2, 2, 2];
			tempColors [4] = Col.color [2, 2, 1];


			//PRESUN Z HORE DOPRAVA

			Col.color [5, 0, 0] = Col.color [0, 0, 0];
			Col.color [5, 0, 1] = Col.color [0, 0, 1];
			Col.color [5, 0, 2] = Col.color [0, 0, 2];


			//PRESUN Z PRAVA DOLE

			Col.color [0, 0, 0] = Col.color [4, 0, 2];
			Col.color [0, 0, 1] = Col.color [4, 0, 1];
			Col.color [0, 0, 2] = Col.color [4, 0, 0];


			//PRESUN Z DOLE DOLAVA

			Col.color [4, 0, 2] = Col.color [1, 0, 2];
			Col.color [4, 0, 1] = Col.color [1, 0, 1];
			Col.color [4, 0, 0] = Col.color [1, 0, 0];


			//PRESUN Z LAVA HORE

			Col.color [1, 0, 2] = tempColors [2];
			Col.color [1, 0, 1] = tempColors [1];
			Col.color [1, 0, 0] = tempColors [0];



			//ROTATE FACE______________________________________
			Col.color [2, 2, 2] = Col.color [2, 2, 0];
			Col.color [2, 2, 1] = Col.color [2, 1, 0];
			Col.color [2, 2, 0] = Col.color [2, 0, 0];
			Col.color [2, 1, 0] = Col.color [2, 0, 1];
			Col.color [2, 0, 0] = Col.color [2, 0, 2];
			Col.color [2, 0, 1] = Col.color [2, 1, 2];
			Col.color [2, 0, 2] = tempColors [3];
			Col.color [2, 1, 2] = tempColors [4];

			if (Col.color [2, 1, 1] == Col.white) {
				Col.angle--;
				if (Col.angle == -1) {
					Col.angle = 3;
				}
				GameObject.Find ("011").renderer.materials [2].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
			}
			break;
			
		// Face 3 (x = 2). Its ring moves (y, z) to (2 − z, y), the same index direction as Li,
		// matching R's tween using +angle where L uses −angle; the logo on cubie "211" material 4
		// steps +1.
		case "R":
			tempColors [0] = Col.color [5, 2, 2];
			tempColors [1] = Col.color [5, 2, 1];
			tempColors [2] = Col.color [5, 2, 0];
			
			tempColors [3] = Col.color [3, 2, 2];
			tempColors [4] = Col.color [3, 2, 1];

			//PRESUN Z HORE DOLAVA
			
			Col.color [5, 2, 2] = Col.color [0, 2, 2];
			Col.color [5, 2, 1] = Col.color [0, 2, 1];
			Col.color [5, 2, 0] = Col.color [0, 2, 0];
			
			
			//PRESUN Z PRAVA DOLE
			
			Col.color [0, 2, 2] = Col.color [4, 2, 0];
			Col.color [0, 2, 1] = Col.color [4, 2, 1];
			Col.color [0, 2, 0] = Col.color [4, 2, 2];
			
			
			//PRESUN Z DOLE DOLAVA
			
			Col.color [4, 2, 0] = Col.color [1, 2, 0];
			Col.color [4, 2, 1] = Col.color [1, 2, 1];
			Col.color [4, 2, 2] = Col.color [1, 2, 2];
			
			
			//PRESUN Z LAVA HORE
			
			Col.color [1, 2, 0] = tempColors [0];
			Col.color [1, 2, 1] = tempColors [1];
			Col.color [1, 2, 2] = tempColors [2];
			
			
			
			//ROTATE FACE______________________________________
			Col.color [3, 2, 2] = Col.color [3, 2, 0];
			Col.color [3, 2, 1] = Col.color [3, 1, 0];
			Col.color [3, 2, 0] = Col.color [3, 0, 0];
			Col.color [3, 1, 0] = Col.color [3, 0, 1];
			Col.color [3, 0, 0] = Col.color [3, 0, 2];
			Col.color [3, 0, 1] = Col.color [3, 1, 2];
			Col.color [3, 0, 2] = tempColors [3];
			Col.color [3, 1, 2] = tempColors [4];
			
			if (Col.color [3, 1, 1] == Col.white) {
				Col.angle++;
				if (Col.angle == 4) {
					Col.angle = 0;
				}
				GameObject.Find ("211").renderer.materials [4].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
			}
			break;
			
		// Inverse of R: the ring moves (y, z) to (z, 2 − y) and the logo steps −1.
		case "Ri":
			tempColors [0] = Col.color [5, 2, 2];
			tempColors [1] = Col.color [5, 2, 1];
			tempColors [2] = Col.color [5, 2, 0];
			
			tempColors [3] = Col.color [3, 2, 0];
			tempColors [4] = Col.color [3, 2, 1];


			//PRESUN Z HORE DOPRAVA
			
			Col.color [5, 2, 2] = Col.color [1, 2, 0];
			Col.color [5, 2, 1] = Col.color [1, 2, 1];
			Col.color [5, 2, 0] = Col.color [1, 2, 2];
			
			
			//PRESUN Z PRAVA DOLE
			
			Col.color [1, 2, 0] = Col.color [4, 2, 0];
			Col.color [1, 2, 1] = Col.color [4, 2, 1];
			Col.color [1, 2, 2] = Col.color [4, 2, 2];
			
			
			//PRESUN Z DOLE DOLAVA
			
			Col.color [4, 2, 0] = Col.color [0, 2, 2];
			Col.color [4, 2, 1] = Col.color [0, 2, 1];
			Col.color [4, 2, 2] = Col.color [0, 2, 0];
			
			
			//PRESUN Z LAVA HORE
			
			Col.color [0, 2, 2] = tempColors [0];
			Col.color [0, 2, 1] = tempColors [1];
			Col.color [0, 2, 0] = tempColors [2];
			
			
			
			//ROTATE FACE______________________________________
			Col.color [3, 2, 0] = Col.color [3, 2, 2];
			Col.color [3, 2, 1] = Col.color [3, 1, 2];
			Col.color [3, 2, 2] = Col.color [3, 0, 2];
			Col.color [3, 1, 2] = Col.color [3, 0, 1];
			Col.color [3, 0, 2] = Col.color [3, 0, 0];
			Col.color [3, 0, 1] = Col.color [3, 1, 0];
			Col.color [3, 0, 0] = tempColors [3];
			Col.color [3, 1, 0] = tempColors [4];
			
			if (Col.color [3, 1, 1] == Col.white) {
				Col.angle--;
				if (Col.angle == -1) {
					Col.angle = 3;
				}
				GameObject.Find ("211").renderer.materials [4].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
			}
			break;
			
		// Face 4 (y = 0) with the rows at y = 0: face 2 into 0, 1 into 2, 3 into 1, saved 0 into
		// 3. Its ring is indexed (x, z) and moves (x, z) to (2 − z, x), e.g. (0,0) to (2,0); the
		// logo on cubie "101" material 6 steps +1.
		case "D":
			tempColors [0] = Col.color [0, 2, 0];
			tempColors [1] = Col.color [0, 1, 0];
			tempColors [2] = Col.color [0, 0, 0];
			
			tempColors [3] = Col.color [4, 2, 0];
			tempColors [4] = Col.color [4, 1, 0];

			//PRESUN Z PREDU DOLAVA
			
			Col.color [0, 2, 0] = Col.color [2, 0, 0];
			Col.color [0, 1, 0] = Col.color [2, 0, 1];
			Col.color [0, 0, 0] = Col.color [2, 0, 2];
			
			
			//PRESUN Z LAVA VZADU
			
			Col.color [2, 0, 0] = Col.color [1, 0, 0];
			Col.color [2, 0, 1] = Col.color [1, 1, 0];
			Col.color [2, 0, 2] = Col.color [1, 2, 0];
			
			
			//PRESUN Z VZADU DOPRAVA
			
			Col.color [1, 0, 0] = Col.color [3, 0, 2];
			Col.color [1, 1, 0] = Col.color [3, 0, 1];
			Col.color [1, 2, 0] = Col.color [3, 0, 0];
			
			
			//PRESUN Z PRAVA PREDU
			
			Col.color [3, 0, 2] = tempColors [0];
			Col.color [3, 0, 1] = tempColors [1];
			Col.color [3, 0, 0] = tempColors [2];
			
			
			
			//ROTATE FACE______________________________________
			Col.color [4, 2, 0] = Col.color [4, 0, 0];
			Col.color [4, 1, 0] = Col.color [4, 0, 1];
			Col.color [4, 0, 0] = Col.color [4, 0, 2];
			Col.color [4, 0, 1] = Col.color [4, 1, 2];
			Col.color [4, 0, 2] = Col.color [4, 2, 2];
			Col.color [4, 1, 2] = Col.color [4, 2, 1];
			Col.color [4, 2, 2] = tempColors [3];
			Col.color [4, 2, 1] = tempColors [4];
			
			if (Col.color [4, 1, 1] == Col.white) {
				Col.angle++;
				if (Col.angle == 4) {
					Col.angle = 0;
				}
				GameObject.Find ("101").renderer.materials [6].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
			}
			break;
			
		// Inverse of D: face 3 into 0, 1 into 3, 2 into 1, saved 0 into 2; the ring moves (x, z)
		// to (z, 2 − x) and the logo steps −1.
		case "Di":
			tempColors [0] = Col.color [0, 2, 0];
			tempColors [1] = Col.color [0, 1, 0];
			tempColors [2] = Col.color [0, 0, 0];
			
			tempColors [3] = Col.color [4, 0, 0];
			tempColors [4] = Col.color [4, 1, 0];


			//PRESUN ZO PREDU DOPRAVA
			
			Col.color [0, 2, 0] = Col.color [3, 0, 2];
			Col.color [0, 1, 0] = Col.color [3, 0, 1];
			Col.color [0, 0, 0] = Col.color [3, 0, 0];
			
			
			//PRESUN Z PRAVA VZADU
			
			Col.color [3, 0, 2] = Col.color [1, 0, 0];
			Col.color [3, 0, 1] = Col.color [1, 1, 0];
			Col.color [3, 0, 0] = Col.color [1, 2, 0];
			
			
			//PRESUN Z VZADU DOLAVA
			
			Col.color [1, 0, 0] = Col.color [2, 0, 0];
			Col.color [1, 1, 0] = Col.color [2, 0, 1];
			Col.color [1, 2, 0] = Col.color [2, 0, 2];
			
			
			//PRESUN Z LAVA PREDU
			
			Col.color [2, 0, 0] = tempColors [0];
			Col.color [2, 0, 1] = tempColors [1];
			Col.color [2, 0, 2] = tempColors [2];
			
			
			
			//ROTATE FACE______________________________________
			Col.color [4, 0, 0] = Col.color [4, 2, 0];
			Col.color [4, 1, 0] = Col.color [4, 2, 1];
			Col.color [4, 2, 0] = Col.color [4, 2, 2];
			Col.color [4, 2, 1] = Col.color [4, 1, 2];
			Col.color [4, 2, 2] = Col.color [4, 0, 2];
			Col.color [4, 1, 2] = Col.color [4, 0, 1];
			Col.color [4, 0, 2] = tempColors [3];
			Col.color [4, 0, 1] = tempColors [4];
			
			if (Col.color [4, 1, 1] == Col.white) {
				Col.angle--;
				if (Col.angle == -1) {
					Col.angle = 3;
				}
				GameObject.Find ("101").renderer.materials [6].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
			}
			break;
		// Face 5 (y = 2) with the rows at y = 2: face 2 into 1, 0 into 2, 3 into 0, saved 1 into
		// 3. Its ring moves (x, z) to (z, 2 − x); the logo on cubie "121" material 0 steps +1.
		case "U":
			tempColors [0] = Col.color [1, 2, 2];
			tempColors [1] = Col.color [1, 1, 2];
			tempColors [2] = Col.color [1, 0, 2];
			
			tempColors [3] = Col.color [5, 2, 2];
			tempColors [4] = Col.color [5, 1, 2];

			//PRESUN ZO PREDU DOPRAVA
			
			Col.color [1, 2, 2] = Col.color [2, 2, 2];
			Col.color [1, 1, 2] = Col.color [2, 2, 1];
			Col.color [1, 0, 2] = Col.color [2, 2, 0];
			
			
			//PRESUN Z PRAVA VZADU
			
			Col.color [2, 2, 2] = Col.color [0, 0, 2];
			Col.color [2, 2, 1] = Col.color [0, 1, 2];
			Col.color [2, 2, 0] = Col.color [0, 2, 2];
			
			
			//PRESUN Z VZADU DOLAVA
			
			Col.color [0, 0, 2] = Col.color [3, 2, 0];
			Col.color [0, 1, 2] = Col.color [3, 2, 1];
			Col.color [0, 2, 2] = Col.color [3, 2, 2];
			
			
			//PRESUN Z LAVA PREDU
			
			Col.color [3, 2, 0] = tempColors [0];
			Col.color [3, 2, 1] = tempColors [1];
			Col.color [3, 2, 2] = tempColors [2];
			
			
			
			//ROTATE FACE______________________________________
			Col.color [5, 2, 2] = Col.color [5, 0, 2];
			Col.color [5, 1, 2] = Col.color [5, 0, 1];
			Col.color [5, 0, 2] = Col.color [5, 0, 0];
			Col.color [5, 0, 1] = Col.color [5, 1, 0];
			Col.color [5, 0, 0] = Col.color [5, 2, 0];
			Col.color [5, 1, 0] = Col.color [5, 2, 1];
			Col.color [5, 2, 0] = tempColors [3];
			Col.color [5, 2, 1] = tempColors [4];
			
			if (Col.color [5, 1, 1] == Col.white) {
				Col.angle++;
				if (Col.angle == 4) {
					Col.angle = 0;
				}
				GameObject.Find ("121").renderer.materials [0].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
			}
			break;
		// Inverse of U: the cycle runs the other way and the ring moves (x, z) to (2 − z, x); the
		// logo steps −1.
		case "Ui":
			tempColors [0] = Col.color [1, 2, 2];
			tempColors [1] = Col.color [1, 1, 2];
			tempColors [2] = Col.color [1, 0, 2];
			
			tempColors [3] = Col.color [5, 0, 2];
			tempColors [4] = Col.color [5, 1, 2];


			//PRESUN ZO PREDU DOLAVA
			
			Col.color [1, 2, 2] = Col.color [3, 2, 0];
			Col.color [1, 1, 2] = Col.color [3, 2, 1];
			Col.color [1, 0, 2] = Col.color [3, 2, 2];
			
			
			//PRESUN Z PRAVA VZADU
			
			Col.color [3, 2, 0] = Col.color [0, 0, 2];
			Col.color [3, 2, 1] = Col.color [0, 1, 2];
			Col.color [3, 2, 2] = Col.color [0, 2, 2];
			
			
			//PRESUN Z VZADU DOPRAVA
			
			Col.color [0, 0, 2] = Col.color [2, 2, 2];
			Col.color [0, 1, 2] = Col.color [2, 2, 1];
			Col.color [0, 2, 2] = Col.color [2, 2, 0];
			
			
			//PRESUN Z LAVA PREDU
			
			Col.color [2, 2, 2] = tempColors [0];
			Col.color [2, 2, 1] = tempColors [1];
			Col.color [2, 2, 0] = tempColors [2];
			
			
			
			//ROTATE FACE______________________________________
			Col.color [5, 0, 2] = Col.color [5, 2, 2];
			Col.color [5, 1, 2] = Col.color [5, 2, 1];
			Col.color [5, 2, 2] = Col.color [5, 2, 0];
			Col.color [5, 2, 1] = Col.color [5, 1, 0];
			Col.color [5, 2, 0] = Col.color [5, 0, 0];
			Col.color [5, 1, 0] = Col.color [5, 0, 1];
			Col.color [5, 0, 0] = tempColors [3];
			Col.color [5, 0, 1] = tempColors [4];
			
			if (Col.color [5, 1, 1] == Col.white) {
				Col.angle--;
				if (Col.angle == -1) {
					Col.angle = 3;
				}
				GameObject.Find ("121").renderer.materials [0].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
			}
			break;
		// Slice x = 1: rows through faces 5, 0, 4 and 1 cycle face 0 into 5, 4 into 0, 1 into 4
		// and saved 5 into 1. The rows include the face centers, so the white center can change
		// face, and the face turn step is absent.
		case "V":
			tempColors [0] = Col.color [5, 1, 2];
			tempColors [1] = Col.color [5, 1, 1];
			tempColors [2] = Col.color [5, 1, 0];


			//PRESUN ZO PREDU DOPRAVA
			
			Col.color [5, 1, 2] = Col.color [0, 1, 2];
			Col.color [5, 1, 1] = Col.color [0, 1, 1];
			Col.color [5, 1, 0] = Col.color [0, 1, 0];
			
			
			//PRESUN Z PRAVA VZADU
			
			Col.color [0, 1, 2] = Col.color [4, 1, 0];
			Col.color [0, 1, 1] = Col.color [4, 1, 1];
			Col.color [0, 1, 0] = Col.color [4, 1, 2];
			
			
			//PRESUN Z VZADU DOLAVA
			
			Col.color [4, 1, 0] = Col.color [1, 1, 0];
			Col.color [4, 1, 1] = Col.color [1, 1, 1];
			Col.color [4, 1, 2] = Col.color [1, 1, 2];
			
			
			//PRESUN Z LAVA PREDU
			
			Col.color [1, 1, 0] = tempColors [0];
			Col.color [1, 1, 1] = tempColors [1];
			Col.color [1, 1, 2] = tempColors [2];
		
			// The branch is chosen by the face whose center now holds white. That face gets the
			// logo, and the face the white center came from is set back to Game/texture: white on
			// 5 came from 0, on 0 from 4, on 4 from 1, on 1 from 5. Col.angle changes by +1, +2, 0
			// or +1 for those four cases.
			if (Col.color [5, 1, 1] == Col.white) {
				Col.angle++;
				if (Col.angle == 4) {
					Col.angle = 0;
				}
				GameObject.Find ("121").renderer.materials [0].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("110").renderer.materials [3].mainTexture = (Texture)Resources.Load ("Game/texture");
				
			}  else if (Col.color [0, 1, 1] == Col.white) {
				// A step of +2 wraps by hand: 3 + 2 = 5 becomes 1, and 2 + 2 = 4 becomes 0.
				Col.angle = Col.angle + 2;
				if (Col.angle == 4) {
					Col.angle = 0;
				} else if (Col.angle == 5) {
					Col.angle = 1;
				}
				GameObject.Find ("110").renderer.materials [3].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("101").renderer.materials [6].mainTexture = (Texture)Resources.Load ("Game/texture");
								
			} else if (Col.color [4, 1, 1] == Col.white) {
				GameObject.Find ("101").renderer.materials [6].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("112").renderer.materials [5].mainTexture = (Texture)Resources.Load ("Game/texture");
			
			}
			else if(Col.color [1, 1, 1] == Col.white) {
				Col.angle++;
				if (Col.angle == 4) {
					Col.angle = 0;
				}
				GameObject.Find ("112").renderer.materials [5].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("121").renderer.materials [0].mainTexture = (Texture)Resources.Load ("Game/texture");
			}
			break;
		// Inverse of V: face 1 into 5, 4 into 1, 0 into 4, saved 5 into 0. The logo follows the
		// white center the same way, with angle changes of −1, 0, −2 or −1.
		case "Vi":
			tempColors [0] = Col.color [5, 1, 2];
			tempColors [1] = Col.color [5, 1, 1];
			tempColors [2] = Col.color [5, 1, 0];


			//PRESUN ZO PREDU DOLAVA
			
			Col.color [5, 1, 2] = Col.color [1, 1, 0];
			Col.color [5, 1, 1] = Col.color [1, 1, 1];
			Col.color [5, 1, 0] = Col.color [1, 1, 2];
			
			
			//PRESUN Z PRAVA VZADU
			
			Col.color [1, 1, 0] = Col.color [4, 1, 0];
			Col.color [1, 1, 1] = Col.color [4, 1, 1];
			Col.color [1, 1, 2] = Col.color [4, 1, 2];
			
			
			//PRESUN Z VZADU DOPRAVA
			
			Col.color [4, 1, 0] = Col.color [0, 1, 2];
			Col.color [4, 1, 1] = Col.color [0, 1, 1];
			Col.color [4, 1, 2] = Col.color [0, 1, 0];
			
			
			//PRESUN Z LAVA PREDU
			
			Col.color [0, 1, 2] = tempColors [0];
			Col.color [0, 1, 1] = tempColors [1];
			Col.color [0, 1, 0] = tempColors [2];

			if (Col.color [5, 1, 1] == Col.white) {
				Col.angle--;
				if (Col.angle == -1) {
					Col.angle = 3;
				}
				GameObject.Find ("121").renderer.materials [0].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("112").renderer.materials [5].mainTexture = (Texture)Resources.Load ("Game/texture");
			
			}  else if (Col.color [1, 1, 1] == Col.white) {
				GameObject.Find ("112").renderer.materials [5].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("101").renderer.materials [6].mainTexture = (Texture)Resources.Load ("Game/texture");
			
			} else if (Col.color [4, 1, 1] == Col.white) {
				// A step of −2 wraps by hand: 1 − 2 = −1 becomes 3, and 0 − 2 = −2 becomes 2.
				Col.angle = Col.angle - 2;
				if (Col.angle == -1) {
					Col.angle = 3;
				} else if (Col.angle == -2) {
					Col.angle = 2;
				}
				GameObject.Find ("101").renderer.materials [6].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("110").renderer.materials [3].mainTexture = (Texture)Resources.Load ("Game/texture");
				
			}
			else if(Col.color [0, 1, 1] == Col.white) {
				Col.angle--;
				if (Col.angle == -1) {
					Col.angle = 3;
				}
				GameObject.Find ("110").renderer.materials [3].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("121").renderer.materials [0].mainTexture = (Texture)Resources.Load ("Game/texture");
			}
			break;
		// Slice z = 1: face 2 into 5, 4 into 2, 3 into 4, saved 5 into 3, with some rows reversed,
		// e.g. (2,2,1) takes (4,0,1). The logo follows the white center; the angle changes by −2,
		// −1, −1 or 0 depending on the face that now holds it.
		case "W":
			tempColors [0] = Col.color [5, 2, 1];
			tempColors [1] = Col.color [5, 1, 1];
			tempColors [2] = Col.color [5, 0, 1];


			//PRESUN ZO VRCHU NA LAVO
			
			Col.color [5, 2, 1] = Col.color [2, 2, 1];
			Col.color [5, 1, 1] = Col.color [2, 1, 1];
			Col.color [5, 0, 1] = Col.color [2, 0, 1];
			
			
			//PRESUN ZO LAVA DOLE
			
			Col.color [2, 2, 1] = Col.color [4, 0, 1];
			Col.color [2, 1, 1] = Col.color [4, 1, 1];
			Col.color [2, 0, 1] = Col.color [4, 2, 1];
			
			
			//PRESUN ZO DOLE NA PRAVO
			
			Col.color [4, 0, 1] = Col.color [3, 0, 1];
			Col.color [4, 1, 1] = Col.color [3, 1, 1];
			Col.color [4, 2, 1] = Col.color [3, 2, 1];
			
			
			//PRESUN Z PRAVA HORE
			
			Col.color [3, 0, 1] = tempColors [0];
			Col.color [3, 1, 1] = tempColors [1];
			Col.color [3, 2, 1] = tempColors [2];
			
			if (Col.color [5, 1, 1] == Col.white) {
				Col.angle = Col.angle - 2;
				if (Col.angle == -1) {
					Col.angle = 3;
				} else if (Col.angle == -2) {
					Col.angle = 2;
				}
				GameObject.Find ("121").renderer.materials [0].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("011").renderer.materials [2].mainTexture = (Texture)Resources.Load ("Game/texture");
				
			} else if (Col.color [2, 1, 1] == Col.white) {
				Col.angle--;
				if (Col.angle == -1) {
					Col.angle = 3;
				}
				GameObject.Find ("011").renderer.materials [2].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("101").renderer.materials [6].mainTexture = (Texture)Resources.Load ("Game/texture");
			
			} else if (Col.color [4, 1, 1] == Col.white) {
				Col.angle--;
				if (Col.angle == -1) {
					Col.angle = 3;
				}
				GameObject.Find ("101").renderer.materials [6].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("211").renderer.materials [4].mainTexture = (Texture)Resources.Load ("Game/texture");
				
			} else if (Col.color [3, 1, 1] == Col.white) {
				GameObject.Find ("211").renderer.materials [4].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("121").renderer.materials [0].mainTexture = (Texture)Resources.Load ("Game/texture");
			}
			break;
		// Inverse of W: face 3 into 5, 4 into 3, 2 into 4, saved 5 into 2. The logo follows with
		// angle changes of 0, +1, +1 or +2.
		case "Wi":
			tempColors [0] = Col.color [5, 2, 1];
			tempColors [1] = Col.color [5, 1, 1];
			tempColors [2] = Col.color [5, 0, 1];


			//PRESUN Z VRCHU HORE DOPRAVA
			
			Col.color [5, 2, 1] = Col.color [3, 0, 1];
			Col.color [5, 1, 1] = Col.color [3, 1, 1];
			Col.color [5, 0, 1] = Col.color [3, 2, 1];
			
			
			//PRESUN Z PRAVA DOLE
			
			Col.color [3, 0, 1] = Col.color [4, 0, 1];
			Col.color [3, 1, 1] = Col.color [4, 1, 1];
			Col.color [3, 2, 1] = Col.color [4, 2, 1];
			
			
			//PRESUN Z DOLE DOLAVA
			
			Col.color [4, 0, 1] = Col.color [2, 2, 1];
			Col.color [4, 1, 1] = Col.color [2, 1, 1];
			Col.color [4, 2, 1] = Col.color [2, 0, 1];
			
			
			//PRESUN Z LAVA Z VRCHU
			
			Col.color [2, 2, 1] = tempColors [0];
			Col.color [2, 1, 1] = tempColors [1];
			Col.color [2, 0, 1] = tempColors [2];


			if (Col.color [5, 1, 1] == Col.white) {
				GameObject.Find ("121").renderer.materials [0].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("211").renderer.materials [4].mainTexture = (Texture)Resources.Load ("Game/texture");
				
			} else if (Col.color [3, 1, 1] == Col.white) {
				Col.angle++;
				if (Col.angle == 4) {
					Col.angle = 0;
				}
				GameObject.Find ("211").renderer.materials [4].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("101").renderer.materials [6].mainTexture = (Texture)Resources.Load ("Game/texture");
				
			} else if (Col.color [4, 1, 1] == Col.white) {
				Col.angle++;
				if (Col.angle == 4) {
					Col.angle = 0;
				}
				GameObject.Find ("101").renderer.materials [6].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("011").renderer.materials [2].mainTexture = (Texture)Resources.Load ("Game/texture");
			} else if (Col.color [2, 1, 1] == Col.white) {
				Col.angle = Col.angle + 2;
				if (Col.angle == 4) {
					Col.angle = 0;
				} else if (Col.angle == 5) {
					Col.angle = 1;
				}
				GameObject.Find ("011").renderer.materials [2].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("121").renderer.materials [0].mainTexture = (Texture)Resources.Load ("Game/texture");
			}
			break;
		// Slice y = 1: face 2 into 0, 1 into 2, 3 into 1, saved 0 into 3. Here the logo moves to
		// the face that now holds white without any change to Col.angle.
		case "H":
			tempColors [0] = Col.color [0, 2, 1];
			tempColors [1] = Col.color [0, 1, 1];
			tempColors [2] = Col.color [0, 0, 1];


			//PRESUN Z VRCHU HORE DOLAVA
			
			Col.color [0, 2, 1] = Col.color [2, 1, 0];
			Col.color [0, 1, 1] = Col.color [2, 1, 1];
			Col.color [0, 0, 1] = Col.color [2, 1, 2];
			
			
			//PRESUN Z PRAVA HORE
			
			Col.color [2, 1, 0] = Col.color [1, 0, 1];
			Col.color [2, 1, 1] = Col.color [1, 1, 1];
			Col.color [2, 1, 2] = Col.color [1, 2, 1];
			
			
			//PRESUN Z DOLE DOPRAVA
			
			Col.color [1, 0, 1] = Col.color [3, 1, 2];
			Col.color [1, 1, 1] = Col.color [3, 1, 1];
			Col.color [1, 2, 1] = Col.color [3, 1, 0];
			
			
			//PRESUN Z DOLE VZADU
			
			Col.color [3, 1, 2] = tempColors [0];
			Col.color [3, 1, 1] = tempColors [1];
			Col.color [3, 1, 0] = tempColors [2];

			if (Col.color [0, 1, 1] == Col.white) {
				GameObject.Find ("110").renderer.materials [3].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("011").renderer.materials [2].mainTexture = (Texture)Resources.Load ("Game/texture");
				
			}  else if (Col.color [2, 1, 1] == Col.white) {
				GameObject.Find ("011").renderer.materials [2].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("112").renderer.materials [5].mainTexture = (Texture)Resources.Load ("Game/texture");
			
			}  else if (Col.color [1, 1, 1] == Col.white) {
				GameObject.Find ("112").renderer.materials [5].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("211").renderer.materials [4].mainTexture = (Texture)Resources.Load ("Game/texture");
				
			}  else if (Col.color [3, 1, 1] == Col.white) {
				GameObject.Find ("211").renderer.materials [4].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("110").renderer.materials [3].mainTexture = (Texture)Resources.Load ("Game/texture");
			}
			break;
		// Inverse of H: face 3 into 0, 1 into 3, 2 into 1, saved 0 into 2; again the logo moves
		// without changing Col.angle.
		case "Hi":
			tempColors [0] = Col.color [0, 2, 1];
			tempColors [1] = Col.color [0, 1, 1];
			tempColors [2] = Col.color [0, 0, 1];


			//PRESUN Z VRCHU HORE DOPRAVA
			
			Col.color [0, 2, 1] = Col.color [3, 1, 2];
			Col.color [0, 1, 1] = Col.color [3, 1, 1];
			Col.color [0, 0, 1] = Col.color [3, 1, 0];
			
			
			//PRESUN Z PRAVA DOLE
			
			Col.color [3, 1, 2] = Col.color [1, 0, 1];
			Col.color [3, 1, 1] = Col.color [1, 1, 1];
			Col.color [3, 1, 0] = Col.color [1, 2, 1];
			
			
			//PRESUN Z DOLE DOLAVA
			
			Col.color [1, 0, 1] = Col.color [2, 1, 0];
			Col.color [1, 1, 1] = Col.color [2, 1, 1];
			Col.color [1, 2, 1] = Col.color [2, 1, 2];
			
			
			//PRESUN Z LAVA VZADU
			
			Col.color [2, 1, 0] = tempColors [0];
			Col.color [2, 1, 1] = tempColors [1];
			Col.color [2, 1, 2] = tempColors [2];

			if (Col.color [0, 1, 1] == Col.white) {
				GameObject.Find ("110").renderer.materials [3].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("211").renderer.materials [4].mainTexture = (Texture)Resources.Load ("Game/texture");
				
			} else if (Col.color [3, 1, 1] == Col.white) {

				
				GameObject.Find ("211").renderer.materials [4].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("112").renderer.materials [5].mainTexture = (Texture)Resources.Load ("Game/texture");
				
			} else if (Col.color [1, 1, 1] == Col.white) {

				
				GameObject.Find ("112").renderer.materials [5].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("011").renderer.materials [2].mainTexture = (Texture)Resources.Load ("Game/texture");
				
			} else if (Col.color [2, 1, 1] == Col.white) {

				
				GameObject.Find ("011").renderer.materials [2].mainTexture = (Texture)Resources.Load ("Game/logo" + Col.angle);
				GameObject.Find ("110").renderer.materials [3].mainTexture = (Texture)Resources.Load ("Game/texture");
			}
			break;
		}

		// Repaints all 27 cubies from Col.color after any move. Each cubie gets the sticker for
		// every outer face it touches, so a corner sets three materials, an edge two, a face
		// center one, and the middle cubie "111" none. Each face uses a fixed material slot, the
		// same slots the logo code above writes textures to.
		for (int x = 0; x<3; x++) {
			for (int y = 0; y<3; y++) {
				for (int z = 0; z<3; z++) {
					// The name is the three coordinates as digits, e.g. x = 2, y = 0, z = 1 gives
					// "201".
					GameObject cubie = GameObject.Find (x.ToString () + y.ToString () + z.ToString ());

					if (z == 0) {
						// Face 0 is indexed by (x, y), so cubie "120" shows Col.color[0, 1, 2].
						cubie.renderer.materials [3].color = Col.color [0, x, y];
					} 
					
					if (z == 2) {
						cubie.renderer.materials [5].color = Col.color [1, x, y];
					}

					if (x == 0) {
						// The x faces are indexed by (y, z), so cubie "021" shows Col.color[2, 2,
						// 1] on material 2.
						cubie.renderer.materials [2].color = Col.color [2, y, z];
					}
										
					if (x == 2) {
						cubie.renderer.materials [4].color = Col.color [3, y, z];
					}
							
					if (y == 0) {
						// The y faces are indexed by (x, z), so cubie "201" shows Col.color[4, 2,
						// 1] on material 6.
						cubie.renderer.materials [6].color = Col.color [4, x, z];
					}
					
					if (y == 2) {
						cubie.renderer.materials [0].color = Col.color [5, x, z];
					}
				}
			}
		}
	}


	
}
