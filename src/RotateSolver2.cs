/*
 * Animates one face turn of a 3×3 cube and then updates a shared sticker-colour table to match.
 * Update starts a turn when a move string is pending, no turn is in progress and SolveBtn.turns is
 * positive. CheckRotationType parents the nine cubies of that face to a pivot object and tweens
 * the pivot. The tween's completion calls Reset, which returns the cubies to their home places,
 * applies the move to ColSolver.color through ChangeColors and repaints every cubie from that
 * table. When SolveBtn.id is 3, Reset also queues the inverse move, so a move is played forward
 * and then back, with the back half running three times faster.
 */
using UnityEngine;

public class RotateSolver2 : MonoBehaviour
{
	/// <summary>
	/// Requested move string, such as "F", "Fi", "F2" or "F2i". Update copies it into tempType
	/// whenever tempType is empty, and the SolveBtn.id 3 branch of Reset inverts it.
	/// </summary>
	public static string type;
	/// <summary>
	/// True from the moment Update starts a turn until Reset finishes it, so only one tween runs at
	/// a time.
	/// </summary>
	public static bool tocenie = false;
	/// <summary>
	/// When true, the turn runs in a third of the normal time. It is toggled only by the
	/// SolveBtn.id 3 branch in Reset.
	/// </summary>
	public static bool back;
	/// <summary>
	/// Move that is actually animated. An empty value means Update takes the next move from type.
	/// </summary>
	public static string tempType;
	
	// Use this for initialization
	void Start () 
	{
		// These are static, so they keep their values between scene loads in Unity; clearing them
		// here stops a stale move or a stuck tocenie flag from carrying over.
		tocenie = back = false;
		type = tempType = string.Empty;
	}
	
	void Update()
	{
		// Either a requested move or a queued follow-up move (such as an inverse set by Reset) is
		// enough to proceed.
		if(type != string.Empty || tempType != string.Empty)
		{
			// Starts nothing while a tween is still running or while SolveBtn.turns is zero or
			// less.
			if(!tocenie && SolveBtn.turns > 0)
			{
				tocenie = true;
				// A move already queued in tempType takes priority. For example, after Reset
				// queues "Fi", that move runs even though type is still "F".
				if(tempType == string.Empty)
					tempType = type;
				// A value of 2 is set in Reset to mark a finished step of the SolveBtn.id 3
				// sequence. Clearing it to 0 when the next turn starts means that mark lasts only
				// until then.
				if(SolveBtn.zmena == 2)
					SolveBtn.zmena = 0;
				if(SolveBtn.zmena2 == 2)
					SolveBtn.zmena2 = 0;
				// Reset is called when the tween completes, so the next move can start only after
				// this one has finished.
				CheckRotationType(tempType);
			}
		}
	}
	
	/// <summary>
	/// Determines pozition of rotating side.
	/// </summary>
	/// <param name="localType">Local type.</param>
	private void CheckRotationType(string localType)
	{
		GameObject spinPoint;
		// Timing is in seconds. A quarter turn takes 0.75 s after a 0.15 s delay.
		string easeType = "easeOutQuart";
		float time = 0.75f;
		float delay = 0.15f;
		// With back set, a quarter turn takes 0.25 s, and a half turn takes 0.5 s after the
		// doubling below.
		if(back)
			time /= 3f;
		
		#region Set var.
		float angle;
		// Traced angles: "F" gives 90, "Fi" gives 270, "F2" gives 180 and "F2i" gives -180. The
		// sign of each axis is applied per face in the switch below.
		if(localType.Length == 1)
			angle = 90;
		else //Dvojita rotacia
		{
			// Any string whose second character is 'i' lands here, including three-character ones.
			if(localType[1] == 'i')
				angle = 270;
			else if(localType.Length == 2)
			{
				angle = 180;
				// A half turn is given twice the time so it moves at the same speed as a quarter
				// turn.
				time *= 2;
			}
			else
			{
				angle = -180;
				time *= 2;
			}
		}
		#endregion
		
		// Determines zero place of side.
		// Set parent to spinPoint object.
		// Set rotations.
		switch(localType[0])
		{
		// Cubie objects are named by their x, y and z digits, so "ij0" selects the nine cubies
		// with z = 0. All of them become children of the pivot, so rotating the pivot turns the
		// whole layer.
		case 'F':					
			spinPoint = GameObject.Find("spinPointZ0");
			for(int i = 0; i < 3; i++)
				for(int j = 0; j < 3; j++)
					GameObject.Find(i.ToString() + j.ToString() + "0").transform.parent = spinPoint.transform;
			// The tween targets an absolute rotation on one axis. On completion, iTween invokes
			// Reset on this object and passes the same move string, which Reset uses to find the
			// pivot again.
			iTween.RotateTo(spinPoint, iTween.Hash("z", -angle, "delay", delay, "time", time, "easetype", easeType, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));
			break;
		// Back layer, z = 2. Its sign is the opposite of F's, so that each move turns as seen from
		// its own face.
		case 'B':
			spinPoint = GameObject.Find("spinPointZ2");
			for(int i = 0; i < 3; i++)
				for(int j = 0; j < 3; j++)
					GameObject.Find(i.ToString() + j.ToString() + "2").transform.parent = spinPoint.transform;
			iTween.RotateTo(spinPoint, iTween.Hash("z", angle, "delay", delay, "time", time, "easetype", easeType, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));	
			break;
		// Left layer, x = 0, rotated about x with a negative sign.
		case 'L':
			spinPoint = GameObject.Find("spinPointX0");
			for(int i = 0; i < 3; i++)
				for(int j = 0; j < 3; j++)
					GameObject.Find("0" + i.ToString() + j.ToString()).transform.parent = spinPoint.transform;
			iTween.RotateTo(spinPoint, iTween.Hash("x", -angle, "delay", delay, "time", time, "easetype", easeType, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));
			break;
		// Right layer, x = 2, rotated about x with the opposite sign to L.
		case 'R':
			spinPoint = GameObject.Find("spinPointX2");
			for(int i = 0; i < 3; i++)
				for(int j = 0; j < 3; j++)
					GameObject.Find("2" + i.ToString() + j.ToString()).transform.parent = spinPoint.transform;
			iTween.RotateTo(spinPoint, iTween.Hash("x", angle, "delay", delay, "time", time, "easetype", easeType, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));
			break;
		// Bottom layer, y = 0, rotated about y with a negative sign.
		case 'D':
			spinPoint = GameObject.Find("spinPointY0");
			for(int i = 0; i < 3; i++)
				for(int j = 0; j < 3; j++)
					GameObject.Find(i.ToString() + "0" + j.ToString()).transform.parent = spinPoint.transform;
			iTween.RotateTo(spinPoint, iTween.Hash("y", -angle, "delay", delay, "time", time, "easetype", easeType, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));	
			break;
		// Top layer, y = 2, rotated about y with the opposite sign to D.
		case 'U':
			spinPoint = GameObject.Find("spinPointY2");
			for(int i = 0; i < 3; i++)
				for(int j = 0; j < 3; j++)
					GameObject.Find(i.ToString() + "2" + j.ToString()).transform.parent = spinPoint.transform;
			iTween.RotateTo(spinPoint, iTween.Hash("y", angle, "delay", delay, "time", time, "easetype", easeType, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));	
			break;
		default:
		{
			// For an unknown face letter, no tween starts, so Reset never runs and tocenie stays
			// true. Only the queued move is dropped.
			tempType = string.Empty;
			break;
		}
		}
	}
	
	/// <summary>
	/// Reset this instance.
	/// </summary>
	private void Reset(string localType)
	{
		// Reset uses the same face-letter-to-pivot table as CheckRotationType, so each turn
		// reaches the pivot that was actually rotated.
		GameObject spinPoint;
		#region Set Spin Point
		switch(localType[0])
		{
		case 'F':
			spinPoint = GameObject.Find("spinPointZ0");
			break;
		case 'B':
			spinPoint = GameObject.Find("spinPointZ2");
			break;
		case 'L':
			spinPoint = GameObject.Find("spinPointX0");
			break;
		case 'R':
			spinPoint = GameObject.Find("spinPointX2");
			break;
		case 'D':
			spinPoint = GameObject.Find("spinPointY0");
			break;
		case 'U':
			spinPoint = GameObject.Find("spinPointY2");
			break;
		default:
			// For an unknown letter, an empty new object stands in as the pivot, so the zeroing
			// and detaching below act on an object with no children.
			spinPoint = new GameObject();
			break;
		}
		#endregion
		//Reset pozzition and angle with detachChild
		spinPoint.transform.eulerAngles = Vector3.zero;
		// The angle was set back to zero while the cubies were still children, which carried them
		// back to their home places. Detaching then leaves them there. The turn is therefore never
		// kept in the geometry; it is carried only by the colour repaint that follows.
		spinPoint.transform.DetachChildren();
		
		//Change colors of texture for saving colors
		if((localType.Length == 2 && localType[1] == '2') || localType.Length == 3)
		{
			// A double turn, such as "F2" or "F2i", is applied as two clockwise quarter turns of
			// the first letter. A half turn gives the same colours in either direction.
			ChangeColors(localType.Substring(0,1));
			ChangeColors(localType.Substring(0,1));
		}
		else
			ChangeColors(localType);
		
		//Allow reset
		tocenie = false;
		//Only for diagonal revers horizontal rotation.
		if(SolveBtn.id == 3)
		{
			// In back mode, the move just finished was the return half.
			if(back)
			{
				// Inversion rule used in both branches: "F" becomes "Fi", "F2" becomes "F2i",
				// "F2i" becomes "F2" and "Fi" becomes "F". This branch inverts type rather than
				// tempType.
				if(SolveBtn.zmena2 == 1) //Only if diagonal are first corner
				{
					//First rotate to front triangle( for correct angle )
					//Create force inverted
					if(type.Length == 1 || (type.Length == 2 && type[1] == '2'))
						tempType = type + "i";
					else if(type.Length == 3)
						tempType = type.Substring(0,2);
					else
						tempType = type.Substring(0,1);
					// This marks that step as done. Update clears the mark to 0 when the next turn
					// begins.
					SolveBtn.zmena2 = 2;
				}
				else
				{
					//Add force revers
					back = false;
					//Create force inverted
					if(tempType.Length == 1 || (tempType.Length == 2 && tempType[1] == '2'))
						tempType += "i";
					else if(tempType.Length == 3)
						tempType = tempType.Substring(0,2);
					else
						tempType = tempType.Substring(0,1);
				}
			}
			else
			{
				// In forward mode, a zmena value of 1 ends the sequence here instead of queuing a
				// return.
				if(SolveBtn.zmena == 1) //Only first diagonal corner
				{
					//Allow triangle.
					SolveBtn.zmena = 2;
					// Clearing tempType lets the next Update take a fresh move from type.
					tempType = string.Empty;
				}
				else
				{
					//Add back revers
					back = true;
					//Create force inverted
					if(tempType.Length == 1 || (tempType.Length == 2 && tempType[1] == '2'))
						tempType += "i";
					else if(tempType.Length == 3)
						tempType = tempType.Substring(0,2);
					else
						tempType = tempType.Substring(0,1);
				}
			}
		}
	}
	
	/// <summary>
	/// Applies a single quarter turn ("F", "Fi", "B", "Bi", "L", "Li", "R", "Ri", "D", "Di", "U" or
	/// "Ui") to the table ColSolver.color[face, a, b]. Face 0 is z = 0, 1 is z = 2, 2 is x = 0, 3
	/// is x = 2, 4 is y = 0 and 5 is y = 2. Afterwards it repaints all 27 cubies. Any other string
	/// leaves the table unchanged but still repaints.
	/// </summary>
	private void ChangeColors(string localType)
	{
		// Holds five temporary colours. Slots 0 to 2 hold the first neighbour strip of the
		// four-way cycle, and slots 3 to 4 hold the two ring stickers of the turned face that
		// would be overwritten first.
		Color[] pole = new Color[5];
		//Switch for movement type create temp array.
		//Always rotation changes color of the for side and two sides on the neighbor
		#region cez F
		//.change color by eulerangles.Zero rotation.
		switch(localType)
		{
		// Front quarter turn. The three stickers next to face 0 move from face 2 to 5, from 4 to
		// 2, from 3 to 4 and from 5 to 3.
		case "F":
			//create temp 
			pole[0] = ColSolver.color[5,0,0];
			pole[1] = ColSolver.color[5,1,0];
			pole[2] = ColSolver.color[5,2,0];
			
			// These two are saved because the ring shift below overwrites [0,1,2] and [0,2,2]
			// before reading them.
			pole[3] = ColSolver.color[0,1,2];
			pole[4] = ColSolver.color[0,2,2];
			
			//Change small side //Left
			ColSolver.color[5,0,0] = ColSolver.color[2,0,0];
			ColSolver.color[5,1,0] = ColSolver.color[2,1,0];
			ColSolver.color[5,2,0] = ColSolver.color[2,2,0];
			
			// Index order is reversed on some transfers (a 0, 1, 2 end receives from a 2, 1, 0
			// end) because the neighbouring faces' coordinates do not run the same way around the
			// turned face.
			ColSolver.color[2,0,0] = ColSolver.color[4,2,0];
			ColSolver.color[2,1,0] = ColSolver.color[4,1,0];
			ColSolver.color[2,2,0] = ColSolver.color[4,0,0];
			
			ColSolver.color[4,2,0] = ColSolver.color[3,2,0];
			ColSolver.color[4,1,0] = ColSolver.color[3,1,0];
			ColSolver.color[4,0,0] = ColSolver.color[3,0,0];
			
			ColSolver.color[3,2,0] = pole[0];
			ColSolver.color[3,1,0] = pole[1];
			ColSolver.color[3,0,0] = pole[2];
			
			//To logic neighbor
			ColSolver.color[0,2,2] = ColSolver.color[0,0,2];
			// The ring of eight outer stickers moves two places, which rotates the face a quarter.
			// Traced corner path: [0,0] goes to [0,2], [0,2] to [2,2], [2,2] to [2,0] and [2,0] to
			// [0,0]. The centre [1,1] never moves.
			ColSolver.color[0,1,2] = ColSolver.color[0,0,1];
			
			ColSolver.color[0,0,2] = ColSolver.color[0,0,0];
			ColSolver.color[0,0,1] = ColSolver.color[0,1,0];
			
			ColSolver.color[0,0,0] = ColSolver.color[0,2,0];
			ColSolver.color[0,1,0] = ColSolver.color[0,2,1];			
			
			ColSolver.color[0,2,0] = pole[4];
			ColSolver.color[0,2,1] = pole[3];
			
			//Change colors on logo
			if(ColSolver.color[0,1,1] == Col.white)
			{
				// ColSolver.angle counts logo orientations 0 to 3. A clockwise turn of a
				// white-centred face advances it, wrapping 3 + 1 to 0.
				ColSolver.angle++;
				if(ColSolver.angle == 4)
					ColSolver.angle = 0;
				// Cubie "110" is the centre of face 0, and material slot 3 is its z = 0 side, the
				// same slot the repaint below colours for face 0. It receives the texture
				// "Game/logo" plus the new angle.
				GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
			}
			break;
		// Reverse of "F": the neighbour strips cycle the other way, the ring moves two places back
		// and the logo angle counts down.
		case "Fi":
			//create temp 
			pole[0] = ColSolver.color[5,0,0];
			pole[1] = ColSolver.color[5,1,0];
			pole[2] = ColSolver.color[5,2,0];
			
			pole[3] = ColSolver.color[0,0,2];
			pole[4] = ColSolver.color[0,1,2];
			
			//Change small side
			ColSolver.color[5,0,0] = ColSolver.color[3,2,0];
			ColSolver.color[5,1,0] = ColSolver.color[3,1,0];
			ColSolver.color[5,2,0] = ColSolver.color[3,0,0];
			
			ColSolver.color[3,2,0] = ColSolver.color[4,2,0];
			ColSolver.color[3,1,0] = ColSolver.color[4,1,0];
			ColSolver.color[3,0,0] = ColSolver.color[4,0,0];
			
			ColSolver.color[4,2,0] = ColSolver.color[2,0,0];
			ColSolver.color[4,1,0] = ColSolver.color[2,1,0];
			ColSolver.color[4,0,0] = ColSolver.color[2,2,0];
			
			ColSolver.color[2,0,0] = pole[0];
			ColSolver.color[2,1,0] = pole[1];
			ColSolver.color[2,2,0] = pole[2];
			
			//to logic neighbor
			ColSolver.color[0,0,2] = ColSolver.color[0,2,2];
			ColSolver.color[0,1,2] = ColSolver.color[0,2,1];
			
			ColSolver.color[0,2,2] = ColSolver.color[0,2,0];
			ColSolver.color[0,2,1] = ColSolver.color[0,1,0];
			
			ColSolver.color[0,2,0] = ColSolver.color[0,0,0];
			ColSolver.color[0,1,0] = ColSolver.color[0,0,1];
			
			ColSolver.color[0,0,0] = pole[3];
			ColSolver.color[0,0,1] = pole[4];
			
			//Change colors on logo
			if(ColSolver.color[0,1,1] == Col.white)
			{
				// Wraps 0 - 1 to 3, keeping the angle in the range 0 to 3.
				ColSolver.angle--;
				if(ColSolver.angle == -1)
					ColSolver.angle = 3;
				GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
			}
			break;
		// Back quarter turn on face 1, with neighbour stickers taken from index b = 2 of faces 2
		// to 5. The logo is on cubie "112", material slot 5.
		case "B":
			//create temp 
			pole[0] = ColSolver.color[5,2,2];
			pole[1] = ColSolver.color[5,1,2];
			pole[2] = ColSolver.color[5,0,2];
			
			pole[3] = ColSolver.color[1,1,2];
			pole[4] = ColSolver.color[1,0,2];
			
			//Change small side
			ColSolver.color[5,0,2] = ColSolver.color[3,2,2];
			ColSolver.color[5,1,2] = ColSolver.color[3,1,2];
			ColSolver.color[5,2,2] = ColSolver.color[3,0,2];
			
			ColSolver.color[3,2,2] = ColSolver.color[4,2,2];
			ColSolver.color[3,1,2] = ColSolver.color[4,1,2];
			ColSolver.color[3,0,2] = ColSolver.color[4,0,2];
			
			ColSolver.color[4,2,2] = ColSolver.color[2,0,2];
			ColSolver.color[4,1,2] = ColSolver.color[2,1,2];
			ColSolver.color[4,0,2] = ColSolver.color[2,2,2];
			
			ColSolver.color[2,0,2] = pole[2];
			ColSolver.color[2,1,2] = pole[1];
			ColSolver.color[2,2,2] = pole[0];
			
			//to logic neighbor
			ColSolver.color[1,0,2] = ColSolver.color[1,2,2];
			ColSolver.color[1,1,2] = ColSolver.color[1,2,1];
			
			ColSolver.color[1,2,2] = ColSolver.color[1,2,0];
			ColSolver.color[1,2,1] = ColSolver.color[1,1,0];
			
			ColSolver.color[1,2,0] = ColSolver.color[1,0,0];
			ColSolver.color[1,1,0] = ColSolver.color[1,0,1];
			
			ColSolver.color[1,0,0] = pole[4];
			ColSolver.color[1,0,1] = pole[3];
			
			//Change colors on logo
			if(ColSolver.color[1,1,1] == Col.white)
			{
				ColSolver.angle++;
				if(ColSolver.angle == 4)
					ColSolver.angle = 0;
				GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
			}
			break;
		// Inverse of "B". The ring saves [1,1,2] and [1,2,2] because these are written first.
		case "Bi":
			//create temp 
			pole[0] = ColSolver.color[5,2,2];
			pole[1] = ColSolver.color[5,1,2];
			pole[2] = ColSolver.color[5,0,2];
			
			pole[3] = ColSolver.color[1,1,2];
			pole[4] = ColSolver.color[1,2,2];
			
			//Change small side
			ColSolver.color[5,0,2] = ColSolver.color[2,0,2];
			ColSolver.color[5,1,2] = ColSolver.color[2,1,2];
			ColSolver.color[5,2,2] = ColSolver.color[2,2,2];
			
			ColSolver.color[2,2,2] = ColSolver.color[4,0,2];
			ColSolver.color[2,1,2] = ColSolver.color[4,1,2];
			ColSolver.color[2,0,2] = ColSolver.color[4,2,2];
			
			ColSolver.color[4,2,2] = ColSolver.color[3,2,2];
			ColSolver.color[4,1,2] = ColSolver.color[3,1,2];
			ColSolver.color[4,0,2] = ColSolver.color[3,0,2];
			
			ColSolver.color[3,2,2] = pole[2];
			ColSolver.color[3,1,2] = pole[1];
			ColSolver.color[3,0,2] = pole[0];
			
			//to logic neighbor
			ColSolver.color[1,2,2] = ColSolver.color[1,0,2];
			ColSolver.color[1,1,2] = ColSolver.color[1,0,1];
			
			ColSolver.color[1,0,2] = ColSolver.color[1,0,0];
			ColSolver.color[1,0,1] = ColSolver.color[1,1,0];
			
			ColSolver.color[1,0,0] = ColSolver.color[1,2,0];
			ColSolver.color[1,1,0] = ColSolver.color[1,2,1];
			
			ColSolver.color[1,2,0] = pole[4];
			ColSolver.color[1,2,1] = pole[3];
			
			//Change colors on logo
			if(ColSolver.color[1,1,1] == Col.white)
			{
				ColSolver.angle--;
				if(ColSolver.angle == -1)
					ColSolver.angle = 3;
				GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
			}
			break;
		// Left quarter turn on face 2. The cycled strip is the a = 0 column of faces 0, 1, 4 and
		// 5. The logo is on cubie "011", material slot 2.
		case "L":
			//create temp 
			pole[0] = ColSolver.color[5,0,2];
			pole[1] = ColSolver.color[5,0,1];
			pole[2] = ColSolver.color[5,0,0];
			
			pole[3] = ColSolver.color[2,2,0];
			pole[4] = ColSolver.color[2,2,1];
			
			//Change small side
			ColSolver.color[5,0,0] = ColSolver.color[1,0,2];
			ColSolver.color[5,0,1] = ColSolver.color[1,0,1];
			ColSolver.color[5,0,2] = ColSolver.color[1,0,0];
			
			ColSolver.color[1,0,2] = ColSolver.color[4,0,2];
			ColSolver.color[1,0,1] = ColSolver.color[4,0,1];
			ColSolver.color[1,0,0] = ColSolver.color[4,0,0];
			
			ColSolver.color[4,0,2] = ColSolver.color[0,0,0];
			ColSolver.color[4,0,1] = ColSolver.color[0,0,1];
			ColSolver.color[4,0,0] = ColSolver.color[0,0,2];
			
			ColSolver.color[0,0,0] = pole[2];
			ColSolver.color[0,0,1] = pole[1];
			ColSolver.color[0,0,2] = pole[0];
			
			//to logic neighbor
			ColSolver.color[2,2,0] = ColSolver.color[2,2,2];
			ColSolver.color[2,2,1] = ColSolver.color[2,1,2];
			
			ColSolver.color[2,2,2] = ColSolver.color[2,0,2];
			ColSolver.color[2,1,2] = ColSolver.color[2,0,1];
			
			ColSolver.color[2,0,2] = ColSolver.color[2,0,0];
			ColSolver.color[2,0,1] = ColSolver.color[2,1,0];
			
			ColSolver.color[2,0,0] = pole[3];
			ColSolver.color[2,1,0] = pole[4];
			
			//Change colors on logo
			if(ColSolver.color[2,1,1] == Col.white)
			{
				ColSolver.angle++;
				if(ColSolver.angle == 4)
					ColSolver.angle = 0;
				GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
			}
			break;
		// Inverse of "L". The neighbour cycle runs from 0 to 5, 4 to 0, 1 to 4 and 5 to 1.
		case "Li":
			//create temp 
			pole[0] = ColSolver.color[5,0,2];
			pole[1] = ColSolver.color[5,0,1];
			pole[2] = ColSolver.color[5,0,0];
			
			pole[3] = ColSolver.color[2,2,2];
			pole[4] = ColSolver.color[2,2,1];
			
			//Change small side
			ColSolver.color[5,0,0] = ColSolver.color[0,0,0];
			ColSolver.color[5,0,1] = ColSolver.color[0,0,1];
			ColSolver.color[5,0,2] = ColSolver.color[0,0,2];
			
			ColSolver.color[0,0,0] = ColSolver.color[4,0,2];
			ColSolver.color[0,0,1] = ColSolver.color[4,0,1];
			ColSolver.color[0,0,2] = ColSolver.color[4,0,0];
			
			ColSolver.color[4,0,2] = ColSolver.color[1,0,2];
			ColSolver.color[4,0,1] = ColSolver.color[1,0,1];
			ColSolver.color[4,0,0] = ColSolver.color[1,0,0];
			
			ColSolver.color[1,0,2] = pole[2];
			ColSolver.color[1,0,1] = pole[1];
			ColSolver.color[1,0,0] = pole[0];
			
			//to logic neighbor
			ColSolver.color[2,2,2] = ColSolver.color[2,2,0];
			ColSolver.color[2,2,1] = ColSolver.color[2,1,0];
			
			ColSolver.color[2,2,0] = ColSolver.color[2,0,0];
			ColSolver.color[2,1,0] = ColSolver.color[2,0,1];
			
			ColSolver.color[2,0,0] = ColSolver.color[2,0,2];
			ColSolver.color[2,0,1] = ColSolver.color[2,1,2];
			
			ColSolver.color[2,0,2] = pole[3];
			ColSolver.color[2,1,2] = pole[4];
			
			//Change colors on logo
			if(ColSolver.color[2,1,1] == Col.white)
			{
				ColSolver.angle--;
				if(ColSolver.angle == -1)
					ColSolver.angle = 3;
				GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
			}
			break;
		// Right quarter turn on face 3. The cycled strip is the a = 2 column of faces 0, 1, 4 and
		// 5. The logo is on cubie "211", material slot 4.
		case "R":
			//create temp 
			pole[0] = ColSolver.color[5,2,2];
			pole[1] = ColSolver.color[5,2,1];
			pole[2] = ColSolver.color[5,2,0];
			
			pole[3] = ColSolver.color[3,2,2];
			pole[4] = ColSolver.color[3,2,1];
			
			//Change small side
			ColSolver.color[5,2,2] = ColSolver.color[0,2,2];
			ColSolver.color[5,2,1] = ColSolver.color[0,2,1];
			ColSolver.color[5,2,0] = ColSolver.color[0,2,0];
			
			ColSolver.color[0,2,2] = ColSolver.color[4,2,0];
			ColSolver.color[0,2,1] = ColSolver.color[4,2,1];
			ColSolver.color[0,2,0] = ColSolver.color[4,2,2];
			
			ColSolver.color[4,2,0] = ColSolver.color[1,2,0];
			ColSolver.color[4,2,1] = ColSolver.color[1,2,1];
			ColSolver.color[4,2,2] = ColSolver.color[1,2,2];
			
			ColSolver.color[1,2,0] = pole[0];
			ColSolver.color[1,2,1] = pole[1];
			ColSolver.color[1,2,2] = pole[2];
			
			//to logic neighbor
			ColSolver.color[3,2,2] = ColSolver.color[3,2,0];
			ColSolver.color[3,2,1] = ColSolver.color[3,1,0];
			
			ColSolver.color[3,2,0] = ColSolver.color[3,0,0];
			ColSolver.color[3,1,0] = ColSolver.color[3,0,1];
			
			ColSolver.color[3,0,0] = ColSolver.color[3,0,2];
			ColSolver.color[3,0,1] = ColSolver.color[3,1,2];
			
			ColSolver.color[3,0,2] = pole[3];
			ColSolver.color[3,1,2] = pole[4];
			
			//Change colors on logo
			if(ColSolver.color[3,1,1] == Col.white)
			{
				ColSolver.angle++;
				if(ColSolver.angle == 4)
					ColSolver.angle = 0;
				GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
			}
			break;
		// Inverse of "R". It reverses each transfer of "R" and turns the face-3 ring the other
		// way.
		case "Ri":
			//create temp 
			pole[0] = ColSolver.color[5,2,2];
			pole[1] = ColSolver.color[5,2,1];
			pole[2] = ColSolver.color[5,2,0];
			
			pole[3] = ColSolver.color[3,2,0];
			pole[4] = ColSolver.color[3,2,1];
			
			//Change small side
			ColSolver.color[5,2,2] = ColSolver.color[1,2,0];
			ColSolver.color[5,2,1] = ColSolver.color[1,2,1];
			ColSolver.color[5,2,0] = ColSolver.color[1,2,2];
			
			ColSolver.color[1,2,0] = ColSolver.color[4,2,0];
			ColSolver.color[1,2,1] = ColSolver.color[4,2,1];
			ColSolver.color[1,2,2] = ColSolver.color[4,2,2];
			
			ColSolver.color[4,2,0] = ColSolver.color[0,2,2];
			ColSolver.color[4,2,1] = ColSolver.color[0,2,1];
			ColSolver.color[4,2,2] = ColSolver.color[0,2,0];
			
			ColSolver.color[0,2,2] = pole[0];
			ColSolver.color[0,2,1] = pole[1];
			ColSolver.color[0,2,0] = pole[2];
			
			//to logic neighbor
			ColSolver.color[3,2,0] = ColSolver.color[3,2,2];
			ColSolver.color[3,2,1] = ColSolver.color[3,1,2];
			
			ColSolver.color[3,2,2] = ColSolver.color[3,0,2];
			ColSolver.color[3,1,2] = ColSolver.color[3,0,1];
			
			ColSolver.color[3,0,2] = ColSolver.color[3,0,0];
			ColSolver.color[3,0,1] = ColSolver.color[3,1,0];
			
			ColSolver.color[3,0,0] = pole[3];
			ColSolver.color[3,1,0] = pole[4];
			
			//Change colors on logo
			if(ColSolver.color[3,1,1] == Col.white)
			{
				ColSolver.angle--;
				if(ColSolver.angle == -1)
					ColSolver.angle = 3;
				GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
			}
			break;
		// Bottom quarter turn on face 4. It cycles the y = 0 edges of faces 0, 1, 2 and 3. The
		// logo is on cubie "101", material slot 6.
		case "D":
			//create temp 
			pole[0] = ColSolver.color[0,2,0];
			pole[1] = ColSolver.color[0,1,0];
			pole[2] = ColSolver.color[0,0,0];
			
			pole[3] = ColSolver.color[4,2,0];
			pole[4] = ColSolver.color[4,1,0];
			
			//Change small side
			ColSolver.color[0,2,0] = ColSolver.color[2,0,0];
			ColSolver.color[0,1,0] = ColSolver.color[2,0,1];
			ColSolver.color[0,0,0] = ColSolver.color[2,0,2];
			
			ColSolver.color[2,0,0] = ColSolver.color[1,0,0];
			ColSolver.color[2,0,1] = ColSolver.color[1,1,0];
			ColSolver.color[2,0,2] = ColSolver.color[1,2,0];
			
			ColSolver.color[1,0,0] = ColSolver.color[3,0,2];
			ColSolver.color[1,1,0] = ColSolver.color[3,0,1];
			ColSolver.color[1,2,0] = ColSolver.color[3,0,0];
			
			ColSolver.color[3,0,2] = pole[0];
			ColSolver.color[3,0,1] = pole[1];
			ColSolver.color[3,0,0] = pole[2];
			
			//to logic neighbor
			ColSolver.color[4,2,0] = ColSolver.color[4,0,0];
			ColSolver.color[4,1,0] = ColSolver.color[4,0,1];
			
			ColSolver.color[4,0,0] = ColSolver.color[4,0,2];
			ColSolver.color[4,0,1] = ColSolver.color[4,1,2];
			
			ColSolver.color[4,0,2] = ColSolver.color[4,2,2];
			ColSolver.color[4,1,2] = ColSolver.color[4,2,1];
			
			ColSolver.color[4,2,2] = pole[3];
			ColSolver.color[4,2,1] = pole[4];
			
			//Change colors on logo
			if(ColSolver.color[4,1,1] == Col.white)
			{
				ColSolver.angle++;
				if(ColSolver.angle == 4)
					ColSolver.angle = 0;
				GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
			}
			break;
		// Inverse of "D". The cycle order is 3 to 0, 1 to 3, 2 to 1 and 0 to 2.
		case "Di":
			//create temp 
			pole[0] = ColSolver.color[0,2,0];
			pole[1] = ColSolver.color[0,1,0];
			pole[2] = ColSolver.color[0,0,0];
			
			pole[3] = ColSolver.color[4,0,0];
			pole[4] = ColSolver.color[4,1,0];
			
			//Change small side
			ColSolver.color[0,2,0] = ColSolver.color[3,0,2];
			ColSolver.color[0,1,0] = ColSolver.color[3,0,1];
			ColSolver.color[0,0,0] = ColSolver.color[3,0,0];
			
			ColSolver.color[3,0,2] = ColSolver.color[1,0,0];
			ColSolver.color[3,0,1] = ColSolver.color[1,1,0];
			ColSolver.color[3,0,0] = ColSolver.color[1,2,0];
			
			ColSolver.color[1,0,0] = ColSolver.color[2,0,0];
			ColSolver.color[1,1,0] = ColSolver.color[2,0,1];
			ColSolver.color[1,2,0] = ColSolver.color[2,0,2];
			
			ColSolver.color[2,0,0] = pole[0];
			ColSolver.color[2,0,1] = pole[1];
			ColSolver.color[2,0,2] = pole[2];
			
			//to logic neighbor
			ColSolver.color[4,0,0] = ColSolver.color[4,2,0];
			ColSolver.color[4,1,0] = ColSolver.color[4,2,1];
			
			ColSolver.color[4,2,0] = ColSolver.color[4,2,2];
			ColSolver.color[4,2,1] = ColSolver.color[4,1,2];
			
			ColSolver.color[4,2,2] = ColSolver.color[4,0,2];
			ColSolver.color[4,1,2] = ColSolver.color[4,0,1];
			
			ColSolver.color[4,0,2] = pole[3];
			ColSolver.color[4,0,1] = pole[4];
			
			//Change colors on logo
			if(ColSolver.color[4,1,1] == Col.white)
			{
				ColSolver.angle--;
				if(ColSolver.angle == -1)
					ColSolver.angle = 3;
				GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
			}			
			break;
		// Top quarter turn on face 5. It cycles the y = 2 edges of faces 0, 1, 2 and 3. The logo
		// is on cubie "121", material slot 0.
		case "U":
			//create temp 
			pole[0] = ColSolver.color[1,2,2];
			pole[1] = ColSolver.color[1,1,2];
			pole[2] = ColSolver.color[1,0,2];
			
			pole[3] = ColSolver.color[5,2,2];
			pole[4] = ColSolver.color[5,1,2];
			
			//Change small side
			ColSolver.color[1,2,2] = ColSolver.color[2,2,2];
			ColSolver.color[1,1,2] = ColSolver.color[2,2,1];
			ColSolver.color[1,0,2] = ColSolver.color[2,2,0];
			
			ColSolver.color[2,2,2] = ColSolver.color[0,0,2];
			ColSolver.color[2,2,1] = ColSolver.color[0,1,2];
			ColSolver.color[2,2,0] = ColSolver.color[0,2,2];
			
			ColSolver.color[0,0,2] = ColSolver.color[3,2,0];
			ColSolver.color[0,1,2] = ColSolver.color[3,2,1];
			ColSolver.color[0,2,2] = ColSolver.color[3,2,2];
			
			ColSolver.color[3,2,0] = pole[0];
			ColSolver.color[3,2,1] = pole[1];
			ColSolver.color[3,2,2] = pole[2];
			
			//to logic neighbor
			ColSolver.color[5,2,2] = ColSolver.color[5,0,2];
			ColSolver.color[5,1,2] = ColSolver.color[5,0,1];
			
			ColSolver.color[5,0,2] = ColSolver.color[5,0,0];
			ColSolver.color[5,0,1] = ColSolver.color[5,1,0];
			
			ColSolver.color[5,0,0] = ColSolver.color[5,2,0];
			ColSolver.color[5,1,0] = ColSolver.color[5,2,1];
			
			ColSolver.color[5,2,0] = pole[3];
			ColSolver.color[5,2,1] = pole[4];
			
			//Change colors on logo
			if(ColSolver.color[5,1,1] == Col.white)
			{
				ColSolver.angle++;
				if(ColSolver.angle == 4)
					ColSolver.angle = 0;
				GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
			}
			break;
		// Inverse of "U". The ring saves [5,0,2] and [5,1,2] because these are written first.
		case "Ui":
			//create temp 
			pole[0] = ColSolver.color[1,2,2];
			pole[1] = ColSolver.color[1,1,2];
			pole[2] = ColSolver.color[1,0,2];
			
			pole[3] = ColSolver.color[5,0,2];
			pole[4] = ColSolver.color[5,1,2];
			
			//Change small side
			ColSolver.color[1,2,2] = ColSolver.color[3,2,0];
			ColSolver.color[1,1,2] = ColSolver.color[3,2,1];
			ColSolver.color[1,0,2] = ColSolver.color[3,2,2];
			
			ColSolver.color[3,2,0] = ColSolver.color[0,0,2];
			ColSolver.color[3,2,1] = ColSolver.color[0,1,2];
			ColSolver.color[3,2,2] = ColSolver.color[0,2,2];
			
			ColSolver.color[0,0,2] = ColSolver.color[2,2,2];
			ColSolver.color[0,1,2] = ColSolver.color[2,2,1];
			ColSolver.color[0,2,2] = ColSolver.color[2,2,0];
			
			ColSolver.color[2,2,2] = pole[0];
			ColSolver.color[2,2,1] = pole[1];
			ColSolver.color[2,2,0] = pole[2];
			
			//to logic neighbor
			ColSolver.color[5,0,2] = ColSolver.color[5,2,2];
			ColSolver.color[5,1,2] = ColSolver.color[5,2,1];
			
			ColSolver.color[5,2,2] = ColSolver.color[5,2,0];
			ColSolver.color[5,2,1] = ColSolver.color[5,1,0];
			
			ColSolver.color[5,2,0] = ColSolver.color[5,0,0];
			ColSolver.color[5,1,0] = ColSolver.color[5,0,1];
			
			ColSolver.color[5,0,0] = pole[3];
			ColSolver.color[5,0,1] = pole[4];
			
			//Change colors on logo
			if(ColSolver.color[5,1,1] == Col.white)
			{
				ColSolver.angle--;
				if(ColSolver.angle == -1)
					ColSolver.angle = 3;
				GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColSolver.angle);
			}
			break;
		}
		#endregion
		
		//Change color of material needed
		#region Needle function
		for(int x = 0; x < 3; x++)
			for(int y = 0; y < 3; y++)
				for(int z = 0; z < 3; z++)
				{
					// Repaints the whole cube, not just the turned layer. A double turn therefore
					// repaints it twice.
					GameObject cubie = GameObject.Find(x.ToString() + y.ToString() + z.ToString());
					// Each outer side of a cubie has a fixed material slot. For example, cubie
					// "200" sets slot 3 from face 0 [2,0], slot 4 from face 3 [0,0] and slot 6
					// from face 4 [2,0]. Inner sides, where a coordinate equals 1, are left alone.
					if(z == 0)
					{
						cubie.renderer.materials[3].color = ColSolver.color[0,x,y];
					}
					if(z == 2)
					{
						cubie.renderer.materials[5].color = ColSolver.color[1,x,y];
					}
					if(x == 0)
					{
						cubie.renderer.materials[2].color = ColSolver.color[2,y,z];
					}
					if(x == 2)
					{
						cubie.renderer.materials[4].color = ColSolver.color[3,y,z];
					}
					if(y == 0)
					{
						cubie.renderer.materials[6].color = ColSolver.color[4,x,z];
					}
					if(y == 2)
					{
						cubie.renderer.materials[0].color = ColSolver.color[5,x,z];
					}
				}
		#endregion
	}
}
