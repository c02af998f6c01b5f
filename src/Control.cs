/*
 * Turns pointer drags and gamepad input into cube moves and camera turns by writing into Rotate's
 * static fields, and plays back queued moves from the sekvencia string one per idle frame. Update
 * runs three stages each frame. First it drains sekvencia while unredo is set. Then a pointer
 * state machine in clicked raycasts the touched object and hands the drag to StylusInput. Last,
 * the left stick picks a face, shown by the ram marker, and gamepad buttons pick the move or
 * camera turn. Pointer, button and queue input all wait while Rotate.tocenie is true. Start resets
 * the shared statics and, for a new cube or for training, builds a random scramble with
 * NastavNaMiesanie.
 */
using UnityEngine;
using System.Collections;
using System;

public class Control : MonoBehaviour {
	/// <summary>
	/// Marker object that the stick highlight parents to a spin point; it is detached and hidden
	/// again when the stick is released.
	/// </summary>
	public GameObject ram;
	public static bool miesanie;
	/// <summary>
	/// Move string drained one move per idle frame in Update while unredo is set; each move is one
	/// letter, and an 'i' right after a letter joins that same move.
	/// </summary>
	public static string sekvencia;
	/// <summary>
	/// Move counter shown in the "count" text; each finished queue run adds one, or removes one
	/// when undo is set.
	/// </summary>
	public static int count;
	public static bool unredo;
	public static bool zamiesane;
	/// <summary>
	/// Pointer state: 0 waits for a raycast hit, 1 has an anchor in fpos and waits for a drag, 2
	/// has already handled this press, and -1 re-anchors at the current position while keeping
	/// clickedName.
	/// </summary>
	public static int clicked;
	/// <summary>
	/// Gesture family locked for the current press ("h", "v", "hv" or "vh"); StylusInput accepts
	/// only a direction of the same family, and release clears it.
	/// </summary>
	public static string type;
	public static bool undo;
	string clickedName;
	/// <summary>
	/// Cleared whenever NastavNaMiesanie builds a scramble.
	/// </summary>
	public static ArrayList tahy = new ArrayList();
	string easetype = "easeOutQuart";
	float time = 0.25f;
	/// <summary>
	/// Screen position from which the current drag is measured.
	/// </summary>
	Vector3 fpos;
	
	void Awake() {
		// Must run before Start, which reads Init.training to decide whether to use the saved flag
		// and whether to save the timer.
		Init.training = Application.loadedLevelName == "Training";
	}
	
	void Start () {
		// The saved flag is ignored in training, so training starts with zamiesane false and with
		// stick, button and cube-sticker input disabled.
		if (PlayerPrefs.GetInt("zamiesane", 0) == 1 && !Init.training) {
			zamiesane = true;
		} else {
			zamiesane = false;
		}
		miesanie = false;
		Rotate.tocenie = false;
		unredo = false;
		undo = false;
		clicked = 0;
		type = string.Empty;
		// Resets the timer to zero, saves it only outside training, and then builds a fresh
		// scramble.
		if (CreateCube.loadNewColors || Init.training) {
			Time3.time = "0.0:0:0.0";
			if (!Init.training) {
				PlayerPrefs.SetString("time3", Time3.time);
			}
			Time3.ts = new TimeSpan(0,0,0,0,0);
			NastavNaMiesanie();
		}
	}
	
	void Update () {
		// Each pass hands one move to Rotate, and the next move waits until Rotate.tocenie clears.
		if (!Rotate.tocenie && unredo) {
			if (sekvencia.Length > 0) {
				// These six letters are view rotations and go to Rotate.rotationType; any other
				// letter goes to Rotate.type. Example: "Fi" sets Rotate.type to "F", then sees
				// 'i', makes it "Fi" and leaves sekvencia empty.
				if (sekvencia[0] == 'l' || sekvencia[0] == 'k' || sekvencia[0] == 'f' || sekvencia[0] == 'd' || sekvencia[0] == 'h' || sekvencia[0] == 'g') {
					Rotate.rotationType = sekvencia[0].ToString();
				} else {
					Rotate.type = sekvencia[0].ToString();
				}
				if (sekvencia.Length > 1) {
					sekvencia = sekvencia.Substring(1);
					if (sekvencia[0] == 'i') {
						Rotate.type += "i";
						if (sekvencia.Length > 1) {
							sekvencia = sekvencia.Substring(1);
						} else {
							sekvencia = string.Empty;
						}
					}
				} else {
					sekvencia = string.Empty;
				}
			} else {
				// Reached once the string is empty and the last move has finished. The whole run
				// counts as one move, Col.saveUndo and Col.saveColors are called, and clicked = 2
				// keeps a held pointer from starting a drag until it is released.
				unredo = false;
				if (undo) {
					count--;
					undo = false;
				} else {
					count++;
				}
				GameObject.Find("count").guiText.text = Init.moves + count.ToString();
				Col.saveUndo();
				Col.saveColors();
				clicked = 2;
			}
		}
		if (Input.GetMouseButton(0)) {
			if (!Rotate.tocenie && !unredo && !Menu.on) {
				// After a camera tween or an unmatched drag, the next held frame re-anchors
				// without a raycast, so the drag continues on the same clickedName.
				if (clicked == -1) {
					fpos = Input.mousePosition;
					clicked = 1;
				} else if (clicked == 0) {
					RaycastHit hit;
					if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
						print(hit.transform.name);
						clickedName = hit.transform.name;
						fpos = Input.mousePosition;
						clicked = 1;
					}
				} else if (clicked == 1 && Vector3.Distance(Input.mousePosition,fpos) > 25) {
					clicked = 2;
					StylusInput();
				}
			}
		} else {
			// Releasing the button ends the press and unlocks the gesture family.
			clicked = 0;
			type = string.Empty;
		}
		
		// Angles to up, (1,-1) and (1,1) split the stick into six 45-degree sectors, each within
		// 22.5 degrees of one of these directions or its opposite. Between sectors ram is hidden;
		// for example, straight right is 45 degrees from both diagonals and 90 degrees from up, so
		// it matches none.
		if (!Menu.on && zamiesane && WiiUInput.GetGamePad().leftStick.sqrMagnitude > 0.05f) {
			float v1 =  Vector2.Angle(WiiUInput.GetGamePad().leftStick,Vector2.up);
			float v2 = Vector2.Angle(WiiUInput.GetGamePad().leftStick,new Vector2(1,-1));
			float v3 = Vector2.Angle(WiiUInput.GetGamePad().leftStick,new Vector2(1,1));
			
			ram.SetActive(true);
			if (v1 < 22.5f) {
				ram.transform.parent = GameObject.Find("spinPointY2").transform;
				ram.transform.localEulerAngles = new Vector3(90,0,0);
			} else if (v1 > 157.5f) {
				ram.transform.parent = GameObject.Find("spinPointY0").transform;
				ram.transform.localEulerAngles = new Vector3(90,0,0);
			} else if (v2 < 22.5f) {
				ram.transform.parent = GameObject.Find("spinPointZ0").transform;
				ram.transform.localEulerAngles = new Vector3(0,0,0);
			} else if (v2 > 157.5f) {
				ram.transform.parent = GameObject.Find("spinPointZ2").transform;
				ram.transform.localEulerAngles = new Vector3(0,0,0);
			} else if (v3 < 22.5f) {
				ram.transform.parent = GameObject.Find("spinPointX2").transform;
				ram.transform.localEulerAngles = new Vector3(0,90,0);
			} else if (v3 > 157.5f) {
				ram.transform.parent = GameObject.Find("spinPointX0").transform;
				ram.transform.localEulerAngles = new Vector3(0,90,0);
			} else {
				ram.SetActive(false);
			}
			// Snaps the marker onto the chosen spin point after reparenting.
			ram.transform.localPosition = Vector3.zero;
		} else if (ram.activeSelf) {
			ram.transform.parent = null;
			ram.SetActive(false);
		}
		
		// Buttons act only when idle with no pointer held; each branch checks for a press on this
		// frame, and earlier branches win.
		if (!Rotate.tocenie && !unredo && zamiesane && !Input.GetMouseButton(0) && !Menu.on) {
			// A or B also need the stick's sqrMagnitude above 0.05. The same six sectors as the
			// highlight choose the face, and B adds 'i'; a stick in a gap between sectors leaves
			// Rotate.type unchanged.
			if ((WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.A) || WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.B)) && WiiUInput.GetGamePad().leftStick.sqrMagnitude > 0.05f) {
				float v1 =  Vector2.Angle(WiiUInput.GetGamePad().leftStick,Vector2.up);
				float v2 = Vector2.Angle(WiiUInput.GetGamePad().leftStick,new Vector2(1,-1));
				float v3 = Vector2.Angle(WiiUInput.GetGamePad().leftStick,new Vector2(1,1));
				
				if (WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.A)) {
					if (v1 < 22.5f) {
						Rotate.type = "U";
					} else if (v1 > 157.5f) {
						Rotate.type = "D";
					} else if (v2 < 22.5f) {
						Rotate.type = "F";
					} else if (v2 > 157.5f) {
						Rotate.type = "B";
					} else if (v3 < 22.5f) {
						Rotate.type = "R";
					} else if (v3 > 157.5f) {
						Rotate.type = "L";
					}
				} else if (WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.B)) {
					if (v1 < 22.5f) {
						Rotate.type = "Ui";
					} else if (v1 > 157.5f) {
						Rotate.type = "Di";
					} else if (v2 < 22.5f) {
						Rotate.type = "Fi";
					} else if (v2 > 157.5f) {
						Rotate.type = "Bi";
					} else if (v3 < 22.5f) {
						Rotate.type = "Ri";
					} else if (v3 > 157.5f) {
						Rotate.type = "Li";
					}
				}
			} else if (WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.Left)) {
				// Options.invx swaps which side of the pad gives g and which gives h.
				if (!Options.invx) {
					Rotate.rotationType = "g";
				} else {
					Rotate.rotationType = "h";
				}
			} else if (WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.Right)) {
				if (!Options.invx) {
					Rotate.rotationType = "h";
				} else {
					Rotate.rotationType = "g";
				}
			} else if (WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.Up)) {
				// There are two camera poses: y 1 with x rotation 280 (verticalUp false) and y 0
				// with 355 (verticalUp true). Options.invy swaps which of Up and Down leads to
				// which pose, and a press toward the current pose does nothing. Complete runs when
				// the rotation tween ends.
				if (!Options.invy && Rotate.verticalUp) {
					Rotate.verticalUp = false;
					iTween.MoveTo(GameObject.Find("cameras"),iTween.Hash("y",1.0f,"time",time,"easetype",easetype));
					iTween.RotateTo(GameObject.Find("cameras"),iTween.Hash("x",280f,"time",time,"easetype",easetype,"oncomplete","Complete","oncompletetarget", gameObject));
				} else if (Options.invy && !Rotate.verticalUp) {
					Rotate.verticalUp = true;
					iTween.MoveTo(GameObject.Find("cameras"),iTween.Hash("y",0.0f,"time",time,"easetype",easetype));
					iTween.RotateTo(GameObject.Find("cameras"),iTween.Hash("x",355f,"time",time,"easetype",easetype,"oncomplete","Complete","oncompletetarget", gameObject));
				}
			} else if (WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.Down)) {
				// Mirror of the Up branch, with the poses reversed.
				if (!Options.invy && !Rotate.verticalUp) {
					Rotate.verticalUp = true;
					iTween.MoveTo(GameObject.Find("cameras"),iTween.Hash("y",0.0f,"time",time,"easetype",easetype));
					iTween.RotateTo(GameObject.Find("cameras"),iTween.Hash("x",355f,"time",time,"easetype",easetype,"oncomplete","Complete","oncompletetarget", gameObject));
				} else if (Options.invy && Rotate.verticalUp) {
					Rotate.verticalUp = false;
					iTween.MoveTo(GameObject.Find("cameras"),iTween.Hash("y",1.0f,"time",time,"easetype",easetype));
					iTween.RotateTo(GameObject.Find("cameras"),iTween.Hash("x",280f,"time",time,"easetype",easetype,"oncomplete","Complete","oncompletetarget", gameObject));
				}
			} else if (WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.R)) {
				// The shoulder buttons give the remaining four rotation letters, the same letters
				// the queue sends to rotationType.
				Rotate.rotationType = "f";
			} else if (WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.ZR)) {
				Rotate.rotationType = "d";
			} else if (WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.L)) {
				Rotate.rotationType = "l";
			} else if (WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.ZL)) {
				Rotate.rotationType = "k";
			}
		}
	}
	
	/// <summary>
	/// Does nothing while a rotation runs. Otherwise it builds sekvencia from random face moves and
	/// resets the counter.
	/// </summary>
	void NastavNaMiesanie() {
		if (!Rotate.tocenie) {
			// 100 lies outside the drawn range, so the first pass always draws.
			int predch = 100;
			int act = 100;
			miesanie = true;
			sekvencia = string.Empty;
			// Random.Range(20,26) is drawn again at every check of the loop condition, so the loop
			// stops at the first i that reaches a fresh draw between 20 and 25; the scramble has
			// 20 to 25 moves.
			for (int i = 0; i < UnityEngine.Random.Range(20,26); i++) {
				// Codes -6 to 6 pick a face and sign, and 0 is rejected. Because predch is set to
				// -act and act is then negated, act equals predch on the next pass, which forces a
				// redraw that cannot be the negation of the previous code. Example: 3 gives "L"
				// and predch becomes -3, so "Li" cannot follow, though "L" can.
				while (predch == act || act == 0) {
					act = UnityEngine.Random.Range(-6,7);
				}
				predch = -act;
				switch (act) {
					case 1:
						sekvencia += "F";
						break;
					case -1:
						sekvencia += "Fi";
						break;
					case 2:
						sekvencia += "B";
						break;
					case -2:
						sekvencia += "Bi";
						break;
					case 3:
						sekvencia += "L";
						break;
					case -3:
						sekvencia += "Li";
						break;
					case 4:
						sekvencia += "R";
						break;
					case -4:
						sekvencia += "Ri";
						break;
					case 5:
						sekvencia += "D";
						break;
					case -5:
						sekvencia += "Di";
						break;
					case 6:
						sekvencia += "U";
						break;
					case -6:
						sekvencia += "Ui";
						break;
				}
				act *= -1;
			}
			// A new scramble resets the shown move count and clears tahy.
			count = 0;
			tahy.Clear();
			GameObject.Find("count").guiText.text = Init.moves + count.ToString();
			print("sekvencia "+sekvencia);
		}
	}
	
	/// <summary>
	/// Target of the camera tweens' oncomplete; -1 lets a pointer that is still held continue from
	/// where it is now.
	/// </summary>
	void Complete() {
		clicked = -1;
	}
	
	/// <summary>
	/// Maps one finished drag, measured from fpos to the current pointer position, to an action
	/// that depends on what the raycast hit.
	/// </summary>
	void StylusInput() {
		// The object named "control" turns the view. A drag within 45 degrees of right gives "h",
		// and of left gives "g"; up or down starts the same camera tweens as the pad, but only
		// when the camera is not already in that pose.
		if (clickedName == "control") {
			float v1 =  Vector3.Angle(new Vector3(1,0,0),Input.mousePosition-fpos);
			float v2 = Vector3.Angle(new Vector3(0,1,0),Input.mousePosition-fpos);
			float v3 = Vector3.Angle(new Vector3(1,1,0),Input.mousePosition-fpos);
			float v4 = Vector3.Angle(new Vector3(1,-1,0),Input.mousePosition-fpos);
			
			if (v1 < 45 && (type == string.Empty || type == "h")) {
				type = "h";
				Rotate.rotationType = "h";
			} else if (v1 > 135 && (type == string.Empty || type == "h")) {
				type = "h";
				Rotate.rotationType = "g";
			} else if (v2 < 45 && Rotate.verticalUp && (type == string.Empty || type == "v")) {
				type = "v";
				Rotate.verticalUp = false;
				iTween.MoveTo(GameObject.Find("cameras"),iTween.Hash("y",1.0f,"time",time,"easetype",easetype));
				iTween.RotateTo(GameObject.Find("cameras"),iTween.Hash("x",280f,"time",time,"easetype",easetype,"oncomplete","Complete","oncompletetarget", gameObject));
			} else if (v2 > 135 && !Rotate.verticalUp && (type == string.Empty || type == "v")) {
				type = "v";
				Rotate.verticalUp = true;
				iTween.MoveTo(GameObject.Find("cameras"),iTween.Hash("y",0.0f,"time",time,"easetype",easetype));
				iTween.RotateTo(GameObject.Find("cameras"),iTween.Hash("x",355f,"time",time,"easetype",easetype,"oncomplete","Complete","oncompletetarget", gameObject));
			} else {
				clicked = -1;
			}
		} else if (zamiesane && clickedName != null) {
			// The directions are up, (1,0.7) about 35 degrees above right, and (1,-0.7) about 35
			// degrees below. A match is within 30 degrees (sklon) of a direction or of its
			// opposite (over sklon2 = 150). The up and upper-right windows overlap from 25 to 30
			// degrees off up, where the v2 test wins because it comes first, and a drag straight
			// right matches nothing.
			float v1 =  Vector3.Angle(new Vector3(0,1,0),Input.mousePosition-fpos);
			float v2 = Vector3.Angle(new Vector3(1,0.7f,0),Input.mousePosition-fpos);
			float v3 = Vector3.Angle(new Vector3(1,-0.7f,0),Input.mousePosition-fpos);
			float sklon = 30;
			float sklon2 = 150;
			// Example: with the camera in the verticalUp pose, a name with 'F' at index 3 and '0'
			// at indexes 1 and 2 gives "D" when dragged toward the upper right, and "Di" when
			// dragged toward the lower left.
			if (v2 < sklon && (type == string.Empty || type == "hv")) {
				type = "hv";
				// The same screen diagonal reaches different faces in the two camera poses, so
				// each pose has its own table.
				if (Rotate.verticalUp) {
					if (clickedName[3] == 'F' && clickedName[1] == '0' && clickedName[2] == '0'){
						Rotate.type = "D";
					}
					if (clickedName[3] == 'F' && clickedName[1] == '1' && clickedName[2] == '0'){
						Rotate.type = "H";
					}
					if (clickedName[3] == 'F' && clickedName[1] == '2' && clickedName[2] == '0'){
						Rotate.type = "Ui";
					}
					if (clickedName[3] == 'U' && clickedName[1] == '2' && clickedName[2] == '0'){
						Rotate.type = "F";
					}
					if (clickedName[3] == 'U' && clickedName[1] == '2' && clickedName[2] == '1'){
						Rotate.type = "W";
					}
					if (clickedName[3] == 'U' && clickedName[1] == '2' && clickedName[2] == '2'){
						Rotate.type = "Bi";
					}
				} else {
					if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '0'){
						Rotate.type = "D";
					}
					if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '1'){
						Rotate.type = "H";
					}
					if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '2'){
						Rotate.type = "Ui";
					}
					if (clickedName[3] == 'D' && clickedName[0] == '0' && clickedName[1] == '0'){
						Rotate.type = "Li";
					}
					if (clickedName[3] == 'D' && clickedName[0] == '1' && clickedName[1] == '0'){
						Rotate.type = "V";
					}
					if (clickedName[3] == 'D' && clickedName[0] == '2' && clickedName[1] == '0'){
						Rotate.type = "R";
					}
				}
			} else if (v2 > sklon2 && (type == string.Empty || type == "hv")) {
				print(180 - v2);
				type = "hv";
				if (Rotate.verticalUp) {
					if (clickedName[3] == 'F' && clickedName[1] == '0' && clickedName[2] == '0'){
						Rotate.type = "Di";
					}
					if (clickedName[3] == 'F' && clickedName[1] == '1' && clickedName[2] == '0'){
						Rotate.type = "Hi";
					}
					if (clickedName[3] == 'F' && clickedName[1] == '2' && clickedName[2] == '0'){
						Rotate.type = "U";
					}
					if (clickedName[3] == 'U' && clickedName[1] == '2' && clickedName[2] == '0'){
						Rotate.type = "Fi";
					}
					if (clickedName[3] == 'U' && clickedName[1] == '2' && clickedName[2] == '1'){
						Rotate.type = "Wi";
					}
					if (clickedName[3] == 'U' && clickedName[1] == '2' && clickedName[2] == '2'){
						Rotate.type = "B";
					}
				} else {
					if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '0'){
						Rotate.type = "Di";
					}
					if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '1'){
						Rotate.type = "Hi";
					}
					if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '2'){
						Rotate.type = "U";
					}
					if (clickedName[3] == 'D' && clickedName[0] == '0' && clickedName[1] == '0'){
						Rotate.type = "L";
					}
					if (clickedName[3] == 'D' && clickedName[0] == '1' && clickedName[1] == '0'){
						Rotate.type = "Vi";
					}
					if (clickedName[3] == 'D' && clickedName[0] == '2' && clickedName[1] == '0'){
						Rotate.type = "Ri";
					}
				}
			} else if (v3 < sklon && (type == string.Empty || type == "vh")) {
				print(v3);
				type = "vh";
				if (Rotate.verticalUp) {
					if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '0'){
						Rotate.type = "D";
					}
					if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '1'){
						Rotate.type = "H";
					}
					if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '2'){
						Rotate.type = "Ui";
					}
					if (clickedName[3] == 'U' && clickedName[0] == '0' && clickedName[1] == '2'){
						Rotate.type = "L";
					}
					if (clickedName[3] == 'U' && clickedName[0] == '1' && clickedName[1] == '2'){
						Rotate.type = "Vi";
					}
					if (clickedName[3] == 'U' && clickedName[0] == '2' && clickedName[1] == '2'){
						Rotate.type = "Ri";
					}
				} else {
					if (clickedName[3] == 'F' && clickedName[1] == '0' && clickedName[2] == '0'){
						Rotate.type = "D";
					}
					if (clickedName[3] == 'F' && clickedName[1] == '1' && clickedName[2] == '0'){
						Rotate.type = "H";
					}
					if (clickedName[3] == 'F' && clickedName[1] == '2' && clickedName[2] == '0'){
						Rotate.type = "Ui";
					}
					if (clickedName[3] == 'D' && clickedName[1] == '0' && clickedName[2] == '0'){
						Rotate.type = "Fi";
					}
					if (clickedName[3] == 'D' && clickedName[1] == '0' && clickedName[2] == '1'){
						Rotate.type = "Wi";
					}
					if (clickedName[3] == 'D' && clickedName[1] == '0' && clickedName[2] == '2'){
						Rotate.type = "B";
					}
				}
			} else if (v3 > sklon2 && (type == string.Empty || type == "vh")) {
				print(180 - v3);
				type = "vh";
				if (Rotate.verticalUp) {
					if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '0'){
						Rotate.type = "Di";
					}
					if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '1'){
						Rotate.type = "Hi";
					}
					if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '2'){
						Rotate.type = "U";
					}
					if (clickedName[3] == 'U' && clickedName[0] == '0' && clickedName[1] == '2'){
						Rotate.type = "Li";
					}
					if (clickedName[3] == 'U' && clickedName[0] == '1' && clickedName[1] == '2'){
						Rotate.type = "V";
					}
					if (clickedName[3] == 'U' && clickedName[0] == '2' && clickedName[1] == '2'){
						Rotate.type = "R";
					}
				} else {
					if (clickedName[3] == 'F' && clickedName[1] == '0' && clickedName[2] == '0'){
						Rotate.type = "Di";
					}
					if (clickedName[3] == 'F' && clickedName[1] == '1' && clickedName[2] == '0'){
						Rotate.type = "Hi";
					}
					if (clickedName[3] == 'F' && clickedName[1] == '2' && clickedName[2] == '0'){
						Rotate.type = "U";
					}
					if (clickedName[3] == 'D' && clickedName[1] == '0' && clickedName[2] == '0'){
						Rotate.type = "F";
					}
					if (clickedName[3] == 'D' && clickedName[1] == '0' && clickedName[2] == '1'){
						Rotate.type = "W";
					}
					if (clickedName[3] == 'D' && clickedName[1] == '0' && clickedName[2] == '2'){
						Rotate.type = "Bi";
					}
				}
			} else if (v1 < sklon && (type == string.Empty || type == "v")) {
				print(v1);
				type = "v";
				if (clickedName[3] == 'F' && clickedName[0] == '0' && clickedName[2] == '0'){
					Rotate.type = "Li";
				}
				if (clickedName[3] == 'F' && clickedName[0] == '1' && clickedName[2] == '0'){
					Rotate.type = "V";
				}
				if (clickedName[3] == 'F' && clickedName[0] == '2' && clickedName[2] == '0'){
					Rotate.type = "R";
				}
				if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[2] == '0'){
					Rotate.type = "F";
				}
				if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[2] == '1'){
					Rotate.type = "W";
				}
				if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[2] == '2'){
					Rotate.type = "Bi";
				}
			} else if (v1 > sklon2 && (type == string.Empty || type == "v")) {
				print(180 - v1);
				type = "v";
				if (clickedName[3] == 'F' && clickedName[0] == '0' && clickedName[2] == '0'){
					Rotate.type = "L";
				}
				if (clickedName[3] == 'F' && clickedName[0] == '1' && clickedName[2] == '0'){
					Rotate.type = "Vi";
				}
				if (clickedName[3] == 'F' && clickedName[0] == '2' && clickedName[2] == '0'){
					Rotate.type = "Ri";
				}
				if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[2] == '0'){
					Rotate.type = "Fi";
				}
				if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[2] == '1'){
					Rotate.type = "Wi";
				}
				if (clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[2] == '2'){
					Rotate.type = "B";
				}
			}
			// No table entry was set, so the drag re-anchors and a further drag can try again.
			if (Rotate.type == string.Empty) {
				clicked = -1;
			}
		}
	}
}
