/*
 * Turns pointer drags and gamepad buttons into requests for Rotate2, setting Rotate2.type for a
 * layer turn or Rotate2.rotationType for a whole-cube spin, and tilts the camera rig itself with
 * iTween. Update first plays the queued move string in sekvencia one move at a time while
 * Rotate2.tocenie is false, then tracks pointer drags through the clicked state and hands a drag
 * of more than 25 pixels to StylusInput, then reads the gamepad stick and buttons. Static fields
 * share the move count, history, scrambled flag and drag state with Col2. Start can build a random
 * scramble string through NastavNaMiesanie.
 */
using UnityEngine;
using System.Collections;

public class Control2 : MonoBehaviour
{
	/// <summary>
	/// Highlight frame for the layer the gamepad stick points at; it is reparented to a spin point
	/// while shown and detached when hidden.
	/// </summary>
	public GameObject ram;
	/// <summary>
	/// Easing and duration in seconds for every camera tilt tween.
	/// </summary>
	private string easetype = "easeOutQuart";
	private float time = 0.25f;

	public static bool miesanie;
	/// <summary>
	/// Queue of moves as letters, an "i" after a letter marking the inverse, e.g. "FiU"; Update
	/// consumes it one move per pass while unredo is set.
	/// </summary>
	public static string sekvencia;
	/// <summary>
	/// Moves shown in the "count" label; changed by one when a queued sequence finishes and set to
	/// 0 when a scramble is generated.
	/// </summary>
	public static int count;
	/// <summary>
	/// True while sekvencia is being played; pointer and gamepad moves are ignored meanwhile.
	/// </summary>
	public static bool unredo;
	/// <summary>
	/// Move history, persisted by Col2.saveUndo and read back by Col2.loadColors.
	/// </summary>
	public static ArrayList tahy = new ArrayList ();
	/// <summary>
	/// Set while the cube is scrambled; gates gamepad input, cube drags and the win check in Col2,
	/// and is restored from "zamiesaneR2" at Start.
	/// </summary>
	public static bool zamiesane;
	/// <summary>
	/// Pointer drag state: 0 waiting for a press that hits a collider, 1 pressed with fpos
	/// recorded, 2 drag already used, -1 re-anchor at the current pointer without a new raycast,
	/// keeping clickedName.
	/// </summary>
	public static int clicked;
	/// <summary>
	/// Direction group locked for the current press ("h", "v", "hv" or "vh"); cleared on release,
	/// so one press cannot switch groups.
	/// </summary>
	public static string type;
	/// <summary>
	/// Chooses whether finishing a sequence lowers count (when set) or raises it.
	/// </summary>
	public static bool undo;
	private string clickedName;
	private Vector3 fpos;

	
	void Awake () {
		Init.training = Application.loadedLevelName == "Training";
	}
	
	//Start
	void Start ()
	{
		// Restores the scrambled flag and clears transient input state so a scene load starts
		// idle.
		if (PlayerPrefs.GetInt ("zamiesaneR2", 0) == 1) {
			zamiesane = true;
		} else {
			zamiesane = false;
		}
		
		miesanie = false;
		Rotate2.tocenie = false;
		unredo = false;
		undo = false;
		clicked = 0;
		type = "";

		// A fresh game zeroes the timer in memory and PlayerPrefs before generating a scramble.
		if (CreateCube2.loadNewColors) {
			Time2.time = "0.0:0:0.0";
			PlayerPrefs.SetString ("time2", Time2.time);
			Time2.ts = new System.TimeSpan (0, 0, 0, 0, 0);
			NastavNaMiesanie ();
		}
	}

	void OnGUI () {


	}
	
	//Game loop
	void Update () {
		//Navratova sekvencia
		if (!Rotate2.tocenie && unredo) {
			// One move per pass: the first character goes to rotationType if it is l, k, f, d, h
			// or g, otherwise to type, and a following 'i' is appended to type and dropped. E.g.
			// "FiU" gives type "Fi" leaving "U", then type "U" leaving "".
			if (sekvencia.Length > 0) {
				if (sekvencia [0] == 'l' || sekvencia [0] == 'k' || sekvencia [0] == 'f' || sekvencia [0] == 'd' || sekvencia [0] == 'h' || sekvencia [0] == 'g') {
					Rotate2.rotationType = sekvencia [0] + "";
				} else {
					Rotate2.type = sekvencia [0] + "";
				}
				
				if (sekvencia.Length > 1) {
					sekvencia = sekvencia.Substring (1);
					
					if (sekvencia [0] == 'i') {
						Rotate2.type += "i";
						
						if (sekvencia.Length > 1) {
							sekvencia = sekvencia.Substring (1);
						} else {
							sekvencia = "";
						}					
					}
				} else {
					sekvencia = "";
				}
			} else {
				// An empty queue ends playback: count moves by one in the direction undo chose,
				// label and PlayerPrefs are updated, and clicked = 2 keeps a press still held from
				// starting a drag.
				unredo = false;
				
				if (undo) {
					count--;
					undo = false;
				} else {
					count++;
				}

				GameObject.Find ("count").guiText.text = Init.moves + "" + count;
				Col2.saveUndo ();
				Col2.saveColors ();
				clicked = 2;
			}
		}
		
		//Klikanie mysou
		if (Input.GetMouseButton (0)) {
			if (!Rotate2.tocenie && !unredo && !Menu.on) {
				// After a camera tween or rejected drag only the start point is reset, so holding
				// the button continues the drag on the same clickedName.
				if (clicked == -1) {
					fpos = Input.mousePosition;
					clicked = 1;
				} else if (clicked == 0) {
					RaycastHit hit;

					// A press that hits no collider stays in state 0 and is retried each frame
					// while held.
					if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit)) {
						print (hit.transform.name);
						clickedName = hit.transform.name;
						fpos = Input.mousePosition;
						clicked = 1;
					}
				} else if (clicked == 1 && Vector3.Distance (Input.mousePosition, fpos) > 25) {
					clicked = 2;
					StylusInput ();
				}
			}
		} else {
			clicked = 0;
			type = "";
		}
		
		//Ovladac mimo dotyku
		if (!Menu.on && zamiesane) {
			// A dead zone of squared length 0.05 (length about 0.22) applies; within 22.5° of up,
			// down, lower right (1,-1), upper left, upper right (1,1) or lower left picks a spin
			// point. E.g. stick straight right is 90° from up and 45° from both diagonals, so no
			// cone matches and the frame hides.
			if (WiiUInput.GetGamePad ().leftStick.sqrMagnitude > 0.05f) {
				float a = Vector2.Angle (WiiUInput.GetGamePad ().leftStick, new Vector2 (0, 1));
				float b = Vector2.Angle (WiiUInput.GetGamePad ().leftStick, new Vector2 (1, -1));
				float c = Vector2.Angle (WiiUInput.GetGamePad ().leftStick, new Vector2 (1, 1));
				ram.SetActive (true);
				
				if (a < 22.5f) {
					ram.transform.parent = GameObject.Find ("spinPointY1").transform;
					ram.transform.localEulerAngles = new Vector3 (90, 0, 0);
				} else if (a > 157.5f) {
					ram.transform.parent = GameObject.Find ("spinPointY0").transform;
					ram.transform.localEulerAngles = new Vector3 (90, 0, 0);
				} else if (b < 22.5f) {
					ram.transform.parent = GameObject.Find ("spinPointZ0").transform;
					ram.transform.localEulerAngles = new Vector3 (0, 0, 0);
				} else if (b > 157.5f) {
					ram.transform.parent = GameObject.Find ("spinPointZ1").transform;
					ram.transform.localEulerAngles = new Vector3 (0, 0, 0);
				} else if (c < 22.5f) {
					ram.transform.parent = GameObject.Find ("spinPointX1").transform;
					ram.transform.localEulerAngles = new Vector3 (0, 90, 0);
				} else if (c > 157.5f) {
					ram.transform.parent = GameObject.Find ("spinPointX0").transform;
					ram.transform.localEulerAngles = new Vector3 (0, 90, 0);
				} else {
					ram.SetActive (false);
				}
				
				// Zeroing the local position after reparenting centers the frame on the chosen
				// spin point.
				ram.transform.localPosition = Vector3.zero;
			} else if (ram.activeSelf) {
				// Detaching before hiding keeps the frame from following a spin point while
				// inactive.
				ram.transform.parent = null;
				ram.SetActive (false);
			}
		} else if (ram.activeSelf) {
			ram.transform.parent = null;
			ram.SetActive (false);
		}
		
		//Olovnik mimo dotyku
		if (!Rotate2.tocenie && !unredo && zamiesane && !Input.GetMouseButton (0) && !Menu.on) {
			// A turns the layer picked by the same six cones as the frame, B its inverse; without
			// the stick beyond the dead zone, A and B fall through to the checks below, and a
			// stick between cones sets nothing.
			if ((WiiUInput.GetGamePad ().GetButtonDown (WiiUGamePadButton.WPAD_BUTTON_A) || WiiUInput.GetGamePad ().GetButtonDown (WiiUGamePadButton.WPAD_BUTTON_B)) && WiiUInput.GetGamePad ().leftStick.sqrMagnitude > 0.05f) {
				float a = Vector2.Angle (WiiUInput.GetGamePad ().leftStick, Vector2.up);
				float b = Vector2.Angle (WiiUInput.GetGamePad ().leftStick, new Vector2 (1, -1));
				float c = Vector2.Angle (WiiUInput.GetGamePad ().leftStick, new Vector2 (1, 1));
				
				if (WiiUInput.GetGamePad ().GetButtonDown (WiiUGamePadButton.WPAD_BUTTON_A)) {
					if (a < 22.5f) {
						Rotate2.type = "U";
					} else if (a > 157.5f) {
						Rotate2.type = "D";
					} else if (b < 22.5f) {
						Rotate2.type = "F";
					} else if (b > 157.5f) {
						Rotate2.type = "B";
					} else if (c < 22.5f) {
						Rotate2.type = "R";
					} else if (c > 157.5f) {
						Rotate2.type = "L";
					}
				} else if (WiiUInput.GetGamePad ().GetButtonDown (WiiUGamePadButton.WPAD_BUTTON_B)) {
					if (a < 22.5f) {
						Rotate2.type = "Ui";
					} else if (a > 157.5f) {
						Rotate2.type = "Di";
					} else if (b < 22.5f) {
						Rotate2.type = "Fi";
					} else if (b > 157.5f) {
						Rotate2.type = "Bi";
					} else if (c < 22.5f) {
						Rotate2.type = "Ri";
					} else if (c > 157.5f) {
						Rotate2.type = "Li";
					}
				}
			} else if (WiiUInput.GetGamePad ().GetButtonDown (WiiUGamePadButton.WPAD_BUTTON_ZR)) {
				// ZR and ZL spin the whole cube horizontally; Options.invx swaps their directions.
				if (!Options.invx) {
					Rotate2.rotationType = "g";
				} else {
					Rotate2.rotationType = "h";
				}
			} else if (WiiUInput.GetGamePad ().GetButtonDown (WiiUGamePadButton.WPAD_BUTTON_ZL)) {
				if (!Options.invx) {
					Rotate2.rotationType = "h";
				} else {
					Rotate2.rotationType = "g";
				}
			} else if (WiiUInput.GetGamePad ().GetButtonDown (WiiUGamePadButton.WPAD_BUTTON_R)) {
				// R and L tilt the rig between (y 0, x 355) when verticalUp and (y 1, x 280)
				// otherwise; each acts only when the target pose differs from the current one,
				// invy swaps the buttons, and Complete runs when the tilt ends.
				if (!Options.invy && Rotate2.verticalUp) {
					Rotate2.verticalUp = false;
					iTween.MoveTo (GameObject.Find ("cameras"), iTween.Hash ("y", 1f, "time", time, "easetype", easetype));
					iTween.RotateTo (GameObject.Find ("cameras"), iTween.Hash ("x", 280f, "time", time, "easetype", easetype, "oncomplete", "Complete", "oncompletetarget", gameObject));
				} else if (Options.invy && !Rotate2.verticalUp) {
					Rotate2.verticalUp = true;
					iTween.MoveTo (GameObject.Find ("cameras"), iTween.Hash ("y", 0f, "time", time, "easetype", easetype));
					iTween.RotateTo (GameObject.Find ("cameras"), iTween.Hash ("x", 355f, "time", time, "easetype", easetype, "oncomplete", "Complete", "oncompletetarget", gameObject));
				}
			} else if (WiiUInput.GetGamePad ().GetButtonDown (WiiUGamePadButton.WPAD_BUTTON_L)) {
				if (!Options.invy && !Rotate2.verticalUp) {
					Rotate2.verticalUp = true;
					iTween.MoveTo (GameObject.Find ("cameras"), iTween.Hash ("y", 0f, "time", time, "easetype", easetype));
					iTween.RotateTo (GameObject.Find ("cameras"), iTween.Hash ("x", 355f, "time", time, "easetype", easetype, "oncomplete", "Complete", "oncompletetarget", gameObject));
				} else if (Options.invy && Rotate2.verticalUp) {
					Rotate2.verticalUp = false;
					iTween.MoveTo (GameObject.Find ("cameras"), iTween.Hash ("y", 1f, "time", time, "easetype", easetype));
					iTween.RotateTo (GameObject.Find ("cameras"), iTween.Hash ("x", 280f, "time", time, "easetype", easetype, "oncomplete", "Complete", "oncompletetarget", gameObject));
				}
			} else if (WiiUInput.GetGamePad ().GetButtonDown (WiiUGamePadButton.WPAD_BUTTON_RIGHT)) {
				// The D-pad sets rotationType to f, d, l or k, the same letters sequence playback
				// routes to rotationType.
				Rotate2.rotationType = "f";
			} else if (WiiUInput.GetGamePad ().GetButtonDown (WiiUGamePadButton.WPAD_BUTTON_DOWN)) {
				Rotate2.rotationType = "d";
			} else if (WiiUInput.GetGamePad ().GetButtonDown (WiiUGamePadButton.WPAD_BUTTON_LEFT)) {
				Rotate2.rotationType = "l";
			} else if (WiiUInput.GetGamePad ().GetButtonDown (WiiUGamePadButton.WPAD_BUTTON_UP)) {
				Rotate2.rotationType = "k";
			}
		}
	}
	
	//Nastav na miesanie
	private void NastavNaMiesanie () {
		if (!Rotate2.tocenie) {
			// Codes 1 to 6 map to F, B, L, R, D, U and their negatives to the inverses; both start
			// at 100 so the first pass always draws.
			int pred = 100;
			int nasledujuci = 100;
			miesanie = true;
			sekvencia = "";
			
			for (int i = 0; i < Random.Range (20, 26); i++) {
				while (pred == nasledujuci || nasledujuci == 0) {
					// Random.Range with ints excludes the upper bound, so codes run from -6 to 6,
					// with 0 redrawn.
					nasledujuci = Random.Range (-6, 7);
				}
				
				// Negating nasledujuci after the append makes it equal pred, forcing a redraw next
				// pass that rejects pred, the inverse of the last move. E.g. after 3 ("L") pred is
				// -3, so "Li" cannot follow while "L" can.
				pred = -nasledujuci;
				
				if (nasledujuci == 1) {
					sekvencia += "F";
				} else if (nasledujuci == -1) {
					sekvencia += "Fi";
				} else if (nasledujuci == 2) {
					sekvencia += "B";
				} else if (nasledujuci == -2) {
					sekvencia += "Bi";
				} else if (nasledujuci == 3) {
					sekvencia += "L";
				} else if (nasledujuci == -3) {
					sekvencia += "Li";
				} else if (nasledujuci == 4) {
					sekvencia += "R";
				} else if (nasledujuci == -4) {
					sekvencia += "Ri";
				} else if (nasledujuci == 5) {
					sekvencia += "D";
				} else if (nasledujuci == -5) {
					sekvencia += "Di";
				} else if (nasledujuci == 6) {
					sekvencia += "U";
				} else if (nasledujuci == -6) {
					sekvencia += "Ui";
				}
				
				nasledujuci *= -1;
			}
			
			// The scramble starts a fresh history and counter.
			tahy.Clear ();
			count = 0;
			GameObject.Find ("count").guiText.text = Init.moves + "" + count;
			print ("sekvencia " + sekvencia);
		}
	}
	
	//Dokonceni rotacie
	private void Complete () {
		// iTween calls this when a camera tilt ends; -1 lets a still held pointer re-anchor and
		// keep dragging, while a released pointer drops to 0 next frame.
		clicked = -1;
	}
	
	//Urcenie pohybu stylusom
	private void StylusInput () {
		//Ovladanie kamery
		if (clickedName == "control") {
			// A drag on "control" moves the camera: the angle a to the x axis picks a horizontal
			// spin (right gives rotationType "h", left "g"), the angle b to the y axis a tilt
			// allowed only toward the pose not already held, with 45° splitting the plane into
			// four quadrants.
			float a = Vector3.Angle (new Vector3 (1, 0, 0), Input.mousePosition - fpos);
			float b = Vector3.Angle (new Vector3 (0, 1, 0), Input.mousePosition - fpos);
			float c = Vector3.Angle (new Vector3 (1, 1, 0), Input.mousePosition - fpos);
			float d = Vector3.Angle (new Vector3 (1, -1, 0), Input.mousePosition - fpos);
			
			//Horizontalne kamery
			if (a < 45) {
				// Once a press has chosen horizontal or vertical, a drag in the other group
				// re-anchors instead of acting.
				if (type == "" || type == "h") {
					type = "h";
					Rotate2.rotationType = "h";
				} else {
					clicked = -1;
				}
			} else if (a > 135) {
				if (type == "" || type == "h") {
					type = "h";
					Rotate2.rotationType = "g";
				} else {
					clicked = -1;
				}
			} else if (b < 45 && Rotate2.verticalUp) {
				if (type == "" || type == "v") {
					type = "v";
					Rotate2.verticalUp = false;
					iTween.MoveTo (GameObject.Find ("cameras"), iTween.Hash ("y", 1f, "time", time, "easetype", easetype));
					iTween.RotateTo (GameObject.Find ("cameras"), iTween.Hash ("x", 280f, "time", time, "easetype", easetype, "oncomplete", "Complete", "oncompletetarget", gameObject));
				} else {
					clicked = -1;
				}
			} else if (b > 135 && !Rotate2.verticalUp) {
				if (type == "" || type == "v") {
					type = "v";
					Rotate2.verticalUp = true;
					iTween.MoveTo (GameObject.Find ("cameras"), iTween.Hash ("y", 0f, "time", time, "easetype", easetype));
					iTween.RotateTo (GameObject.Find ("cameras"), iTween.Hash ("x", 355f, "time", time, "easetype", easetype, "oncomplete", "Complete", "oncompletetarget", gameObject));
				} else {
					clicked = -1;
				}
			} else {
				clicked = -1;
			}
		} else if (zamiesane && clickedName != null) {
			// Drags are compared with three screen directions, a straight up, b along (1, 0.7) and
			// c along (1, -0.7), each accepting 30° either way. b and c are about 70° apart so
			// their cones never overlap, but a and b are about 55° apart, so a drag 27° right of
			// vertical (about 28° from b) takes the b branch, which is tested first.
			float a = Vector3.Angle (new Vector3 (0, 1, 0), Input.mousePosition - fpos);
			float b = Vector3.Angle (new Vector3 (1, 0.7f, 0), Input.mousePosition - fpos);
			float c = Vector3.Angle (new Vector3 (1, -0.7f, 0), Input.mousePosition - fpos);
			float sklon = 30;
			float sklon2 = 150;
			
			// Characters 0–2 of clickedName are read as cubie digits and character 3 as a face
			// letter, so it needs at least four characters; verticalUp chooses which faces a
			// direction acts on. E.g. with verticalUp, "010F" dragged along b gives "Ui", the
			// opposite way "U".
			if (b < sklon && (type == "" || type == "hv")) {
				print (b);
				type = "hv";
				
				if (Rotate2.verticalUp) {
					if (clickedName [3] == 'F' && clickedName [1] == '0' && clickedName [2] == '0') {
						Rotate2.type = "D";
					}
					if (clickedName [3] == 'F' && clickedName [1] == '1' && clickedName [2] == '0') {
						Rotate2.type = "Ui";
					}
					if (clickedName [3] == 'U' && clickedName [1] == '1' && clickedName [2] == '0') {
						Rotate2.type = "F";
					}
					if (clickedName [3] == 'U' && clickedName [1] == '1' && clickedName [2] == '1') {
						Rotate2.type = "Bi";
					}
				} else {
					if (clickedName [3] == 'L' && clickedName [0] == '0' && clickedName [1] == '0') {
						Rotate2.type = "D";
					}
					if (clickedName [3] == 'L' && clickedName [0] == '0' && clickedName [1] == '1') {
						Rotate2.type = "Ui";
					}
					if (clickedName [3] == 'D' && clickedName [0] == '0' && clickedName [1] == '0') {
						Rotate2.type = "Li";
					}
					if (clickedName [3] == 'D' && clickedName [0] == '1' && clickedName [1] == '0') {
						Rotate2.type = "R";
					}
				}
			} else if (b > sklon2 && (type == "" || type == "hv")) {
				print (180 - b);
				type = "hv";
				
				if (Rotate2.verticalUp) {
					if (clickedName [3] == 'F' && clickedName [1] == '0' && clickedName [2] == '0') {
						Rotate2.type = "Di";
					}
					if (clickedName [3] == 'F' && clickedName [1] == '1' && clickedName [2] == '0') {
						Rotate2.type = "U";
					}
					if (clickedName [3] == 'U' && clickedName [1] == '1' && clickedName [2] == '0') {
						Rotate2.type = "Fi";
					}
					if (clickedName [3] == 'U' && clickedName [1] == '1' && clickedName [2] == '1') {
						Rotate2.type = "B";
					}
				} else {
					if (clickedName [3] == 'L' && clickedName [0] == '0' && clickedName [1] == '0') {
						Rotate2.type = "Di";
					}
					if (clickedName [3] == 'L' && clickedName [0] == '0' && clickedName [1] == '1') {
						Rotate2.type = "U";
					}
					if (clickedName [3] == 'D' && clickedName [0] == '0' && clickedName [1] == '0') {
						Rotate2.type = "L";
					}
					if (clickedName [3] == 'D' && clickedName [0] == '1' && clickedName [1] == '0') {
						Rotate2.type = "Ri";
					}
				}
			} else if (c < sklon && (type == "" || type == "vh")) {
				print (c);
				type = "vh";
				
				if (Rotate2.verticalUp) {
					if (clickedName [3] == 'L' && clickedName [0] == '0' && clickedName [1] == '0') {
						Rotate2.type = "D";
					}
					if (clickedName [3] == 'L' && clickedName [0] == '0' && clickedName [1] == '1') {
						Rotate2.type = "Ui";
					}
					if (clickedName [3] == 'U' && clickedName [0] == '0' && clickedName [1] == '1') {
						Rotate2.type = "L";
					}
					if (clickedName [3] == 'U' && clickedName [0] == '1' && clickedName [1] == '1') {
						Rotate2.type = "Ri";
					}
				} else {
					if (clickedName [3] == 'F' && clickedName [1] == '0' && clickedName [2] == '0') {
						Rotate2.type = "D";
					}
					if (clickedName [3] == 'F' && clickedName [1] == '1' && clickedName [2] == '0') {
						Rotate2.type = "Ui";
					}
					if (clickedName [3] == 'D' && clickedName [1] == '0' && clickedName [2] == '0') {
						Rotate2.type = "Fi";
					}
					if (clickedName [3] == 'D' && clickedName [1] == '0' && clickedName [2] == '1') {
						Rotate2.type = "B";
					}
				}
			} else if (c > sklon2 && (type == "" || type == "vh")) {
				print (180 - c);
				type = "vh";
				
				if (Rotate2.verticalUp) {
					if (clickedName [3] == 'L' && clickedName [0] == '0' && clickedName [1] == '0') {
						Rotate2.type = "Di";
					}
					if (clickedName [3] == 'L' && clickedName [0] == '0' && clickedName [1] == '1') {
						Rotate2.type = "U";
					}
					if (clickedName [3] == 'U' && clickedName [0] == '0' && clickedName [1] == '1') {
						Rotate2.type = "Li";
					}
					if (clickedName [3] == 'U' && clickedName [0] == '1' && clickedName [1] == '1') {
						Rotate2.type = "R";
					}
				} else {
					if (clickedName [3] == 'F' && clickedName [1] == '0' && clickedName [2] == '0') {
						Rotate2.type = "Di";
					}
					if (clickedName [3] == 'F' && clickedName [1] == '1' && clickedName [2] == '0') {
						Rotate2.type = "U";
					}
					if (clickedName [3] == 'D' && clickedName [1] == '0' && clickedName [2] == '0') {
						Rotate2.type = "F";
					}
					if (clickedName [3] == 'D' && clickedName [1] == '0' && clickedName [2] == '1') {
						Rotate2.type = "Bi";
					}
				}
			} else if (a < sklon && (type == "" || type == "v")) {
				print (a);
				type = "v";
				
				if (clickedName [3] == 'F' && clickedName [0] == '0' && clickedName [2] == '0') {
					Rotate2.type = "Li";
				}
				if (clickedName [3] == 'F' && clickedName [0] == '1' && clickedName [2] == '0') {
					Rotate2.type = "R";
				}
				if (clickedName [3] == 'L' && clickedName [0] == '0' && clickedName [2] == '0') {
					Rotate2.type = "F";
				}
				if (clickedName [3] == 'L' && clickedName [0] == '0' && clickedName [2] == '1') {
					Rotate2.type = "Bi";
				}
			} else if (a > sklon2 && (type == "" || type == "v")) {
				print (180 - a);
				type = "v";
				
				if (clickedName [3] == 'F' && clickedName [0] == '0' && clickedName [2] == '0') {
					Rotate2.type = "L";
				}
				if (clickedName [3] == 'F' && clickedName [0] == '1' && clickedName [2] == '0') {
					Rotate2.type = "Ri";
				}
				if (clickedName [3] == 'L' && clickedName [0] == '0' && clickedName [2] == '0') {
					Rotate2.type = "Fi";
				}
				if (clickedName [3] == 'L' && clickedName [0] == '0' && clickedName [2] == '1') {
					Rotate2.type = "B";
				}
			}
			
			// If no case set a move, the drag re-anchors at the current pointer and may still
			// match from there.
			if (Rotate2.type == "") {
				clicked = -1;
			}
		}
	}
}
