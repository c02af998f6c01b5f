/*
 * Turns stylus drags and GamePad input into cube moves and view turns by writing static fields on
 * RotateTeacher. Each frame, Update steps a press state machine held in clicked. A press raycasts
 * for the touched object and stores its start point. Once the stylus has moved more than 25
 * pixels, StylusInput classifies the drag direction against the touched object's name. The left
 * stick picks a face by sector and shows the ram indicator on the matching spin point, and A or B
 * then turns that face. Camera tilts finish in Complete, which sets clicked to -1 so that a stylus
 * still held down re-anchors and can drag again.
 */
using UnityEngine;

public class ControlTeacher : MonoBehaviour
{
	//0-nothing, 1-if down click on stylus, 2-if is derag
	public static int clicked;
	/// <summary>
	/// Name of the object hit by the press raycast; StylusInput reads its characters 0 to 3 as
	/// three digits and a face letter. It is not refreshed when clicked restarts from -1, so a
	/// continued drag keeps the object it started on.
	/// </summary>
	private string clickedName;
	/// <summary>
	/// Screen point the drag distance and direction are measured from; set on a new press and again
	/// whenever clicked restarts from -1.
	/// </summary>
	private Vector3 fpos;
	/// <summary>
	/// Easing and duration shared by every iTween camera tilt below.
	/// </summary>
	private string easetype  = "easeOutQuart";
	private	float time = 0.25f;
	/// <summary>
	/// Axis the current press has committed to. Later drags in the same press act only along that
	/// axis, and it is cleared when the press ends.
	/// </summary>
	public static string type; //"h","v","hv","vh"
	//UI for controling
	public GameObject ram;

	// Use this for initialization
	void Start () 
	{
		// Static fields keep their values across scene loads, so both are reset here.
		clicked = 0;
		type = string.Empty;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While the stylus is held, clicked steps from 0 (raycast) or from -1 (re-anchor only) to
		// 1, then to 2 once the drag passes 25 pixels. Nothing advances while
		// RotateTeacher.tocenie is set.
		if(Teacher.touchOn && Input.GetMouseButton(0))
		{
			//Can't rotate when someone is rotating
			if(!RotateTeacher.tocenie)
			{
				//If not clicked
				if(clicked == -1)
				{
					//Gets original position of stylus
					fpos = Input.mousePosition;
					// Restart after Complete or an unmatched drag: clickedName is kept and only
					// the anchor moves, so the next 25 pixels are measured from here.
					clicked = 1;
				}
				else if(clicked == 0)
				{
					//Cast ray and gets mouse clicked name
					RaycastHit hit;
					// A press that hits nothing leaves clicked at 0, so the raycast is retried on
					// every frame the stylus stays down.
					if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
					{
						clickedName = hit.transform.name;
						//Gets original position of stylus
						fpos = Input.mousePosition;
						clicked = 1;
					}
				}
				else if(clicked == 1 && Vector3.Distance(Input.mousePosition,fpos) > 25.0f)
				{
					// clicked is set to 2 before StylusInput runs, so StylusInput runs once per
					// anchor. It runs again only after StylusInput or Complete sets clicked back
					// to -1.
					clicked = 2;
					//Stylus input controler
					StylusInput();
				}
			}
		}
		else
		{
			// Releasing the stylus, or touch control being off, ends the press and unlocks the
			// drag axis.
			clicked = 0;
			type = string.Empty; 
		}

		//Visible or hidden Rotate control indicator
		if(Teacher.touchOn)
		{
			// Dead zone: a squared length of 0.05 is a stick deflection of about 0.22.
			if(WiiUInput.GetGamePad().leftStick.sqrMagnitude > 0.05f)
			{
				// The three reference directions split the stick circle into sectors, each within
				// 22.5 degrees of up, down, down-right, up-left, up-right or down-left. For
				// example, stick (0.7, 0.7) gives angleF3 = 0 and picks spinPointX2. Straight left
				// or right falls in no sector and hides the indicator.
				float angleF1 = Vector2.Angle(WiiUInput.GetGamePad().leftStick, Vector2.up);
				float angleF2 = Vector2.Angle(WiiUInput.GetGamePad().leftStick, new Vector2(1,-1));
				float angleF3 = Vector2.Angle(WiiUInput.GetGamePad().leftStick, new Vector2(1,1));
				
				// The indicator is shown first and hidden in the final else, so it stays visible
				// only when the stick lies inside a sector.
				ram.SetActive(true);
				if(angleF1 < 22.5f)
				{
					// Parenting the indicator to the spin point, with localPosition zeroed below,
					// places it at that layer's spin point.
					ram.transform.parent = GameObject.Find("spinPointY2").transform;
					ram.transform.localEulerAngles = new Vector3(90,0,0);
				}
				else if(angleF1 > 157.5f)
				{
					ram.transform.parent = GameObject.Find("spinPointY0").transform;
					ram.transform.localEulerAngles = new Vector3(90,0,0);
				}
				else if(angleF2 < 22.5f)
				{
					ram.transform.parent = GameObject.Find("spinPointZ0").transform;
					ram.transform.localEulerAngles = new Vector3(0,0,0);
				}
				else if(angleF2 > 157.5f)
				{
					ram.transform.parent = GameObject.Find("spinPointZ2").transform;
					ram.transform.localEulerAngles = new Vector3(0,0,0);
				}
				else if(angleF3 < 22.5f)
				{
					ram.transform.parent = GameObject.Find("spinPointX2").transform;
					ram.transform.localEulerAngles = new Vector3(0,90,0);
				}
				else if(angleF3 > 157.5f)
				{
					ram.transform.parent = GameObject.Find("spinPointX0").transform;
					ram.transform.localEulerAngles = new Vector3(0,90,0);
				}
				else
					ram.SetActive(false);
				ram.transform.localPosition = Vector3.zero;
			}
			else
			{
				// The indicator is detached before hiding, so it is no longer a child of a spin
				// point while inactive.
				if(ram.activeSelf)
				{ram.transform.parent = null;ram.SetActive(false);}
			}
		}
		else
		{
			if(ram.activeSelf)
				{ram.transform.parent = null;ram.SetActive(false);}
		}

		//Gamepad controls
		if(!RotateTeacher.tocenie && !Input.GetMouseButton(0) && Teacher.touchOn && !RotateTeacher.wm)
		{
			// Gamepad input is ignored while a rotation runs, while the stylus is down or while
			// RotateTeacher.wm is set. A or B needs the stick outside the dead zone; with the
			// stick centred, the chain falls through to the D-pad and shoulder buttons.
			if((WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.A) || WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.B)) && WiiUInput.GetGamePad().leftStick.sqrMagnitude > 0.05f)
			{
				// These are the same sectors as the indicator's, so the face turned is the one
				// whose spin point is highlighted.
				float angleF1 = Vector2.Angle(WiiUInput.GetGamePad().leftStick, Vector2.up);
				float angleF2 = Vector2.Angle(WiiUInput.GetGamePad().leftStick, new Vector2(1,-1));
				float angleF3 = Vector2.Angle(WiiUInput.GetGamePad().leftStick, new Vector2(1,1));
				
				// A turns the face and B gives the same face with the i suffix; for example, stick
				// up with B gives Ui. A stick outside every sector sets nothing.
				if(WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.A))
				{
					if(angleF1 < 22.5f)
						RotateTeacher.type = "U";
					else if(angleF1 > 157.5f)
						RotateTeacher.type = "D";
					else if(angleF2 < 22.5f)
						RotateTeacher.type = "F";
					else if(angleF2 > 157.5f)
						RotateTeacher.type = "B";
					else if(angleF3 < 22.5f)
						RotateTeacher.type = "R";
					else if(angleF3 > 157.5f)
						RotateTeacher.type = "L";
				}
				else if(WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.B))
				{
					if(angleF1 < 22.5f)
						RotateTeacher.type = "Ui";
					else if(angleF1 > 157.5f)
						RotateTeacher.type = "Di";
					else if(angleF2 < 22.5f)
						RotateTeacher.type = "Fi";
					else if(angleF2 > 157.5f)
						RotateTeacher.type = "Bi";
					else if(angleF3 < 22.5f)
						RotateTeacher.type = "Ri";
					else if(angleF3 > 157.5f)
						RotateTeacher.type = "Li";
				}
			}//END LEFT STICK AS BUTTON
			else if(WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.Left) && Teacher.rotateOn)
			{
				// Options.invx swaps the two horizontal view turns.
				if(!Options.invx)
					RotateTeacher.rotationType = "g";
				else
					RotateTeacher.rotationType = "h";
			}
			else if(WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.Right) && Teacher.rotateOn)
			{
				if(!Options.invx)
					RotateTeacher.rotationType = "h";
				else
					RotateTeacher.rotationType = "g";
			}
			else if(WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.Up) && Teacher.rotateOn)
			{
				// The camera rig has two poses: verticalUp true at y 0 tilted to 355, and false at
				// y 1 tilted to 280. Up moves to the false pose and Down to the true one, with
				// Options.invy swapping them. A press that would move to the current pose does
				// nothing.
				if(!Options.invy && RotateTeacher.verticalUp)
				{
					RotateTeacher.verticalUp = false;
					iTween.MoveTo(GameObject.Find("cameras"), iTween.Hash("y", 1.0f, "time", time, "easetype", easetype));
					// When the tilt finishes, iTween calls Complete on this object.
					iTween.RotateTo(GameObject.Find("cameras"), iTween.Hash("x", 280, "time", time, "easetype", easetype, "oncomplete", "Complete", "oncompletetarget", this.gameObject));
				}
				else if(Options.invy && !RotateTeacher.verticalUp)
				{
					RotateTeacher.verticalUp = true;
					iTween.MoveTo(GameObject.Find("cameras"), iTween.Hash("y", 0.0f, "time", time, "easetype", easetype));
					iTween.RotateTo(GameObject.Find("cameras"), iTween.Hash("x", 355, "time", time, "easetype", easetype, "oncomplete", "Complete", "oncompletetarget", this.gameObject));
				}
			}
			else if(WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.Down) && Teacher.rotateOn)
			{
				if(!Options.invy && !RotateTeacher.verticalUp)
				{
					RotateTeacher.verticalUp = true;
					iTween.MoveTo(GameObject.Find("cameras"), iTween.Hash("y", 0.0f, "time", time, "easetype", easetype));
					iTween.RotateTo(GameObject.Find("cameras"), iTween.Hash("x", 355, "time", time, "easetype", easetype, "oncomplete", "Complete", "oncompletetarget", this.gameObject));
				}
				else if(Options.invy  && RotateTeacher.verticalUp)
				{
					RotateTeacher.verticalUp = false;
					iTween.MoveTo(GameObject.Find("cameras"), iTween.Hash("y", 1.0f, "time", time, "easetype", easetype));
					iTween.RotateTo(GameObject.Find("cameras"), iTween.Hash("x", 280, "time", time, "easetype", easetype, "oncomplete", "Complete", "oncompletetarget", this.gameObject));
				}
			}
			//Rotate layer Left
			else if(WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.R) && Teacher.rotateOn)
				RotateTeacher.rotationType = "f";
			//Rotate layer Right
			else if(WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.ZR) && Teacher.rotateOn)
				RotateTeacher.rotationType = "d";
			//UP
			else if(WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.L) && Teacher.rotateOn)
				RotateTeacher.rotationType = "l";
			//DOWN
			else if(WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.ZL) && Teacher.rotateOn)
				RotateTeacher.rotationType = "k";
		}
		
	}
	
	//Make sure that control reset when animatiom of rotation is complete
	void Complete()
	{
		// clicked is set to -1 rather than 0, so a stylus still held re-anchors at its current
		// point without a new raycast.
		clicked = -1;
	}
	
	//STYLUS INPUT
	void StylusInput()
	{
		//Control Rotation
		if(clickedName == "control")
		{
			//If Rotate control is active
			if(Teacher.rotateOn)
			{
				//Angle between axis and fingeer movement
				float angleF1 = Vector3.Angle(new Vector3(1,0,0), Input.mousePosition - fpos);
				float angleF2 = Vector3.Angle(new Vector3(0,1,0), Input.mousePosition - fpos);
				float angleF3 = Vector3.Angle(new Vector3(1,1,0), Input.mousePosition - fpos);
				float angleF4 = Vector3.Angle(new Vector3(1,-1,0), Input.mousePosition - fpos);
				// A drag within 45 degrees of +x sets rotationType h, and one within 45 degrees of
				// -x sets g.
				if(angleF1 < 45.0f)
				{
					if(type == string.Empty || type == "h")
					{
						type = "h";
						RotateTeacher.rotationType = "h";
						return;
					}
				}
				if(angleF1 > 135.0f)
				{
					if(type == string.Empty || type == "h")
					{
						type = "h";
						RotateTeacher.rotationType = "g";
						return;
					}
				}
				
				// A vertical drag tilts the camera only toward the other pose: up works only while
				// verticalUp is true and down only while it is false. Complete then lets the held
				// stylus drag again along the same axis.
				if(angleF2 < 45.0f && RotateTeacher.verticalUp)
				{
					if(type == string.Empty || type == "v")
					{
						type = "v";
						RotateTeacher.verticalUp = false;
						iTween.MoveTo(GameObject.Find("cameras"), iTween.Hash("y", 1.0f, "time", time, "easetype", easetype));
						iTween.RotateTo(GameObject.Find("cameras"), iTween.Hash("x", 280, "time", time, "easetype", easetype, "oncomplete", "Complete", "oncompletetarget", this.gameObject));
						return;
					}
				}
				if(angleF2 > 135.0f && !RotateTeacher.verticalUp)
				{
					if(type == string.Empty || type == "v")
					{
						type = "v";
						RotateTeacher.verticalUp = true;
						iTween.MoveTo(GameObject.Find("cameras"), iTween.Hash("y", 0.0f, "time", time, "easetype", easetype));
						iTween.RotateTo(GameObject.Find("cameras"), iTween.Hash("x", 355, "time", time, "easetype", easetype, "oncomplete", "Complete", "oncompletetarget", this.gameObject));
						return;
					}
				}
				
				//Nothing reset controls
				clicked = -1;
			}
		}
		//Cube rotation
		else
		{
			// Cube drags use three axes: vertical, and the diagonals (1, 0.7) and (1, -0.7), about
			// 35 degrees above and below horizontal. A drag counts when it is within 30 degrees of
			// an axis, or beyond 150 degrees for the opposite direction.
			float angleF2 	= Vector3.Angle(new Vector3(0,1,0), Input.mousePosition - fpos);
			float angleF3 	= Vector3.Angle(new Vector3(1,0.7f,0), Input.mousePosition - fpos);
			float angleF4 	= Vector3.Angle(new Vector3(1,-0.7f,0), Input.mousePosition - fpos);
			float angleMin 	= 30;
			float angleMax 	= 150;
			// These sector checks are not exclusive; a drag at 62 degrees from +x is 27 degrees
			// from (1, 0.7) and 28 from vertical. The hv check runs first and locks type, so the
			// later v check fails its type test.
			if(angleF3 < angleMin)
			{
				if(type == string.Empty || type == "hv")
				{
					type = "hv";
					if(RotateTeacher.verticalUp)
					{
						// clickedName[3] is the face letter, and which two of the digits are
						// tested depends on the face. For example, with verticalUp, face F, [1] =
						// '1' and [2] = '0' gives H here and Hi for the opposite drag. Names must
						// have at least four characters.
						if(clickedName[3] == 'F' && clickedName[1] == '0' && clickedName[2] == '0')
							RotateTeacher.type = "D";
						if(clickedName[3] == 'F' && clickedName[1] == '1' && clickedName[2] == '0')
							RotateTeacher.type = "H";
						if(clickedName[3] == 'F' && clickedName[1] == '2' && clickedName[2] == '0')
							RotateTeacher.type = "Ui";
						if(clickedName[3] == 'U' && clickedName[1] == '2' && clickedName[2] == '0')
							RotateTeacher.type = "F";
						if(clickedName[3] == 'U' && clickedName[1] == '2' && clickedName[2] == '1')
							RotateTeacher.type = "W";
						if(clickedName[3] == 'U' && clickedName[1] == '2' && clickedName[2] == '2')
							RotateTeacher.type = "Bi";
					}
					else
					{
						// In the other camera pose the same drag direction is matched against L
						// and D face names instead of F and U.
						if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '0')
							RotateTeacher.type = "D";
						if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '1')
							RotateTeacher.type = "H";
						if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '2')
							RotateTeacher.type = "Ui";
						if(clickedName[3] == 'D' && clickedName[0] == '0' && clickedName[1] == '0')
							RotateTeacher.type = "Li";
						if(clickedName[3] == 'D' && clickedName[0] == '1' && clickedName[1] == '0')
							RotateTeacher.type = "V";
						if(clickedName[3] == 'D' && clickedName[0] == '2' && clickedName[1] == '0')
							RotateTeacher.type = "R";
					}
				}
			}
			// Opposite direction: each move from the block above becomes its inverse, with the i
			// suffix added or removed.
			if(angleF3 > angleMax)
			{
				if(type == string.Empty || type == "hv")
				{
					type = "hv";
					if(RotateTeacher.verticalUp)
					{
						if(clickedName[3] == 'F' && clickedName[1] == '0' && clickedName[2] == '0')
							RotateTeacher.type = "Di";
						if(clickedName[3] == 'F' && clickedName[1] == '1' && clickedName[2] == '0')
							RotateTeacher.type = "Hi";
						if(clickedName[3] == 'F' && clickedName[1] == '2' && clickedName[2] == '0')
							RotateTeacher.type = "U";
						if(clickedName[3] == 'U' && clickedName[1] == '2' && clickedName[2] == '0')
							RotateTeacher.type = "Fi";
						if(clickedName[3] == 'U' && clickedName[1] == '2' && clickedName[2] == '1')
							RotateTeacher.type = "Wi";
						if(clickedName[3] == 'U' && clickedName[1] == '2' && clickedName[2] == '2')
							RotateTeacher.type = "B";
					}
					else
					{
						if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '0')
							RotateTeacher.type = "Di";
						if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '1')
							RotateTeacher.type = "Hi";
						if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '2')
							RotateTeacher.type = "U";
						if(clickedName[3] == 'D' && clickedName[0] == '0' && clickedName[1] == '0')
							RotateTeacher.type = "L";
						if(clickedName[3] == 'D' && clickedName[0] == '1' && clickedName[1] == '0')
							RotateTeacher.type = "Vi";
						if(clickedName[3] == 'D' && clickedName[0] == '2' && clickedName[1] == '0')
							RotateTeacher.type = "Ri";
					}
				}
			}
			// The (1, -0.7) diagonal tests L and U names while verticalUp is set, and F and D
			// names otherwise. The rows at digit 0, 1, 2 still give D, H and Ui.
			if(angleF4 < angleMin)
			{
				if(type == string.Empty || type == "vh")
				{
					type = "vh";
					if(RotateTeacher.verticalUp)
					{
						if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '0')
							RotateTeacher.type = "D";
						if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '1')
							RotateTeacher.type = "H";
						if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '2')
							RotateTeacher.type = "Ui";
						if(clickedName[3] == 'U' && clickedName[0] == '0' && clickedName[1] == '2')
							RotateTeacher.type = "L";
						if(clickedName[3] == 'U' && clickedName[0] == '1' && clickedName[1] == '2')
							RotateTeacher.type = "Vi";
						if(clickedName[3] == 'U' && clickedName[0] == '2' && clickedName[1] == '2')
							RotateTeacher.type = "Ri";
					}
					else
					{
						if(clickedName[3] == 'F' && clickedName[1] == '0' && clickedName[2] == '0')
							RotateTeacher.type = "D";
						if(clickedName[3] == 'F' && clickedName[1] == '1' && clickedName[2] == '0')
							RotateTeacher.type = "H";
						if(clickedName[3] == 'F' && clickedName[1] == '2' && clickedName[2] == '0')
							RotateTeacher.type = "Ui";
						if(clickedName[3] == 'D' && clickedName[1] == '0' && clickedName[2] == '0')
							RotateTeacher.type = "Fi";
						if(clickedName[3] == 'D' && clickedName[1] == '0' && clickedName[2] == '1')
							RotateTeacher.type = "Wi";
						if(clickedName[3] == 'D' && clickedName[1] == '0' && clickedName[2] == '2')
							RotateTeacher.type = "B";
					}
				}
			}
			// Each move here is the inverse of the matching one above.
			if(angleF4 > angleMax)
			{
				if(type == string.Empty || type == "vh")
				{
					type = "vh";
					if(RotateTeacher.verticalUp)
					{
						if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '0')
							RotateTeacher.type = "Di";
						if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '1')
							RotateTeacher.type = "Hi";
						if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[1] == '2')
							RotateTeacher.type = "U";
						if(clickedName[3] == 'U' && clickedName[0] == '0' && clickedName[1] == '2')
							RotateTeacher.type = "Li";
						if(clickedName[3] == 'U' && clickedName[0] == '1' && clickedName[1] == '2')
							RotateTeacher.type = "V";
						if(clickedName[3] == 'U' && clickedName[0] == '2' && clickedName[1] == '2')
							RotateTeacher.type = "R";
					}
					else
					{
						if(clickedName[3] == 'F' && clickedName[1] == '0' && clickedName[2] == '0')
							RotateTeacher.type = "Di";
						if(clickedName[3] == 'F' && clickedName[1] == '1' && clickedName[2] == '0')
							RotateTeacher.type = "Hi";
						if(clickedName[3] == 'F' && clickedName[1] == '2' && clickedName[2] == '0')
							RotateTeacher.type = "U";
						if(clickedName[3] == 'D' && clickedName[1] == '0' && clickedName[2] == '0')
							RotateTeacher.type = "F";
						if(clickedName[3] == 'D' && clickedName[1] == '0' && clickedName[2] == '1')
							RotateTeacher.type = "W";
						if(clickedName[3] == 'D' && clickedName[1] == '0' && clickedName[2] == '2')
							RotateTeacher.type = "Bi";
					}
				}
			}
			// Vertical drags test F and L names in both camera poses, since verticalUp is not
			// checked here.
			if(angleF2 < angleMin)
			{
				if(type == string.Empty || type == "v")
				{
					type = "v";
					if(clickedName[3] == 'F' && clickedName[0] == '0' && clickedName[2] == '0')
						RotateTeacher.type = "Li";
					if(clickedName[3] == 'F' && clickedName[0] == '1' && clickedName[2] == '0')
						RotateTeacher.type = "V";
					if(clickedName[3] == 'F' && clickedName[0] == '2' && clickedName[2] == '0')
						RotateTeacher.type = "R";
					if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[2] == '0')
						RotateTeacher.type = "F";
					if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[2] == '1')
						RotateTeacher.type = "W";
					if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[2] == '2')
						RotateTeacher.type = "Bi";
				}
			}
			if(angleF2 > angleMax)
			{
				if(type == string.Empty || type == "v")
				{
					type = "v";
					if(clickedName[3] == 'F' && clickedName[0] == '0' && clickedName[2] == '0')
						RotateTeacher.type = "L";
					if(clickedName[3] == 'F' && clickedName[0] == '1' && clickedName[2] == '0')
						RotateTeacher.type = "Vi";
					if(clickedName[3] == 'F' && clickedName[0] == '2' && clickedName[2] == '0')
						RotateTeacher.type = "Ri";
					if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[2] == '0')
						RotateTeacher.type = "Fi";
					if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[2] == '1')
						RotateTeacher.type = "Wi";
					if(clickedName[3] == 'L' && clickedName[0] == '0' && clickedName[2] == '2')
						RotateTeacher.type = "B";
				}
			}
			
			// If RotateTeacher.type is still empty after these checks, either no sector was hit or
			// no name rule matched. clicked then becomes -1, so the next frame re-anchors and the
			// stylus can try again within the same press.
			if(RotateTeacher.type == string.Empty)
				clicked = -1;
		}
	}
}
