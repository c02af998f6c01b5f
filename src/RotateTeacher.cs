/*
 * Animates and grades moves on a 3x3x3 cube of 27 cubies named by their x, y and z digits. Update
 * reads a single-layer request from the static field type, or a whole-cube request from
 * rotationType, and passes each layer to CheckRotationType, which parents nine cubies to a pivot
 * and starts an iTween rotation. When a tween ends, iTween calls Reset. Reset undoes the pivot
 * rotation, has ChangeColors record the turn in the shared ColTeacher.color array and repaint
 * every cubie, then compares the move with Teacher.move. The static flag tocenie stays set from
 * the start of a turn until Reset, and requests that arrive in the meantime are dropped.
 */
using UnityEngine;

public class RotateTeacher : MonoBehaviour {



	/// <summary>
	/// Prefab that Reset instantiates after a move that does not match Teacher.move, right after
	/// WrongWell.DestroyWrongWell runs.
	/// </summary>
	public GameObject wrongmove;
	/// <summary>
	/// Prefab that Reset instantiates when a lesson step ends, both at the end of the stage 1 chain
	/// and in every terminal frame of stages 2 to 6.
	/// </summary>
	public GameObject welldone;
	
	/// <summary>
	/// Single-layer request: a letter from F, B, L, R, D, U, V, W or H, with "i" appended for the
	/// reverse turn. Update consumes it, at most once per frame. Reset writes it too, to queue the
	/// undo of a wrong move. The string length alone selects 90 or 270 degrees in
	/// CheckRotationType.
	/// </summary>
	public static string type;
	/// <summary>
	/// Whole-cube request. Update acts on l, k, f, d, h and g, each expanding to three layer turns
	/// about one axis. A pending single-layer request in the same frame takes priority and causes
	/// this one to be discarded.
	/// </summary>
	public static string rotationType;
	/// <summary>
	/// The move most recently started by Update. It is emptied when the same move arrives twice in
	/// a row, and by every whole-cube turn. For example, F then F leaves "F" and then "", and a
	/// third F sets "F" again.
	/// </summary>
	public static string lastType;
	/// <summary>
	/// Busy flag. Update sets it before starting any turn and Reset clears it. While it is true,
	/// both request fields are emptied without effect, so requests are dropped, not queued.
	/// </summary>
	public static bool tocenie;
	
	public static   bool verticalUp;
	
	/// <summary>
	/// Copy of the single-layer move being animated, taken so that type can be cleared at once.
	/// Reset and the default branch of CheckRotationType empty it.
	/// </summary>
	private string tempType;
	/// <summary>
	/// Non-empty while a whole-cube turn runs. CheckRotationType reads it to choose the shorter
	/// tween time, and Reset clears it.
	/// </summary>
	private string tempRotationType;
	
	
	/// <summary>
	/// True while the automatic undo of a wrong move is animating. Reset sets it when it queues the
	/// inverse move, and the next Reset clears it instead of grading, so the undo itself is never
	/// judged right or wrong.
	/// </summary>
	public static   bool wm;	
	
	/// <summary>
	/// Static fields keep their values across instances of this class, so Start puts every request
	/// and state field back to its idle value before the first Update reads them.
	/// </summary>
	void Start () {
		verticalUp = true;
		tocenie = false;
		// The chained assignment leaves all five strings equal to string.Empty, which is the value
		// Update and CheckRotationType test for "no request".
		lastType = tempType = type = rotationType = tempRotationType = string.Empty;
		wm = false;
	}
	
	/// <summary>
	/// Polls the two request fields once per frame. The single-layer block runs first; if both
	/// fields are set while idle, it sets tocenie, and the whole-cube block then sees the flag and
	/// discards rotationType.
	/// </summary>
	void Update () {
		
		//Jesli wykonywalny ruch:
		if(type!=string.Empty)
		{
			
			//------- Wykonanie pojedynczego ruchu ---------			
			if(!tocenie)
			{
				// Set before anything else so that a request arriving before this turn's Reset is
				// dropped instead of starting a second tween on the same cubies.
				tocenie = true;
							
				//LOGIKA - kontrola poprzednich wykonanych ruchow
				if (lastType != type) {
					// Example: lastType "R" with type "R" gives the else branch and lastType
					// becomes empty. Type "F" after that sets lastType to "F".
					lastType = type;
					} else {
					lastType = string.Empty;
					}

				//Dzwiek obrotu
				Rotate2.ZvukOtocenia();
				
				//Wykonanie ruchu o 90 stopni
				tempType = type;
				// The request is cleared before CheckRotationType runs, so the same value is not
				// started again next frame. Reset may then write a new value into type for an
				// undo.
				type = string.Empty;
				// Returns as soon as the tween starts. The rest of the move, including grading,
				// happens later in Reset, called by iTween when the rotation finishes.
				CheckRotationType(tempType);
				
			}//------- Koniec wykonania jednego ruchu ---------	
			else
			{
				// A request made while a turn is running is discarded here, not kept for later.
				type = string.Empty;
			}
			
			
		}//Koniec wykonywalnego ruchu

		//Symetrie
		if(rotationType!=string.Empty)
		{
			
			if(!tocenie)
			{
				// Blocks new requests for the whole turn. Each of the three layer tweens started
				// below ends in its own Reset call, and the first of those clears the flag again.
				tocenie = true;
				
				
				
				// Must be set before the three calls below, since CheckRotationType reads it to
				// pick the 0.15 s time.
				tempRotationType = rotationType;
				// Consumed once, like type. Unlike a single move, a whole-cube turn plays no turn
				// sound here.
				rotationType = string.Empty;			
				

				//LOGIKA - kontrola ostatnich wykonanych ruchow
				lastType = string.Empty;				
				
				// Each case turns both outer layers and the middle slice so that the cube ends
				// rotated as a whole. For "l": Bi goes to z +270, W to z -90 and F to z -90, and
				// +270 and -90 reach the same orientation, so all three layers agree. The three
				// tweens start in the same frame and, with equal times, run together.
				if(tempRotationType == "l")
				{
					CheckRotationType("Bi");CheckRotationType("W");CheckRotationType("F");
				}
				else if(tempRotationType == "k")
				{
					// Mirror of "l" about z: B goes to +90, while Wi and Fi go to -270, which
					// equals +90.
					CheckRotationType("B");CheckRotationType("Wi");CheckRotationType("Fi");
				} 
				else if(tempRotationType == "f")
				{
					// Rotation about x: Li goes to x -270, which equals +90, matching V and R at
					// +90.
					CheckRotationType("Li");CheckRotationType("V");CheckRotationType("R");
				}
				else if(tempRotationType == "d")
				{
					// Opposite x rotation to "f": L goes to -90, while Vi and Ri go to +270, which
					// equals -90.
					CheckRotationType("L");CheckRotationType("Vi");CheckRotationType("Ri");
				}
				else if(tempRotationType == "h")
				{
					// Rotation about y: D and H go to y -90, and Ui goes to +270, which equals
					// -90.
					CheckRotationType("D");CheckRotationType("H");CheckRotationType("Ui");
				} 
				else if(tempRotationType == "g")
				{
					// Opposite y rotation to "h": Di and Hi go to -270, which equals +90, matching
					// U at +90.
					CheckRotationType("Di");CheckRotationType("Hi");CheckRotationType("U");
				} 
			}
			else
			{
				rotationType = string.Empty;
			}
			
		}
	//Koniec symetrii
		
	}
	

	#region Logika algorytmu wykonania ruchu o 90 stopni w standardzie - tworzenie 3 rodzicow i przeparentowanie do odpowiendniego
	//Logika algorytmu wykonania ruchu o 90 stopni 
	private void CheckRotationType(string localType)
	{
			
		// Starts the animation of one layer. It picks the nine cubies of that layer by name,
		// parents them to the layer's pivot, and tweens the pivot. The turn is passed on as
		// oncompleteparams, so Reset gets the same string and can find the same pivot.
		GameObject spinPointTemp;
		// iTween ease curve name, passed through the hash below.
		string easetype = "easeOutQuart";
		// Default tween length in seconds for single moves. It is lowered below when a whole-cube
		// turn is running.
		float czas = 0.2f;
		float kąt;
		// Only the length is tested. "F" gives 90 degrees and any longer string, such as "Fi",
		// gives 270. Turning 270 one way ends at the same orientation as 90 the other way.
		if(localType.Length==1)
		{
			kąt = 90f;
		}
		else
		{
			kąt = 270f;
		}

		//zamiana czasów obrotów jesli jest aktywny tempRotationType (symetrie)
		if(tempRotationType!=string.Empty)
		{
			// Example: for rotationType "l", each of Bi, W and F is tweened over 0.15 s instead of
			// 0.2 s.
			czas = 0.15f;
		}

		// Only the first character chooses the layer, so the caller must pass a non-empty string.
		// Update only calls with non-empty values, and localType[0] on an empty string throws.
		switch(localType[0])
			{
			// Cubie names are three digits x, y, z, each 0 to 2. F takes the nine cubies with z
			// digit 0 (for example "000", "120", "220") and turns spinPointZ0 about z to a
			// negative angle.
			case 'F': spinPointTemp = GameObject.Find("spinPointZ0");//tworzenie rodzica i przeparentowanie dzieci
			          for(int i0 = 0; i0<3; i0++)
			          {
			 	       	for(int j0 = 0; j0<3; j0++)
				         {
					        GameObject.Find(i0.ToString()+j0.ToString()+"0").transform.parent = spinPointTemp.transform; 
				         }
			          } 
			          // RotateTo sets an absolute angle. Reset returns each pivot to zero
			          // rotation, so the absolute target equals the turn. oncomplete names Reset
			          // as a string and oncompletetarget points at this object, so renaming Reset
			          // breaks the link.
			          iTween.RotateTo(spinPointTemp, iTween.Hash("z", -kąt, "time", czas, "easetype", easetype, "oncomplete", "Reset","oncompleteparams",localType,"oncompletetarget", gameObject));	
				break;
			// Back layer, z digit 2. It turns to a positive z angle, the opposite sign to F, so
			// that F and B with the same suffix turn in opposite directions about z.
			case 'B': spinPointTemp = GameObject.Find("spinPointZ2");//tworzenie rodzica i przeparentowanie dzieci
			          for(int i0 = 0; i0<3; i0++)
			          {
			 	       	for(int j0 = 0; j0<3; j0++)
				         {
					        GameObject.Find(i0.ToString()+j0.ToString()+"2").transform.parent = spinPointTemp.transform; 
				         }
			          } 
			          iTween.RotateTo(spinPointTemp, iTween.Hash("z", kąt, "time", czas, "easetype", easetype, "oncomplete", "Reset","oncompleteparams",localType,"oncompletetarget", gameObject));	
				break;
			// Left layer: names start with "0" (x = 0), and spinPointX0 turns to a negative x
			// angle.
			case 'L': spinPointTemp = GameObject.Find("spinPointX0");//tworzenie rodzica i przeparentowanie dzieci
			          for(int i0 = 0; i0<3; i0++)
			          {
			 	       	for(int j0 = 0; j0<3; j0++)
				         {
					        GameObject.Find("0"+i0.ToString()+j0.ToString()).transform.parent = spinPointTemp.transform; 
				         }
			          } 
			          iTween.RotateTo(spinPointTemp, iTween.Hash("x", -kąt, "time", czas, "easetype", easetype, "oncomplete", "Reset","oncompleteparams",localType,"oncompletetarget", gameObject));	
				break;
			// Right layer: x digit 2, and spinPointX2 turns to a positive x angle, opposite to L.
			case 'R': spinPointTemp = GameObject.Find("spinPointX2");//tworzenie rodzica i przeparentowanie dzieci
			          for(int i0 = 0; i0<3; i0++)
			          {
			 	       	for(int j0 = 0; j0<3; j0++)
				         {
					        GameObject.Find("2"+i0.ToString()+j0.ToString()).transform.parent = spinPointTemp.transform; 
				         }
			          } 
			          iTween.RotateTo(spinPointTemp, iTween.Hash("x", kąt, "time", czas, "easetype", easetype, "oncomplete", "Reset","oncompleteparams",localType,"oncompletetarget", gameObject));	
				break;
			// Bottom layer: the middle digit is 0 (y = 0), and spinPointY0 turns to a negative y
			// angle.
			case 'D': spinPointTemp = GameObject.Find("spinPointY0");//tworzenie rodzica i przeparentowanie dzieci
			          for(int i0 = 0; i0<3; i0++)
			          {
			 	       	for(int j0 = 0; j0<3; j0++)
				         {
					        GameObject.Find(i0.ToString()+"0"+j0.ToString()).transform.parent = spinPointTemp.transform; 
				         }
			          } 
			          iTween.RotateTo(spinPointTemp, iTween.Hash("y", -kąt, "time", czas, "easetype", easetype, "oncomplete", "Reset","oncompleteparams",localType,"oncompletetarget", gameObject));	
				break;
			// Top layer: y digit 2, and spinPointY2 turns to a positive y angle, opposite to D.
			case 'U': spinPointTemp = GameObject.Find("spinPointY2");//tworzenie rodzica i przeparentowanie dzieci
			          for(int i0 = 0; i0<3; i0++)
			          {
			 	       	for(int j0 = 0; j0<3; j0++)
				         {
					        GameObject.Find(i0.ToString()+"2"+j0.ToString()).transform.parent = spinPointTemp.transform; 
				         }
			          } 
			          iTween.RotateTo(spinPointTemp, iTween.Hash("y", kąt, "time", czas, "easetype", easetype, "oncomplete", "Reset","oncompleteparams",localType,"oncompletetarget", gameObject));	
					break;
			// Middle x slice (x digit 1). V, W and H share the pivot spinPointVWH. Each whole-cube
			// turn in Update uses exactly one of them, so the pivot holds one slice at a time
			// there.
			case 'V': spinPointTemp = GameObject.Find("spinPointVWH");//tworzenie rodzica i przeparentowanie dzieci
			          for(int i0 = 0; i0<3; i0++)
			          {
			 	       	for(int j0 = 0; j0<3; j0++)
				         {
					        GameObject.Find("1"+i0.ToString()+j0.ToString()).transform.parent = spinPointTemp.transform; 
				         }
			          } 
			          iTween.RotateTo(spinPointTemp, iTween.Hash("x", kąt, "time", czas, "easetype", easetype, "oncomplete", "Reset","oncompleteparams",localType,"oncompletetarget", gameObject));	
				break;
			// Middle z slice (z digit 1), turned to a negative z angle like F, so that W follows F
			// in whole-cube turn "l".
			case 'W': spinPointTemp = GameObject.Find("spinPointVWH");//tworzenie rodzica i przeparentowanie dzieci
			          for(int i0 = 0; i0<3; i0++)
			          {
			 	       	for(int j0 = 0; j0<3; j0++)
				         {
					        GameObject.Find(i0.ToString()+j0.ToString()+"1").transform.parent = spinPointTemp.transform; 
				         }
			          } 
			          iTween.RotateTo(spinPointTemp, iTween.Hash("z", -kąt, "time", czas, "easetype", easetype, "oncomplete", "Reset","oncompleteparams",localType,"oncompletetarget", gameObject));	
				break;
			// Middle y slice (y digit 1), turned to a negative y angle like D.
			case 'H': spinPointTemp = GameObject.Find("spinPointVWH");//tworzenie rodzica i przeparentowanie dzieci
			          for(int i0 = 0; i0<3; i0++)
			          {
			 	       	for(int j0 = 0; j0<3; j0++)
				         {
					        GameObject.Find(i0.ToString()+"1"+j0.ToString()).transform.parent = spinPointTemp.transform; 
				         }
			          } 
			          iTween.RotateTo(spinPointTemp, iTween.Hash("y", -kąt, "time", czas, "easetype", easetype, "oncomplete", "Reset","oncompleteparams",localType,"oncompletetarget", gameObject));		
				break;
			
			// Any other first letter clears the pending move copies and starts no tween, so no
			// Reset call follows for it.
			default:	tempType = tempRotationType = string.Empty;
						break;
			}
		}
	#endregion
	


	#region Resetowanie pozycji z reparentowanego i odczepianie dzieci + kontrola poprawnego ruchu + odtworzenie kolorów + podpiecie pod TorTeacher
	//odczepianie dzieci i kontrola poprawnego ruchu + odtworzenie kolorów	
	private void Reset(string localType)
	{
		// Completion handler of every layer tween, called with the same string that
		// CheckRotationType passed as oncompleteparams. It ends the animation, updates the colour
		// model, releases the busy flag, and then either grades the move or, during an undo, only
		// clears wm.
		GameObject spinPoint;
		
		// The mapping from letter to pivot must match CheckRotationType exactly, or the cubies
		// would stay parented to a pivot that is never cleared.
		switch(localType[0])
			{
			case 'F': spinPoint = GameObject.Find("spinPointZ0");break;
			case 'B': spinPoint = GameObject.Find("spinPointZ2");break;
			case 'L': spinPoint = GameObject.Find("spinPointX0");break;
			case 'R': spinPoint = GameObject.Find("spinPointX2");break;
			case 'D': spinPoint = GameObject.Find("spinPointY0");break;
			case 'U': spinPoint = GameObject.Find("spinPointY2");break;
			case 'H': 
			case 'V': 
			case 'W': spinPoint = GameObject.Find("spinPointVWH");break;
			// For an unknown letter, an empty new GameObject is created so the two lines below
			// have an object to act on. It has no children, so nothing is detached.
			default:	spinPoint = new GameObject();break;
			}
		
		// Order matters here. Zeroing the pivot while the cubies are still its children rotates
		// them back to their home positions, so each name "xyz" still matches its place. The turn
		// then survives only as recoloured stickers, done by ChangeColors below.
		spinPoint.transform.eulerAngles = Vector3.zero;
		// Unparents the nine cubies so the next turn can regroup them under whichever pivot it
		// needs.
		spinPoint.transform.DetachChildren();

		// Runs before grading, so ColTeacher.color already reflects this move when the lesson code
		// below calls ColTeacher.loadColors or Teacher.SetColor.
		ChangeColors(localType);
		
		//LOGIKA I ANIMACJA - kontrola poprawnego wykonania ruchu i wykonanie pod Tor lub wykonanie wierszy tablicy dla instr + wykonania nieprawidłowych neakcji + kontrola 
		tempType = tempRotationType = string.Empty;
		// ControlTeacher.clicked becomes -1 after every finished layer, graded or not. Clearing
		// tocenie after it lets Update accept the next request, including the undo that may be
		// queued below, on the next frame.
		ControlTeacher.clicked = -1;
		//AI
		tocenie = false;
		
		

		// During an undo wm is true, so the else branch only clears it. The undo turn is therefore
		// neither checked against Teacher.move nor shown as wrong.
		if(!wm)
		{			
		
		 // A turn counts as correct only when its string equals Teacher.move exactly, suffix
		 // included. "F" does not match an expected "Fi".
		 if(Teacher.move == localType)
		 {
	     

		//wykonanie właściwej operacji
		sound.StopAll();

		//---WIERSZE 1---	
		//1 wiersz
		if(Teacher.stage == 1)
		{
			// Stage 1 walks a fixed chain. Each matched move stores the next expected move from
			// Teacher.Tah, shows its picture on "ob2" loaded from Teacher/Interactive/ plus the
			// same letters, and plays its sound.
			if(Teacher.move == "F")
		    {    	
    	     // Only this first branch of stage 1 also sets Teacher.timer, to 0.
    	     Teacher.timer = 0f;   	
      	     Teacher.move = Teacher.Tah("Ri");
			 GameObject.Find("ob2").guiTexture.texture = Resources.Load("Teacher/Interactive/Ri") as Texture2D;
		    	sound.Play(sound.Ri);
		    }
      		else if(Teacher.move == "Fi")
		    {
    	    Teacher.move = Teacher.Tah("L");
       		GameObject.Find("ob2").guiTexture.texture= Resources.Load("Teacher/Interactive/L") as Texture2D;
		    	sound.Play(sound.L);
		    	// ColTeacher.loadColors runs first, then the listed stickers are overwritten with
		    	// ColTeacher.gray and Teacher.SetColor is called. Here all the stickers with z
		    	// digit 2 are set to gray: face 1 entirely and the z = 2 row of faces 2 to 5,
		    	// which is the whole back layer.
		    	ColTeacher.loadColors();
		    	ColTeacher.color[1,0,0] = ColTeacher.color[1,0,1] = ColTeacher.color[1,0,2] =
		    	ColTeacher.color[1,1,0] = ColTeacher.color[1,1,1] = ColTeacher.color[1,1,2] =
		    	ColTeacher.color[1,2,0] = ColTeacher.color[1,2,1] = ColTeacher.color[1,2,2] =
		    	ColTeacher.color[2,0,2] = ColTeacher.color[2,1,2] = ColTeacher.color[2,2,2] =
		    	ColTeacher.color[3,0,2] = ColTeacher.color[3,1,2] = ColTeacher.color[3,2,2] =
		    	ColTeacher.color[4,0,2] = ColTeacher.color[4,1,2] = ColTeacher.color[4,2,2] =
		    	ColTeacher.color[5,0,2] = ColTeacher.color[5,1,2] = ColTeacher.color[5,2,2] = ColTeacher.gray;
		    	Teacher.SetColor();
		    }
      		else if(Teacher.move == "B")
		    {  
    	    Teacher.move = Teacher.Tah("Li"); 
    		GameObject.Find("ob2").guiTexture.texture = Resources.Load("Teacher/Interactive/Li") as Texture2D;
		    	sound.Play(sound.Li);		    	
		    }
      		else if(Teacher.move == "Bi")
		    {
    	     Teacher.move = Teacher.Tah("B");
			GameObject.Find("ob2").guiTexture.texture = Resources.Load("Teacher/Interactive/B") as Texture2D;
		    	sound.Play(sound.B);
		    	ColTeacher.loadColors();
		    	// Every sticker with x digit 2 is set to gray: face 3 entirely, plus index 2 in
		    	// the x position of faces 0, 1, 4 and 5, which is the whole right layer.
		    	ColTeacher.color[3,0,0] = ColTeacher.color[3,0,1] = ColTeacher.color[3,0,2] =
		    	ColTeacher.color[3,1,0] = ColTeacher.color[3,1,1] = ColTeacher.color[3,1,2] =
		    	ColTeacher.color[3,2,0] = ColTeacher.color[3,2,1] = ColTeacher.color[3,2,2] =
		    	ColTeacher.color[0,2,0] = ColTeacher.color[0,2,1] = ColTeacher.color[0,2,2] =
		    	ColTeacher.color[1,2,0] = ColTeacher.color[1,2,1] = ColTeacher.color[1,2,2] =
		    	ColTeacher.color[4,2,0] = ColTeacher.color[4,2,1] = ColTeacher.color[4,2,2] =
		    	ColTeacher.color[5,2,0] = ColTeacher.color[5,2,1] = ColTeacher.color[5,2,2] = ColTeacher.gray;
		    	Teacher.SetColor();
		    }
      		else if(Teacher.move == "R")
		    {    	
      		 Teacher.move = Teacher.Tah("Bi");
			 GameObject.Find("ob2").guiTexture.texture = Resources.Load("Teacher/Interactive/Bi") as Texture2D;
		    	sound.Play(sound.Bi);
		    }
      		else if(Teacher.move == "Ri")
		    {    	
      		 Teacher.move = Teacher.Tah("D");
			 GameObject.Find("ob2").guiTexture.texture = Resources.Load("Teacher/Interactive/D") as Texture2D;
		    	sound.Play(sound.D);
		    	ColTeacher.loadColors();
		    	// Every sticker with y digit 0 is set to gray: face 4 entirely, [*,0] on faces 0
		    	// and 1, and [0,*] on faces 2 and 3, which is the whole bottom layer.
		    	ColTeacher.color[4,0,0] = ColTeacher.color[4,0,1] = ColTeacher.color[4,0,2] =
		    	ColTeacher.color[4,1,0] = ColTeacher.color[4,1,1] = ColTeacher.color[4,1,2] =
		    	ColTeacher.color[4,2,0] = ColTeacher.color[4,2,1] = ColTeacher.color[4,2,2] =
		    	ColTeacher.color[0,0,0] = ColTeacher.color[0,1,0] = ColTeacher.color[0,2,0] =
		    	ColTeacher.color[1,0,0] = ColTeacher.color[1,1,0] = ColTeacher.color[1,2,0] =
		    	ColTeacher.color[2,0,0] = ColTeacher.color[2,0,1] = ColTeacher.color[2,0,2] =
		    	ColTeacher.color[3,0,0] = ColTeacher.color[3,0,1] = ColTeacher.color[3,0,2] = ColTeacher.gray;
		    	Teacher.SetColor();
		    }
      		else if(Teacher.move == "D")
		    {
    	     Teacher.move = Teacher.Tah("Di");
			 GameObject.Find("ob2").guiTexture.texture = Resources.Load("Teacher/Interactive/Di") as Texture2D;
		    	sound.Play(sound.Di);
		    }
      		else if(Teacher.move == "Di")
		    {
    	     Teacher.move = Teacher.Tah("F");
			 GameObject.Find("ob2").guiTexture.texture = Resources.Load("Teacher/Interactive/F") as Texture2D;
		    	sound.Play(sound.F);
		    	ColTeacher.loadColors();
		    	// Every sticker with x digit 0 is set to gray: face 2 entirely and the x = 0 row
		    	// of faces 0, 1, 4 and 5, which is the whole left layer.
		    	ColTeacher.color[2,0,0] = ColTeacher.color[2,0,1] = ColTeacher.color[2,0,2] =
		    	ColTeacher.color[2,1,0] = ColTeacher.color[2,1,1] = ColTeacher.color[2,1,2] =
		    	ColTeacher.color[2,2,0] = ColTeacher.color[2,2,1] = ColTeacher.color[2,2,2] =
		    	ColTeacher.color[0,0,0] = ColTeacher.color[0,0,1] = ColTeacher.color[0,0,2] =
		    	ColTeacher.color[1,0,0] = ColTeacher.color[1,0,1] = ColTeacher.color[1,0,2] =
		    	ColTeacher.color[4,0,0] = ColTeacher.color[4,0,1] = ColTeacher.color[4,0,2] =
		    	ColTeacher.color[5,0,0] = ColTeacher.color[5,0,1] = ColTeacher.color[5,0,2] = ColTeacher.gray;
		    	Teacher.SetColor();
		    }
      		else if(Teacher.move == "L")
		    {    
      		 Teacher.move = Teacher.Tah("Fi");
			 GameObject.Find("ob2").guiTexture.texture = Resources.Load("Teacher/Interactive/Fi") as Texture2D;
		    	sound.Play(sound.Fi);
		    }
      		else if(Teacher.move == "Li")
		    {
    	     Teacher.move = Teacher.Tah("U");
			 GameObject.Find("ob2").guiTexture.texture = Resources.Load("Teacher/Interactive/U") as Texture2D;
		    	sound.Play(sound.U);
		    	ColTeacher.loadColors();
		    	// Every sticker with y digit 2 is set to gray: face 5 entirely, [*,2] on faces 0
		    	// and 1, and [2,*] on faces 2 and 3, which is the whole top layer.
		    	ColTeacher.color[5,0,0] = ColTeacher.color[5,0,1] = ColTeacher.color[5,0,2] =
		    	ColTeacher.color[5,1,0] = ColTeacher.color[5,1,1] = ColTeacher.color[5,1,2] =
		    	ColTeacher.color[5,2,0] = ColTeacher.color[5,2,1] = ColTeacher.color[5,2,2] =
		    	ColTeacher.color[0,0,2] = ColTeacher.color[0,1,2] = ColTeacher.color[0,2,2] =
		    	ColTeacher.color[1,0,2] = ColTeacher.color[1,1,2] = ColTeacher.color[1,2,2] =
		    	ColTeacher.color[2,2,0] = ColTeacher.color[2,2,1] = ColTeacher.color[2,2,2] =
		    	ColTeacher.color[3,2,0] = ColTeacher.color[3,2,1] = ColTeacher.color[3,2,2] = ColTeacher.gray;
		    	Teacher.SetColor();
		    }
      		else if(Teacher.move == "U")
		    {    	
      		 Teacher.move = Teacher.Tah("Ui");
			 GameObject.Find("ob2").guiTexture.texture = Resources.Load("Teacher/Interactive/Ui") as Texture2D;
		    	sound.Play(sound.Ui);
		    }
      		else if(Teacher.move == "Ui")
		    {
		    // End of the stage 1 chain. Unlike the other branches it sets no new Teacher.move. It
		    // shows the welldone prefab and sets tframe 3 and timer 1.
		    sound.Play(sound.welldone);
		    WrongWell.DestroyWrongWell();
		    	Instantiate(welldone);
		   	Teacher.touchOn = false;
	 		Teacher.tframe = 3;
			Teacher.timer = 1;
		    }
		   }
		// 2 wiersz
		else if(Teacher.stage == 2)
		{
			// Stages 2 to 6 never change Teacher.move here. Each correct move only advances
			// Teacher.tframe by one, with timer 0.1, until a terminal frame ends the step. A frame
			// with no branch, such as 3 in this stage, changes nothing.
			if(Teacher.tframe == 1)
		    {
      		Teacher.tframe = 2;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 2)
		    {	
	    		// Terminal frame of the first run in stage 2. tframe stays 2 here, so a further
	    		// matching move lands in this branch again.
	    		sound.Play(sound.welldone);
    		    WrongWell.DestroyWrongWell();
	    		Instantiate(welldone);
		   		Teacher.touchOn = false;
		   		// Each object tagged "flicker" is retagged before Stop is sent, so later
		   		// FindGameObjectsWithTag calls no longer return it. DontRequireReceiver avoids an
		   		// error when an object has no Stop method.
		   		GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
				for(int ih=0; ih<flickers.Length; ih++)
		 		{
			     flickers[ih].tag = "Untagged";
				 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
		 		}
		    }
		   	else if(Teacher.tframe == 4)
		    {
      		Teacher.tframe = 5;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 5)
		    {
      		Teacher.tframe = 6;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 6)
		    {
    	    Teacher.tframe = 7;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 7)
		    {
    		// Terminal frame of the second run (frames 4 to 7). tframe moves to 8 with timer 1,
    		// which no stage 2 branch handles.
    		sound.Play(sound.welldone);
	    	WrongWell.DestroyWrongWell();
		    Instantiate(welldone);
		   	Teacher.touchOn = false;
	 		Teacher.tframe = 8;
			Teacher.timer = 1;
	 		GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
			for(int ih=0; ih<flickers.Length; ih++)
	 		{
		     flickers[ih].tag = "Untagged";
			 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
	 		}
		    }
		   }
		//3 wiersz
		else if(Teacher.stage == 3)
		{
			// Stage 3 runs frames 1 to 4 several times, counted by Teacher.st3temp, and then
			// frames 6 to 9.
			if(Teacher.tframe == 1)
		    {
      		Teacher.tframe = 2;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 2)
		    {		    
		    Teacher.tframe = 3;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 3)
		    {		    
		    Teacher.tframe = 4;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 4)
		    {
    	     // Each pass with st3temp below 4 goes back to frame 1 and adds one. Starting from 0,
    	     // frame 4 is reached five times: four times with a loop back and a fifth time that
    	     // ends the step.
    	     if(Teacher.st3temp < 4)
    	     {
    	     Teacher.tframe = 1;
      		 Teacher.timer = 0.1f;	
    	     Teacher.st3temp++;    	     	
    	     }
    	     else
    	     {
	    // Ends the loop of frames 1 to 4. tframe stays 4, so a further matching move lands here
	    // again while st3temp is at least 4.
	    sound.Play(sound.welldone);
	    WrongWell.DestroyWrongWell();
		    	Instantiate(welldone);
		   		Teacher.touchOn = false;
		   		GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
				for(int ih=0; ih<flickers.Length; ih++)
		 		{
			     flickers[ih].tag = "Untagged";
				 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
		 		}
    	     }		
		    }
     		else if(Teacher.tframe == 6)
		    {		    
		    Teacher.tframe = 7;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 7)
		    {		    
		    Teacher.tframe = 8;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 8)
		    {		    
		    Teacher.tframe = 9;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 9)
		    {
    		// Terminal frame of frames 6 to 9. tframe becomes 10, which no stage 3 branch handles.
    		sound.Play(sound.welldone);
	    	WrongWell.DestroyWrongWell();
		    Instantiate(welldone);
		   	Teacher.touchOn = false;
	 		Teacher.tframe = 10;
			Teacher.timer = 1;
	 		GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
			for(int ih=0; ih<flickers.Length; ih++)
	 		{
		     flickers[ih].tag = "Untagged";
			 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
	 		}
		    }
		   }
		//4 wiersz
		else if(Teacher.stage == 4)
		{
			// Stage 4 has two runs, frames 1 to 8 and frames 10 to 17. Frame 9 has no branch.
			if(Teacher.tframe == 1)
		    {
      		Teacher.tframe = 2;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 2)
		    {
      		Teacher.tframe = 3;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 3)
		    {
    	    Teacher.tframe = 4;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 4)
		    {
    	     Teacher.tframe = 5;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 5)
		    {
    	    Teacher.tframe = 6;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 6)
		    {
    	     Teacher.tframe = 7;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 7)
		    {
    	     Teacher.tframe = 8;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 8)
		    {
    	     // Ends the first run without changing tframe or timer, unlike the final frame at 17.
    	     sound.Play(sound.welldone);
	    	WrongWell.DestroyWrongWell();
		    	Instantiate(welldone);
		   	Teacher.touchOn = false;
	 		GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
			for(int ih=0; ih<flickers.Length; ih++)
	 		{
		     flickers[ih].tag = "Untagged";
			 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
	 		}
		    }
		   	else if(Teacher.tframe == 10)
		    {
      		// Second run. It starts at frame 10, so tframe must be set to 10 elsewhere before
      		// these branches take effect.
      		Teacher.tframe = 11;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 11)
		    {
      		Teacher.tframe = 12;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 12)
		    {
    	    Teacher.tframe = 13;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 13)
		    {
    	     Teacher.tframe = 14;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 14)
		    {
    	    Teacher.tframe = 15;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 15)
		    {
    	     Teacher.tframe = 16;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 16)
		    {
    	     Teacher.tframe = 17;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 17)
		    {
    		// Final frame of stage 4. tframe becomes 18 with timer 1, and 18 has no branch in this
    		// stage.
    		sound.Play(sound.welldone);
	    	WrongWell.DestroyWrongWell();
		    Instantiate(welldone);
		   	Teacher.touchOn = false;
	 		Teacher.tframe = 18;
			Teacher.timer = 1;
	 		GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
			for(int ih=0; ih<flickers.Length; ih++)
	 		{
		     flickers[ih].tag = "Untagged";
			 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
	 		}
		    }
		   }
		//5 wiersz
		else if(Teacher.stage == 5)
		{			
			// Stage 5 has four runs: frames 1 to 6, 8 to 13, 15 to 20 and 22 to 29. The gaps at 7,
			// 14 and 21 have no branch.
			if(Teacher.tframe == 1)
		    {
      		Teacher.tframe = 2;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 2)
		    {
      		Teacher.tframe = 3;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 3)
		    {
    	    Teacher.tframe = 4;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 4)
		    {
    	     Teacher.tframe = 5;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 5)
		    {
    	     Teacher.tframe = 6;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 6)
		    {
    	     // Ends the first run. tframe stays 6.
    	     sound.Play(sound.welldone);
	    	WrongWell.DestroyWrongWell();
		    	Instantiate(welldone);
		   	Teacher.touchOn = false;
	 		GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
			for(int ih=0; ih<flickers.Length; ih++)
	 		{
		     flickers[ih].tag = "Untagged";
			 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
	 		}
		    }
		   	else if(Teacher.tframe == 8)
		    {
      		Teacher.tframe = 9;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 9)
		    {
      		Teacher.tframe = 10;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 10)
		    {
    	    Teacher.tframe = 11;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 11)
		    {
    	     Teacher.tframe = 12;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 12)
		    {
    	     Teacher.tframe = 13;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 13)
		    {
    		// Ends the second run. tframe stays 13.
    		sound.Play(sound.welldone);
	    	WrongWell.DestroyWrongWell();
		    Instantiate(welldone);
		   	Teacher.touchOn = false;
	 		GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
			for(int ih=0; ih<flickers.Length; ih++)
	 		{
		     flickers[ih].tag = "Untagged";
			 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
	 		}
		    }
		   	else if(Teacher.tframe == 15)
		    {
      		Teacher.tframe = 16;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 16)
		    {
      		Teacher.tframe = 17;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 17)
		    {
    	    Teacher.tframe = 18;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 18)
		    {
    	     Teacher.tframe = 19;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 19)
		    {
    	     Teacher.tframe = 20;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 20)
		    {
    		// Ends the third run. tframe stays 20.
    		sound.Play(sound.welldone);
	    	WrongWell.DestroyWrongWell();
		    Instantiate(welldone);
		   	Teacher.touchOn = false;
	 		GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
			for(int ih=0; ih<flickers.Length; ih++)
	 		{
		     flickers[ih].tag = "Untagged";
			 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
	 		}
		    }
		   	else if(Teacher.tframe == 22)
		    {
      		Teacher.tframe = 23;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 23)
		    {
      		Teacher.tframe = 24;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 24)
		    {
    	    Teacher.tframe = 25;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 25)
		    {
    	     Teacher.tframe = 26;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 26)
		    {
    	     Teacher.tframe = 27;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 27)
		    {
    	     Teacher.tframe = 28;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 28)
		    {
    	     Teacher.tframe = 29;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 29)
		    {
    		// Final frame of stage 5. tframe becomes 30 with timer 1, and 30 has no branch here.
    		sound.Play(sound.welldone);
	    	WrongWell.DestroyWrongWell();
		    Instantiate(welldone);
		   	Teacher.touchOn = false;
	 		Teacher.tframe = 30;
			Teacher.timer = 1;
	 		GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
			for(int ih=0; ih<flickers.Length; ih++)
	 		{
		     flickers[ih].tag = "Untagged";
			 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
	 		}
		    }
		   }
		//6 wiersz
		else if(Teacher.stage == 6)
		{			
			// Stage 6 has three runs: frames 1 to 13, 15 to 26 and 28 to 39. Frames 14 and 27 have
			// no branch.
			if(Teacher.tframe == 1)
		    {
      		Teacher.tframe = 2;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 2)
		    {
      		Teacher.tframe = 3;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 3)
		    {
    	    Teacher.tframe = 4;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 4)
		    {
    	     Teacher.tframe = 5;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 5)
		    {
    	     Teacher.tframe = 6;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 6)
		    {
    	     Teacher.tframe = 7;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 7)
		    {
    	     Teacher.tframe = 8;
      		 Teacher.timer = 0.1f;
		    }
		   	else if(Teacher.tframe == 8)
		    {
      		Teacher.tframe = 9;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 9)
		    {
      		Teacher.tframe = 10;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 10)
		    {
    	    Teacher.tframe = 11;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 11)
		    {
    	    Teacher.tframe = 12;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 12)
		    {
    	    Teacher.tframe = 13;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 13)
		    {
			 // Ends the first run. tframe stays 13.
			 sound.Play(sound.welldone);
			 WrongWell.DestroyWrongWell();
			 Instantiate(welldone);
		   	 Teacher.touchOn = false;
	 		 GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
			 for(int ih=0; ih<flickers.Length; ih++)
	 		 {
		     flickers[ih].tag = "Untagged";
			 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
	 		 }
		    }
     		else if(Teacher.tframe == 15)
		    {
    	    Teacher.tframe = 16;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 16)
		    {
    	     Teacher.tframe = 17;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 17)
		    {
    	     Teacher.tframe = 18;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 18)
		    {
    	     Teacher.tframe = 19;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 19)
		    {
    	     Teacher.tframe = 20;
      		 Teacher.timer = 0.1f;
		    }
		   	else if(Teacher.tframe == 20)
		    {
      		Teacher.tframe = 21;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 21)
		    {
      		Teacher.tframe = 22;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 22)
		    {
    	    Teacher.tframe = 23;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 23)
		    {
    	     Teacher.tframe = 24;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 24)
		    {
    	     Teacher.tframe = 25;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 25)
		    {
    	     Teacher.tframe = 26;
      		 Teacher.timer = 0.1f;
		    }     		
     		else if(Teacher.tframe == 26)
		    {
    		// Ends the second run. tframe stays 26.
    		sound.Play(sound.welldone);
	    	WrongWell.DestroyWrongWell();
		    Instantiate(welldone);
		   	Teacher.touchOn = false;
	 		GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
			for(int ih=0; ih<flickers.Length; ih++)
	 		{
		     flickers[ih].tag = "Untagged";
			 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
	 		}
		    }
		   	else if(Teacher.tframe == 28)
		    {
      		Teacher.tframe = 29;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 29)
		    {
      		Teacher.tframe = 30;
      		Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 30)
		    {
    	    Teacher.tframe = 31;
		    Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 31)
		    {
    	     Teacher.tframe = 32;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 32)
		    {
    	     Teacher.tframe = 33;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 33)
		    {
    	     Teacher.tframe = 34;
      		 Teacher.timer = 0.1f;
		    }     		
     		else if(Teacher.tframe == 34)
		    {
    	     Teacher.tframe = 35;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 35)
		    {
    	     Teacher.tframe = 36;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 36)
		    {
    	     Teacher.tframe = 37;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 37)
		    {
    	     Teacher.tframe = 38;
      		 Teacher.timer = 0.1f;
		    }
     		else if(Teacher.tframe == 38)
		    {
    	     Teacher.tframe = 39;
      		 Teacher.timer = 0.1f;
		    }     		
     		else if(Teacher.tframe == 39)
		    {
    		// Final frame of stage 6. Unlike the last frames of stages 1 to 5, it sets neither
    		// tframe nor timer.
    		sound.Play(sound.welldone);
	    	WrongWell.DestroyWrongWell();
		    Instantiate(welldone);
		   	Teacher.touchOn = false;
	 		GameObject[] flickers = GameObject.FindGameObjectsWithTag("flicker");
			for(int ih=0; ih<flickers.Length; ih++)
	 		{
		     flickers[ih].tag = "Untagged";
			 flickers[ih].SendMessage("Stop", SendMessageOptions.DontRequireReceiver);
	 		}
		    }
		   }
			
	     }
		 else
		 {
	    // A mismatch plays the wrong-move sound. It then queues the inverse turn through type, so
	    // the cube goes back to its state before the wrong move.
	    sound.Play(sound.wrong_move);

		//Implementacja wymiany symetrycznej

		         if(localType.Length == 1)
		        {
		         // Example: a wrong "R" queues "Ri", a 270-degree turn that ends where R started.
		         type = localType+"i";
		        }
		        else
		        {
		         // Example: a wrong "Ri" queues "R". Only the first character is kept.
		         type = localType[0].ToString();
		        }
		        //Implementacja koniec
				
		    //AI
		    wm = true;		    
		    // The earlier marker is removed before the new wrongmove prefab is created, so only
		    // the latest one remains.
		    WrongWell.DestroyWrongWell();
		    Instantiate(wrongmove);

		 }
		 
		 }
	     else
	     {
	      // Reached by the Reset of the undo turn. Clearing wm makes the next move graded again.
	      wm = false;
	     }
		
		
		}
		#endregion
	
	#region Reset operacji na tablicy kolorów
	//Reset operacji na tablicy kolorów
	private void ChangeColors(string localType) {

		// Updates the 6x3x3 sticker array for one turn. Then it moves the logo texture if the
		// white centre is affected, and repaints all 27 cubies from the array. Color is a struct,
		// so temp holds copies of the five values that would otherwise be overwritten before they
		// are read.
		Color[] temp = new Color[5];
		
		switch (localType) {
		// Turn F on face 0. The ring of twelve stickers cycles faces 5, 2, 4 and 3. For example,
		// color[2,0,0], the left sticker of cubie 000, becomes color[5,0,0], the up sticker of
		// cubie 020. Face 0 then turns its eight outer stickers, for example [0,0] to [0,2] and
		// [0,2] to [2,2], through temp[3] and temp[4].
		case "F":  temp[0] = ColTeacher.color[5,0,0];temp[1] = ColTeacher.color[5,1,0];
		temp[2] = ColTeacher.color[5,2,0];temp[3] = ColTeacher.color[0,1,2];
		temp[4] = ColTeacher.color[0,2,2];
		ColTeacher.color[5,0,0] = ColTeacher.color[2,0,0];ColTeacher.color[5,1,0] = ColTeacher.color[2,1,0];
		ColTeacher.color[5,2,0] = ColTeacher.color[2,2,0];ColTeacher.color[2,0,0] = ColTeacher.color[4,2,0];
		ColTeacher.color[2,1,0] = ColTeacher.color[4,1,0];ColTeacher.color[2,2,0] = ColTeacher.color[4,0,0];
		ColTeacher.color[4,2,0] = ColTeacher.color[3,2,0];ColTeacher.color[4,1,0] = ColTeacher.color[3,1,0];
		ColTeacher.color[4,0,0] = ColTeacher.color[3,0,0];ColTeacher.color[3,2,0] = temp[0];
		ColTeacher.color[3,1,0] = temp[1];ColTeacher.color[3,0,0] = temp[2];
		ColTeacher.color[0,2,2] = ColTeacher.color[0,0,2];ColTeacher.color[0,1,2] = ColTeacher.color[0,0,1];
		ColTeacher.color[0,0,2] = ColTeacher.color[0,0,0];ColTeacher.color[0,0,1] = ColTeacher.color[0,1,0];
		ColTeacher.color[0,0,0] = ColTeacher.color[0,2,0];ColTeacher.color[0,1,0] = ColTeacher.color[0,2,1];
		ColTeacher.color[0,2,0] = temp[4];ColTeacher.color[0,2,1] = temp[3];
		// F leaves the centre [0,1,1] in place. If that centre is white, the logo turns with it:
		// angle steps by one and wraps 4 to 0, and texture Game/logo plus angle is loaded onto
		// material 3 of cubie 110.
		if (ColTeacher.color[0,1,1] == ColTeacher.white) {
		ColTeacher.angle++;if (ColTeacher.angle == 4) { ColTeacher.angle = 0; }
  GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle); }break;
		
		// Exact inverse of F: the same sticker positions cycle the other way.
		case "Fi":  temp[0] = ColTeacher.color[5,0,0];temp[1] = ColTeacher.color[5,1,0];
		temp[2] = ColTeacher.color[5,2,0];temp[3] = ColTeacher.color[0,0,2];
		temp[4] = ColTeacher.color[0,1,2];
		ColTeacher.color[5,0,0] = ColTeacher.color[3,2,0];ColTeacher.color[5,1,0] = ColTeacher.color[3,1,0];
		ColTeacher.color[5,2,0] = ColTeacher.color[3,0,0];ColTeacher.color[3,2,0] = ColTeacher.color[4,2,0];
		ColTeacher.color[3,1,0] = ColTeacher.color[4,1,0];ColTeacher.color[3,0,0] = ColTeacher.color[4,0,0];
		ColTeacher.color[4,2,0] = ColTeacher.color[2,0,0];ColTeacher.color[4,1,0] = ColTeacher.color[2,1,0];
		ColTeacher.color[4,0,0] = ColTeacher.color[2,2,0];ColTeacher.color[2,0,0] = temp[0];
		ColTeacher.color[2,1,0] = temp[1];ColTeacher.color[2,2,0] = temp[2];
		ColTeacher.color[0,0,2] = ColTeacher.color[0,2,2];ColTeacher.color[0,1,2] = ColTeacher.color[0,2,1];
		ColTeacher.color[0,2,2] = ColTeacher.color[0,2,0];ColTeacher.color[0,2,1] = ColTeacher.color[0,1,0];
		ColTeacher.color[0,2,0] = ColTeacher.color[0,0,0];ColTeacher.color[0,1,0] = ColTeacher.color[0,0,1];
		ColTeacher.color[0,0,0] = temp[3];ColTeacher.color[0,0,1] = temp[4];
		if (ColTeacher.color[0,1,1] == ColTeacher.white) {
		// The inverse turn rotates the logo back. For example, angle 0 steps to -1 and wraps to 3.
		ColTeacher.angle--;if (ColTeacher.angle == -1) { ColTeacher.angle = 3; }
  GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle); }break;
			
		// B on face 1. The ring is cycled in the opposite order to F's, and temp holds face 5's
		// row in reverse, so it is written back into face 2 as temp[2], temp[1], temp[0].
		case "B":  temp[0] = ColTeacher.color[5,2,2];temp[1] = ColTeacher.color[5,1,2];
		temp[2] = ColTeacher.color[5,0,2];temp[3] = ColTeacher.color[1,1,2];
		temp[4] = ColTeacher.color[1,0,2];
		ColTeacher.color[5,0,2] = ColTeacher.color[3,2,2];ColTeacher.color[5,1,2] = ColTeacher.color[3,1,2];
		ColTeacher.color[5,2,2] = ColTeacher.color[3,0,2];ColTeacher.color[3,2,2] = ColTeacher.color[4,2,2];
		ColTeacher.color[3,1,2] = ColTeacher.color[4,1,2];ColTeacher.color[3,0,2] = ColTeacher.color[4,0,2];
		ColTeacher.color[4,2,2] = ColTeacher.color[2,0,2];ColTeacher.color[4,1,2] = ColTeacher.color[2,1,2];
		ColTeacher.color[4,0,2] = ColTeacher.color[2,2,2];ColTeacher.color[2,0,2] = temp[2];
		ColTeacher.color[2,1,2] = temp[1];ColTeacher.color[2,2,2] = temp[0];
		ColTeacher.color[1,0,2] = ColTeacher.color[1,2,2];ColTeacher.color[1,1,2] = ColTeacher.color[1,2,1];
		ColTeacher.color[1,2,2] = ColTeacher.color[1,2,0];ColTeacher.color[1,2,1] = ColTeacher.color[1,1,0];
		ColTeacher.color[1,2,0] = ColTeacher.color[1,0,0];ColTeacher.color[1,1,0] = ColTeacher.color[1,0,1];
		ColTeacher.color[1,0,0] = temp[4];ColTeacher.color[1,0,1] = temp[3];
		// The logo check uses face 1's centre [1,1,1] and cubie 112, material 5, the material the
		// repaint loop uses for z = 2.
		if (ColTeacher.color[1,1,1] == ColTeacher.white) {
		ColTeacher.angle++;if (ColTeacher.angle == 4){ ColTeacher.angle = 0; }
	GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle); }break;
	
		case "Bi": temp[0] = ColTeacher.color[5,2,2];temp[1] = ColTeacher.color[5,1,2];
		temp[2] = ColTeacher.color[5,0,2];temp[3] = ColTeacher.color[1,1,2];
		temp[4] = ColTeacher.color[1,2,2];
		ColTeacher.color[5,0,2] = ColTeacher.color[2,0,2];ColTeacher.color[5,1,2] = ColTeacher.color[2,1,2];
		ColTeacher.color[5,2,2] = ColTeacher.color[2,2,2];ColTeacher.color[2,2,2] = ColTeacher.color[4,0,2];
		ColTeacher.color[2,1,2] = ColTeacher.color[4,1,2];ColTeacher.color[2,0,2] = ColTeacher.color[4,2,2];
		ColTeacher.color[4,2,2] = ColTeacher.color[3,2,2];ColTeacher.color[4,1,2] = ColTeacher.color[3,1,2];
		ColTeacher.color[4,0,2] = ColTeacher.color[3,0,2];ColTeacher.color[3,2,2] = temp[2];
		ColTeacher.color[3,1,2] = temp[1];ColTeacher.color[3,0,2] = temp[0];
		ColTeacher.color[1,2,2] = ColTeacher.color[1,0,2];ColTeacher.color[1,1,2] = ColTeacher.color[1,0,1];
		ColTeacher.color[1,0,2] = ColTeacher.color[1,0,0];ColTeacher.color[1,0,1] = ColTeacher.color[1,1,0];
		ColTeacher.color[1,0,0] = ColTeacher.color[1,2,0];ColTeacher.color[1,1,0] = ColTeacher.color[1,2,1];
		ColTeacher.color[1,2,0] = temp[4];ColTeacher.color[1,2,1] = temp[3];
		if (ColTeacher.color[1,1,1] == ColTeacher.white) {
		ColTeacher.angle--;if (ColTeacher.angle == -1){ ColTeacher.angle = 3; }
 	GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle); }break;
		
		// L on face 2. The ring cycles the x = 0 stickers of faces 5, 1, 4 and 0. Face 2's own
		// corners and edges go through temp[3] and temp[4].
		case "L":  temp[0] = ColTeacher.color[5,0,2];temp[1] = ColTeacher.color[5,0,1];
		temp[2] = ColTeacher.color[5,0,0]; temp[3] = ColTeacher.color[2,2,0];
		temp[4] = ColTeacher.color[2,2,1];
		ColTeacher.color[5,0,0] = ColTeacher.color[1,0,2];ColTeacher.color[5,0,1] = ColTeacher.color[1,0,1];
		ColTeacher.color[5,0,2] = ColTeacher.color[1,0,0];ColTeacher.color[1,0,2] = ColTeacher.color[4,0,2];
		ColTeacher.color[1,0,1] = ColTeacher.color[4,0,1];ColTeacher.color[1,0,0] = ColTeacher.color[4,0,0];
		ColTeacher.color[4,0,2] = ColTeacher.color[0,0,0];ColTeacher.color[4,0,1] = ColTeacher.color[0,0,1];
		ColTeacher.color[4,0,0] = ColTeacher.color[0,0,2];ColTeacher.color[0,0,0] = temp[2];
		ColTeacher.color[0,0,1] = temp[1];ColTeacher.color[0,0,2] = temp[0];
		ColTeacher.color[2,2,0] = ColTeacher.color[2,2,2];ColTeacher.color[2,2,1] = ColTeacher.color[2,1,2];
		ColTeacher.color[2,2,2] = ColTeacher.color[2,0,2];ColTeacher.color[2,1,2] = ColTeacher.color[2,0,1];
		ColTeacher.color[2,0,2] = ColTeacher.color[2,0,0];ColTeacher.color[2,0,1] = ColTeacher.color[2,1,0];
		ColTeacher.color[2,0,0] = temp[3];ColTeacher.color[2,1,0] = temp[4];
		// The logo check uses face 2's centre and cubie 011, material 2.
		if (ColTeacher.color[2,1,1] == ColTeacher.white) {
		ColTeacher.angle++;if (ColTeacher.angle == 4){ ColTeacher.angle = 0; }
	GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle); }break;
		
		// Exact inverse of L.
		case "Li":  temp[0] = ColTeacher.color[5,0,2];temp[1] = ColTeacher.color[5,0,1];
		temp[2] = ColTeacher.color[5,0,0];temp[3] = ColTeacher.color[2,2,2];
		temp[4] = ColTeacher.color[2,2,1];
		ColTeacher.color[5,0,0] = ColTeacher.color[0,0,0];ColTeacher.color[5,0,1] = ColTeacher.color[0,0,1];
		ColTeacher.color[5,0,2] = ColTeacher.color[0,0,2];ColTeacher.color[0,0,0] = ColTeacher.color[4,0,2];
		ColTeacher.color[0,0,1] = ColTeacher.color[4,0,1];ColTeacher.color[0,0,2] = ColTeacher.color[4,0,0];
		ColTeacher.color[4,0,2] = ColTeacher.color[1,0,2];ColTeacher.color[4,0,1] = ColTeacher.color[1,0,1];
		ColTeacher.color[4,0,0] = ColTeacher.color[1,0,0];ColTeacher.color[1,0,2] = temp[2];
		ColTeacher.color[1,0,1] = temp[1];ColTeacher.color[1,0,0] = temp[0];
		ColTeacher.color[2,2,2] = ColTeacher.color[2,2,0];ColTeacher.color[2,2,1] = ColTeacher.color[2,1,0];
		ColTeacher.color[2,2,0] = ColTeacher.color[2,0,0];ColTeacher.color[2,1,0] = ColTeacher.color[2,0,1];
		ColTeacher.color[2,0,0] = ColTeacher.color[2,0,2];ColTeacher.color[2,0,1] = ColTeacher.color[2,1,2];
		ColTeacher.color[2,0,2] = temp[3];ColTeacher.color[2,1,2] = temp[4];
		if (ColTeacher.color[2,1,1] == ColTeacher.white) {
		ColTeacher.angle--;if (ColTeacher.angle == -1){ ColTeacher.angle = 3; }
	GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle); }break;
		
		// R on face 3, with the ring on the x = 2 stickers of faces 5, 0, 4 and 1.
		case "R":  temp[0] = ColTeacher.color[5,2,2];temp[1] = ColTeacher.color[5,2,1];
		temp[2] = ColTeacher.color[5,2,0];temp[3] = ColTeacher.color[3,2,2];
		temp[4] = ColTeacher.color[3,2,1];
		ColTeacher.color[5,2,2] = ColTeacher.color[0,2,2];ColTeacher.color[5,2,1] = ColTeacher.color[0,2,1];;
		ColTeacher.color[5,2,0] = ColTeacher.color[0,2,0];ColTeacher.color[0,2,2] = ColTeacher.color[4,2,0];
		ColTeacher.color[0,2,1] = ColTeacher.color[4,2,1];ColTeacher.color[0,2,0] = ColTeacher.color[4,2,2];
		ColTeacher.color[4,2,0] = ColTeacher.color[1,2,0];ColTeacher.color[4,2,1] = ColTeacher.color[1,2,1];
		ColTeacher.color[4,2,2] = ColTeacher.color[1,2,2];ColTeacher.color[1,2,0] = temp[0];
		ColTeacher.color[1,2,1] = temp[1];ColTeacher.color[1,2,2] = temp[2];
		ColTeacher.color[3,2,2] = ColTeacher.color[3,2,0];ColTeacher.color[3,2,1] = ColTeacher.color[3,1,0];
		ColTeacher.color[3,2,0] = ColTeacher.color[3,0,0];ColTeacher.color[3,1,0] = ColTeacher.color[3,0,1];
		ColTeacher.color[3,0,0] = ColTeacher.color[3,0,2];ColTeacher.color[3,0,1] = ColTeacher.color[3,1,2];
		ColTeacher.color[3,0,2] = temp[3];ColTeacher.color[3,1,2] = temp[4];
		// The logo check uses face 3's centre and cubie 211, material 4.
		if (ColTeacher.color[3,1,1] == ColTeacher.white) {
		ColTeacher.angle++;if (ColTeacher.angle == 4){ ColTeacher.angle = 0; }
	GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle); }break;
		
		// Exact inverse of R.
		case "Ri": temp[0] = ColTeacher.color[5,2,2];temp[1] = ColTeacher.color[5,2,1];
		temp[2] = ColTeacher.color[5,2,0];temp[3] = ColTeacher.color[3,2,0];
		temp[4] = ColTeacher.color[3,2,1];
				ColTeacher.color[5,2,2] = ColTeacher.color[1,2,0];ColTeacher.color[5,2,1] = ColTeacher.color[1,2,1];;
		ColTeacher.color[5,2,0] = ColTeacher.color[1,2,2];ColTeacher.color[1,2,0] = ColTeacher.color[4,2,0];
		ColTeacher.color[1,2,1] = ColTeacher.color[4,2,1];ColTeacher.color[1,2,2] = ColTeacher.color[4,2,2];
		ColTeacher.color[4,2,0] = ColTeacher.color[0,2,2];ColTeacher.color[4,2,1] = ColTeacher.color[0,2,1];
		ColTeacher.color[4,2,2] = ColTeacher.color[0,2,0];ColTeacher.color[0,2,2] = temp[0];
		ColTeacher.color[0,2,1] = temp[1];ColTeacher.color[0,2,0] = temp[2];
		ColTeacher.color[3,2,0] = ColTeacher.color[3,2,2];ColTeacher.color[3,2,1] = ColTeacher.color[3,1,2];
		ColTeacher.color[3,2,2] = ColTeacher.color[3,0,2];ColTeacher.color[3,1,2] = ColTeacher.color[3,0,1];
		ColTeacher.color[3,0,2] = ColTeacher.color[3,0,0];ColTeacher.color[3,0,1] = ColTeacher.color[3,1,0];
		ColTeacher.color[3,0,0] = temp[3];ColTeacher.color[3,1,0] = temp[4];
		if (ColTeacher.color[3,1,1] == ColTeacher.white) {
		ColTeacher.angle--;if (ColTeacher.angle == -1){ ColTeacher.angle = 3; }
	GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle); }break;
			
		// D on face 4. The ring is the y = 0 stickers of faces 0, 2, 1 and 3, so face 2 and 3
		// entries use [0,*] and face 0 and 1 entries use [*,0].
		case "D":  temp[0] = ColTeacher.color[0,2,0];temp[1] = ColTeacher.color[0,1,0];
		temp[2] = ColTeacher.color[0,0,0]; temp[3] = ColTeacher.color[4,2,0];
		temp[4] = ColTeacher.color[4,1,0];
		ColTeacher.color[0,2,0] = ColTeacher.color[2,0,0];ColTeacher.color[0,1,0] = ColTeacher.color[2,0,1];
		ColTeacher.color[0,0,0] = ColTeacher.color[2,0,2];ColTeacher.color[2,0,0] = ColTeacher.color[1,0,0];
		ColTeacher.color[2,0,1] = ColTeacher.color[1,1,0];ColTeacher.color[2,0,2] = ColTeacher.color[1,2,0];
		ColTeacher.color[1,0,0] = ColTeacher.color[3,0,2];ColTeacher.color[1,1,0] = ColTeacher.color[3,0,1];
		ColTeacher.color[1,2,0] = ColTeacher.color[3,0,0];ColTeacher.color[3,0,2] = temp[0];
		ColTeacher.color[3,0,1] = temp[1];ColTeacher.color[3,0,0] = temp[2];
		ColTeacher.color[4,2,0] = ColTeacher.color[4,0,0];ColTeacher.color[4,1,0] = ColTeacher.color[4,0,1];
		ColTeacher.color[4,0,0] = ColTeacher.color[4,0,2];ColTeacher.color[4,0,1] = ColTeacher.color[4,1,2];
		ColTeacher.color[4,0,2] = ColTeacher.color[4,2,2];ColTeacher.color[4,1,2] = ColTeacher.color[4,2,1];
		ColTeacher.color[4,2,2] = temp[3];ColTeacher.color[4,2,1] = temp[4];
		// The logo check uses face 4's centre and cubie 101, material 6.
		if (ColTeacher.color[4,1,1] == ColTeacher.white) {
		ColTeacher.angle++;if (ColTeacher.angle == 4){ ColTeacher.angle = 0; }
	GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle); }break;

		// Exact inverse of D.
		case "Di": temp[0] = ColTeacher.color[0,2,0];temp[1] = ColTeacher.color[0,1,0];
		temp[2] = ColTeacher.color[0,0,0]; temp[3] = ColTeacher.color[4,0,0];
		temp[4] = ColTeacher.color[4,1,0];
		ColTeacher.color[0,2,0] = ColTeacher.color[3,0,2];ColTeacher.color[0,1,0] = ColTeacher.color[3,0,1];
		ColTeacher.color[0,0,0] = ColTeacher.color[3,0,0];ColTeacher.color[3,0,2] = ColTeacher.color[1,0,0];;
		ColTeacher.color[3,0,1] = ColTeacher.color[1,1,0];ColTeacher.color[3,0,0] = ColTeacher.color[1,2,0];
		ColTeacher.color[1,0,0] = ColTeacher.color[2,0,0];ColTeacher.color[1,1,0] = ColTeacher.color[2,0,1];
		ColTeacher.color[1,2,0] = ColTeacher.color[2,0,2];ColTeacher.color[2,0,0] = temp[0];
		ColTeacher.color[2,0,1] = temp[1];ColTeacher.color[2,0,2] = temp[2];
		ColTeacher.color[4,0,0] = ColTeacher.color[4,2,0];ColTeacher.color[4,1,0] = ColTeacher.color[4,2,1];;
		ColTeacher.color[4,2,0] = ColTeacher.color[4,2,2];ColTeacher.color[4,2,1] = ColTeacher.color[4,1,2];
		ColTeacher.color[4,2,2] = ColTeacher.color[4,0,2];ColTeacher.color[4,1,2] = ColTeacher.color[4,0,1];
		ColTeacher.color[4,0,2] = temp[3];ColTeacher.color[4,0,1] = temp[4];
		if (ColTeacher.color[4,1,1] == ColTeacher.white) {
		ColTeacher.angle--;if (ColTeacher.angle == -1){ ColTeacher.angle = 3; }
	GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle); }break;
		
		// U on face 5, with the ring on the y = 2 stickers of faces 1, 2, 0 and 3.
		case "U":  temp[0] = ColTeacher.color[1,2,2];temp[1] = ColTeacher.color[1,1,2];
		temp[2] = ColTeacher.color[1,0,2]; temp[3] = ColTeacher.color[5,2,2];
		temp[4] = ColTeacher.color[5,1,2];
		ColTeacher.color[1,2,2] = ColTeacher.color[2,2,2];ColTeacher.color[1,1,2] = ColTeacher.color[2,2,1];
		ColTeacher.color[1,0,2] = ColTeacher.color[2,2,0];ColTeacher.color[2,2,2] = ColTeacher.color[0,0,2];;
		ColTeacher.color[2,2,1] = ColTeacher.color[0,1,2];ColTeacher.color[2,2,0] = ColTeacher.color[0,2,2];
		ColTeacher.color[0,0,2] = ColTeacher.color[3,2,0];ColTeacher.color[0,1,2] = ColTeacher.color[3,2,1];
		ColTeacher.color[0,2,2] = ColTeacher.color[3,2,2];ColTeacher.color[3,2,0] = temp[0];
		ColTeacher.color[3,2,1] = temp[1];ColTeacher.color[3,2,2] = temp[2];
		ColTeacher.color[5,2,2] = ColTeacher.color[5,0,2];ColTeacher.color[5,1,2] = ColTeacher.color[5,0,1];
		ColTeacher.color[5,0,2] = ColTeacher.color[5,0,0];ColTeacher.color[5,0,1] = ColTeacher.color[5,1,0];
		ColTeacher.color[5,0,0] = ColTeacher.color[5,2,0];ColTeacher.color[5,1,0] = ColTeacher.color[5,2,1];
		ColTeacher.color[5,2,0] = temp[3];ColTeacher.color[5,2,1] = temp[4];
		// The logo check uses face 5's centre and cubie 121, material 0.
		if (ColTeacher.color[5,1,1] == ColTeacher.white) {
		ColTeacher.angle++;if (ColTeacher.angle == 4){ ColTeacher.angle = 0; }
	GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle); }break;
	
		// Exact inverse of U.
		case "Ui": temp[0] = ColTeacher.color[1,2,2];temp[1] = ColTeacher.color[1,1,2];
		temp[2] = ColTeacher.color[1,0,2];temp[3] = ColTeacher.color[5,0,2];
		temp[4] = ColTeacher.color[5,1,2];
		ColTeacher.color[1,2,2] = ColTeacher.color[3,2,0];ColTeacher.color[1,1,2] = ColTeacher.color[3,2,1];
		ColTeacher.color[1,0,2] = ColTeacher.color[3,2,2];ColTeacher.color[3,2,0] = ColTeacher.color[0,0,2];;
		ColTeacher.color[3,2,1] = ColTeacher.color[0,1,2];ColTeacher.color[3,2,2] = ColTeacher.color[0,2,2];
		ColTeacher.color[0,0,2] = ColTeacher.color[2,2,2];ColTeacher.color[0,1,2] = ColTeacher.color[2,2,1];
		ColTeacher.color[0,2,2] = ColTeacher.color[2,2,0];ColTeacher.color[2,2,2] = temp[0];
		ColTeacher.color[2,2,1] = temp[1];ColTeacher.color[2,2,0] = temp[2];
		ColTeacher.color[5,0,2] = ColTeacher.color[5,2,2];ColTeacher.color[5,1,2] = ColTeacher.color[5,2,1];
		ColTeacher.color[5,2,2] = ColTeacher.color[5,2,0];ColTeacher.color[5,2,1] = ColTeacher.color[5,1,0];
		ColTeacher.color[5,2,0] = ColTeacher.color[5,0,0];ColTeacher.color[5,1,0] = ColTeacher.color[5,0,1];
		ColTeacher.color[5,0,0] = temp[3];ColTeacher.color[5,0,1] = temp[4];
		if (ColTeacher.color[5,1,1] == ColTeacher.white) {
		ColTeacher.angle--;if (ColTeacher.angle == -1){ ColTeacher.angle = 3; }
	GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle); }break;
		
		// Middle x slice. Only the ring of twelve stickers moves, three per face, and temp[3] and
		// temp[4] stay unused. The centres of faces 0, 4, 1 and 5 move too, so the white centre
		// can change face.
		case "V":  temp[0] = ColTeacher.color[5,1,2];temp[1] = ColTeacher.color[5,1,1];
		temp[2] = ColTeacher.color[5,1,0];ColTeacher.color[5,1,2] = ColTeacher.color[0,1,2];;
		ColTeacher.color[5,1,1] = ColTeacher.color[0,1,1];ColTeacher.color[5,1,0] = ColTeacher.color[0,1,0];
		ColTeacher.color[0,1,2] = ColTeacher.color[4,1,0];ColTeacher.color[0,1,1] = ColTeacher.color[4,1,1];
		ColTeacher.color[0,1,0] = ColTeacher.color[4,1,2];ColTeacher.color[4,1,0] = ColTeacher.color[1,1,0];
		ColTeacher.color[4,1,1] = ColTeacher.color[1,1,1];ColTeacher.color[4,1,2] = ColTeacher.color[1,1,2];
		ColTeacher.color[1,1,0] = temp[0];
		ColTeacher.color[1,1,1] = temp[1];ColTeacher.color[1,1,2] = temp[2];
		// The branches test where the white centre is after the move. The logo goes onto that
		// face's centre material, and the plain Game/texture goes onto the face it came from. For
		// example, white now on face 5 came from face 0, so cubie 110 gets Game/texture.
		if (ColTeacher.color[5,1,1] == ColTeacher.white) {
		ColTeacher.angle++;if (ColTeacher.angle == 4){ ColTeacher.angle = 0; }
	GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[0,1,1] == ColTeacher.white) {
	// Adds 2 and wraps by hand. For example, angle 3 gives 5 and becomes 1, and angle 2 gives 4
	// and becomes 0; results 2 and 3 need no wrap.
	ColTeacher.angle = ColTeacher.angle + 2;if (ColTeacher.angle == 4){ ColTeacher.angle = 0; }
	else if (ColTeacher.angle == 5){ ColTeacher.angle = 1; }
	GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[4,1,1] == ColTeacher.white) {
	GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[1,1,1] == ColTeacher.white) {
		ColTeacher.angle++;if (ColTeacher.angle == 4){ ColTeacher.angle = 0; }
	GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/texture"); }break;
			
		// Inverse of V. The centres move 0 to 5 to 1 to 4 to 0, reversing V.
		case "Vi": temp[0] = ColTeacher.color[5,1,2];temp[1] = ColTeacher.color[5,1,1];
		temp[2] = ColTeacher.color[5,1,0];ColTeacher.color[5,1,2] = ColTeacher.color[1,1,0];;
		ColTeacher.color[5,1,1] = ColTeacher.color[1,1,1];ColTeacher.color[5,1,0] = ColTeacher.color[1,1,2];
		ColTeacher.color[1,1,0] = ColTeacher.color[4,1,0];ColTeacher.color[1,1,1] = ColTeacher.color[4,1,1];
		ColTeacher.color[1,1,2] = ColTeacher.color[4,1,2];ColTeacher.color[4,1,0] = ColTeacher.color[0,1,2];
		ColTeacher.color[4,1,1] = ColTeacher.color[0,1,1];ColTeacher.color[4,1,2] = ColTeacher.color[0,1,0];
		ColTeacher.color[0,1,2] = temp[0];
		ColTeacher.color[0,1,1] = temp[1];ColTeacher.color[0,1,0] = temp[2];
		if (ColTeacher.color[5,1,1] == ColTeacher.white) {
		ColTeacher.angle--;if (ColTeacher.angle == -1){ ColTeacher.angle = 3; }
	GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[1,1,1] == ColTeacher.white) {
	GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[4,1,1] == ColTeacher.white) {
	// Subtracts 2 with a hand wrap. For example, angle 1 gives -1 and becomes 3, and angle 0 gives
	// -2 and becomes 2.
	ColTeacher.angle = ColTeacher.angle - 2;if (ColTeacher.angle == -1){ ColTeacher.angle = 3; }
	else if (ColTeacher.angle == -2){ ColTeacher.angle = 2; }
	GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[0,1,1] == ColTeacher.white) {
		ColTeacher.angle--;if (ColTeacher.angle == -1){ ColTeacher.angle = 3; }
	GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/texture"); }break;
		
		// Middle z slice, turning the z = 1 stickers of faces 5, 2, 4 and 3, whose centres may
		// carry the logo.
		case "W": temp[0] = ColTeacher.color[5,2,1];temp[1] = ColTeacher.color[5,1,1];
		temp[2] = ColTeacher.color[5,0,1];ColTeacher.color[5,2,1] = ColTeacher.color[2,2,1];;
		ColTeacher.color[5,1,1] = ColTeacher.color[2,1,1];ColTeacher.color[5,0,1] = ColTeacher.color[2,0,1];
		ColTeacher.color[2,2,1] = ColTeacher.color[4,0,1];ColTeacher.color[2,1,1] = ColTeacher.color[4,1,1];
		ColTeacher.color[2,0,1] = ColTeacher.color[4,2,1];ColTeacher.color[4,0,1] = ColTeacher.color[3,0,1];
		ColTeacher.color[4,1,1] = ColTeacher.color[3,1,1];ColTeacher.color[4,2,1] = ColTeacher.color[3,2,1];
		ColTeacher.color[3,0,1] = temp[0];
		ColTeacher.color[3,1,1] = temp[1];ColTeacher.color[3,2,1] = temp[2];
		if (ColTeacher.color[5,1,1] == ColTeacher.white) {
		// White arriving on face 5 from face 2 changes angle by -2, with the same hand wrap as in
		// Vi.
		ColTeacher.angle = ColTeacher.angle - 2;if (ColTeacher.angle == -1){ ColTeacher.angle = 3; }
	else if (ColTeacher.angle == -2){ ColTeacher.angle = 2; }
	GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[2,1,1] == ColTeacher.white) {
		ColTeacher.angle--;if (ColTeacher.angle == -1){ ColTeacher.angle = 3; }
	GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[4,1,1] == ColTeacher.white) {
		ColTeacher.angle--;if (ColTeacher.angle == -1){ ColTeacher.angle = 3; }
	GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[3,1,1] == ColTeacher.white) {
		GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
				break;
		
		// Inverse of W. The angle changes mirror W's: +1 on faces 3 and 4, +2 on face 2, and none
		// on face 5.
		case "Wi": temp[0] = ColTeacher.color[5,2,1];temp[1] = ColTeacher.color[5,1,1];
		temp[2] = ColTeacher.color[5,0,1];ColTeacher.color[5,2,1] = ColTeacher.color[3,0,1];;;
		ColTeacher.color[5,1,1] = ColTeacher.color[3,1,1];ColTeacher.color[5,0,1] = ColTeacher.color[3,2,1];
		ColTeacher.color[3,0,1] = ColTeacher.color[4,0,1];ColTeacher.color[3,1,1] = ColTeacher.color[4,1,1];
		ColTeacher.color[3,2,1] = ColTeacher.color[4,2,1];ColTeacher.color[4,0,1] = ColTeacher.color[2,2,1];
		ColTeacher.color[4,1,1] = ColTeacher.color[2,1,1];ColTeacher.color[4,2,1] = ColTeacher.color[2,0,1];
		ColTeacher.color[2,2,1] = temp[0];
		ColTeacher.color[2,1,1] = temp[1];ColTeacher.color[2,0,1] = temp[2];
		if (ColTeacher.color[5,1,1] == ColTeacher.white) {
	GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[3,1,1] == ColTeacher.white) {
		ColTeacher.angle++;if (ColTeacher.angle == 4){ ColTeacher.angle = 0; }
	GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[4,1,1] == ColTeacher.white) {
		ColTeacher.angle++;if (ColTeacher.angle == 4){ ColTeacher.angle = 0; }
	GameObject.Find("101").renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[2,1,1] == ColTeacher.white) {
	ColTeacher.angle = ColTeacher.angle + 2;if (ColTeacher.angle == 4){ ColTeacher.angle = 0; }
	else if (ColTeacher.angle == 5){ ColTeacher.angle = 1; }
	GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("121").renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
				break;
		
		// Middle y slice, turning the y = 1 stickers of faces 0, 2, 1 and 3. Each branch moves the
		// logo texture to the new face without changing angle.
		case "H": temp[0] = ColTeacher.color[0,2,1];temp[1] = ColTeacher.color[0,1,1];
		temp[2] = ColTeacher.color[0,0,1];ColTeacher.color[0,2,1] = ColTeacher.color[2,1,0];;
		ColTeacher.color[0,1,1] = ColTeacher.color[2,1,1];ColTeacher.color[0,0,1] = ColTeacher.color[2,1,2];
		ColTeacher.color[2,1,0] = ColTeacher.color[1,0,1];ColTeacher.color[2,1,1] = ColTeacher.color[1,1,1];
		ColTeacher.color[2,1,2] = ColTeacher.color[1,2,1];ColTeacher.color[1,0,1] = ColTeacher.color[3,1,2];
		ColTeacher.color[1,1,1] = ColTeacher.color[3,1,1];ColTeacher.color[1,2,1] = ColTeacher.color[3,1,0];
		ColTeacher.color[3,1,2] = temp[0];
		ColTeacher.color[3,1,1] = temp[1];ColTeacher.color[3,1,0] = temp[2];
		if (ColTeacher.color[0,1,1] == ColTeacher.white) {
	GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[2,1,1] == ColTeacher.white) {
	GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[1,1,1] == ColTeacher.white) {
	GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[3,1,1] == ColTeacher.white) {
		GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
				break;
		
		// Inverse of H. The logo moves between the same four centres in the reverse order, again
		// without changing angle.
		case "Hi": temp[0] = ColTeacher.color[0,2,1];temp[1] = ColTeacher.color[0,1,1];
		temp[2] = ColTeacher.color[0,0,1];ColTeacher.color[0,2,1] = ColTeacher.color[3,1,2];;
		ColTeacher.color[0,1,1] = ColTeacher.color[3,1,1];ColTeacher.color[0,0,1] = ColTeacher.color[3,1,0];
		ColTeacher.color[3,1,2] = ColTeacher.color[1,0,1];ColTeacher.color[3,1,1] = ColTeacher.color[1,1,1];
		ColTeacher.color[3,1,0] = ColTeacher.color[1,2,1];ColTeacher.color[1,0,1] = ColTeacher.color[2,1,0];
		ColTeacher.color[1,1,1] = ColTeacher.color[2,1,1];ColTeacher.color[1,2,1] = ColTeacher.color[2,1,2];
		ColTeacher.color[2,1,0] = temp[0];
		ColTeacher.color[2,1,1] = temp[1];ColTeacher.color[2,1,2] = temp[2];
		if (ColTeacher.color[0,1,1] == ColTeacher.white) {
	GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[3,1,1] == ColTeacher.white) {
		GameObject.Find("211").renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[1,1,1] == ColTeacher.white) {
		GameObject.Find("112").renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
	else if (ColTeacher.color[2,1,1] == ColTeacher.white) {
		GameObject.Find("011").renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + ColTeacher.angle);
	GameObject.Find("110").renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/texture"); }
				break;
	}
			// Repaints all 27 cubies from the array, whatever the case above did, including an
			// unknown localType. Each outward side of a cubie maps to one sticker. z = 0 uses
			// material 3 with [0,x,y], z = 2 uses material 5 with [1,x,y], x = 0 uses 2 with
			// [2,y,z], x = 2 uses 4 with [3,y,z], y = 0 uses 6 with [4,x,z], and y = 2 uses 0 with
			// [5,x,z].
			for(int i = 0; i<3; i++)
	      	{
		    for(int j = 0; j<3; j++)
		    {
		     for(int k = 0; k<3; k++)
		     {
		      // Example: cubie "020" gets material 3 from color[0,0,2], material 2 from
		      // color[2,2,0] and material 0 from color[5,0,0]. Its other three materials are left
		      // alone.
		      GameObject node = GameObject.Find(i.ToString()+j.ToString()+k.ToString());
		      if(k == 0) node.renderer.materials[3].color = ColTeacher.color[0,i,j];
	          if(k == 2) node.renderer.materials[5].color = ColTeacher.color[1,i,j];
	          if(i == 0) node.renderer.materials[2].color = ColTeacher.color[2,j,k];
	          if(i == 2) node.renderer.materials[4].color = ColTeacher.color[3,j,k];
	          if(j == 0) node.renderer.materials[6].color = ColTeacher.color[4,i,k];
	          if(j == 2) node.renderer.materials[0].color = ColTeacher.color[5,i,k];
		     }
		    }
	      	}

		}
		#endregion
}
