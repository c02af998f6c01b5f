/*
 * Animates face turns of a 2x2 cube and keeps its sticker color model, Col2.color, in step with
 * what is shown. Each frame Update checks three sources in order: the next scramble move from
 * Control2.sekvencia, a single player move in type, and a whole-cube rotation letter in
 * rotationType. It records player moves into Control2.tahy and starts an iTween rotation through
 * CheckRotationType. The static tocenie flag is set when a turn starts and cleared only by the
 * Reset or Reset2 callback. While it is set the scramble waits, and player and rotation requests
 * are discarded. The callbacks unparent the moved cubies, permute and repaint the colors through
 * ChangeColors, and outside undo/redo save state; only Reset also tests for a win.
 */
using UnityEngine;

public class Rotate2 : MonoBehaviour {
	/// <summary>
	/// Pending player move, a face letter optionally followed by "i" (for example "F" or "Ri").
	/// Update consumes it in the frame it is seen, and empty means nothing is pending.
	/// </summary>
	public static string type;
	/// <summary>
	/// Pending whole-cube rotation request; Update acts only on the letters l, k, f, d, h and g.
	/// </summary>
	public static string rotationType;
	/// <summary>
	/// The move most recently added to Control2.tahy as a new entry; when the same move follows it,
	/// the move is merged into that entry and this is cleared.
	/// </summary>
	public static string lastType;
	/// <summary>
	/// True from the moment a turn's animation starts until its Reset or Reset2 callback runs; it
	/// serialises turns so that only one layer is parented to a pivot at a time.
	/// </summary>
	public static bool tocenie;
	/// <summary>
	/// Set to true in Start; nothing in this class reads it.
	/// </summary>
	public static bool verticalUp;
	
	/// <summary>
	/// Holds the move being animated once type has been cleared.
	/// </summary>
	private string tempType;
	/// <summary>
	/// Holds the rotation letter while its two face turns run. CheckRotationType reads it to pick
	/// the 0.15 s duration, and the callbacks clear it.
	/// </summary>
	private string tempRotationType;
	
	/// <summary>
	/// Static fields keep their values across scene loads, so Start empties every shared move
	/// string before the first Update.
	/// </summary>
	void Start(){
		verticalUp = true;
		tempType = type = lastType = tempRotationType = rotationType = string.Empty;
	}

	void Update () {
		if(Control2.miesanie && !tocenie){
			// Takes one move off the front of the scramble string. For "FiR", type becomes "F" and
			// the rest becomes "iR"; the leading 'i' is then appended and consumed, giving type
			// "Fi" with "R" left.
			if(Control2.sekvencia.Length > 0){
				type = Control2.sekvencia[0].ToString();
				if(Control2.sekvencia.Length > 1){
					Control2.sekvencia = Control2.sekvencia.Substring(1);
					// A trailing 'i' marks the inverse turn. When it is the last character, as in
					// "Fi", the string is emptied instead of calling Substring(1) on a
					// one-character string.
					if(Control2.sekvencia[0] == 'i'){
						type += "i";
						
						if(Control2.sekvencia.Length > 1){
							Control2.sekvencia = Control2.sekvencia.Substring(1);
						}
						else{
							Control2.sekvencia = string.Empty;
						}
					}
				}
				else{
					Control2.sekvencia = string.Empty;
				}
				ZvukOtocenia();
				tocenie = true;
				// Scramble moves go straight to CheckRotationType. They skip the move list and
				// the win test.
				CheckRotationType(type, false);
				type = string.Empty;
			}
			else{
				// Runs once the scramble string is exhausted and no turn is running: scrambling
				// stops, and the scrambled state is flagged and persisted under zamiesaneR2.
				Control2.miesanie = false;
				Control2.zamiesane = true;
				PlayerPrefs.SetInt("zamiesaneR2",1);
			}
		}
		if(type != string.Empty){
			// A move requested while another turn is animating falls to the else branch and is
			// thrown away, not queued.
			if(!tocenie){
				tocenie = true;
				// Vytvori pole tahov aj s undo
				if(!Control2.unredo){
					// A repeat of the previous move merges into one entry instead of adding a new
					// one. For example, F then F turns the last entry into "FF" without advancing
					// count. Because lastType is then cleared, a third F starts a new entry.
					if(lastType != type){
						// Entering a new move after undos blanks every entry from count onward, so
						// those moves can no longer be redone.
						for(int i = Control2.count; i < Control2.tahy.Count; i++){
							Control2.tahy[i] = string.Empty;
						}
						// Appends when count has reached the end of the list, otherwise reuses the
						// blanked slot at count.
						if(Control2.count == Control2.tahy.Count){
							Control2.tahy.Add(type);
						}
						else{
							Control2.tahy[Control2.count] = type;
						}
						lastType = type;
						Control2.count += 1;
					}
					else{
						Control2.tahy[Control2.count - 1] = Control2.tahy[Control2.count - 1] + type;
						lastType = string.Empty;
					}
				}
				else{
					// Moves replayed by undo/redo are not recorded, and lastType is cleared so the
					// next real move can never merge into a replayed one.
					lastType = string.Empty;
				}
				ZvukOtocenia();
				// type is cleared before the turn starts, so the next frame does not pick the same
				// request up again.
				tempType = type;
				type = string.Empty;
				CheckRotationType(tempType, true);
			}
			else{
				type = string.Empty;
			}
		}
		if(rotationType != string.Empty){
			if(!tocenie){
				tocenie = true;
				// A whole-cube rotation also discards the redo tail, but it does not advance
				// count. Instead its letter is appended to the last recorded entry below.
				if(!Control2.unredo){
					for(int i = Control2.count; i < Control2.tahy.Count; i++){
						Control2.tahy[i] = string.Empty;
					}
				}
				tempRotationType = rotationType;
				rotationType = string.Empty;
				// Clearing lastType stops a following face move from merging into the entry that
				// now carries the rotation letter.
				lastType = string.Empty;
				
				// Each rotation is two opposite layer turns started in the same frame. For "l", B
				// inverse and F together turn the whole cube about the Z pivots. If the last entry
				// was "R", it becomes "Rl". Both turns finish through Reset2, so no win test runs.
				if(tempRotationType == "l"){
					CheckRotationType("Bi", false);
					CheckRotationType("F", false);
					if(Control2.count > 0 && !Control2.unredo){
						Control2.tahy[Control2.count - 1] = Control2.tahy[Control2.count - 1] + "l";
					}
				}
				else if(tempRotationType == "k"){
					CheckRotationType("B", false);
					CheckRotationType("Fi", false);
					if(Control2.count > 0 && !Control2.unredo){
						Control2.tahy[Control2.count - 1] = Control2.tahy[Control2.count - 1] + "k";
					}
				}
				else if(tempRotationType == "f"){
					CheckRotationType("Li", false);
					CheckRotationType("R", false);
					if(Control2.count > 0 && !Control2.unredo){
						Control2.tahy[Control2.count - 1] = Control2.tahy[Control2.count - 1] + "f";
					}
				}
				else if(tempRotationType == "d"){
					CheckRotationType("L", false);
					CheckRotationType("Ri", false);
					if(Control2.count > 0 && !Control2.unredo){
						Control2.tahy[Control2.count - 1] = Control2.tahy[Control2.count - 1] + "d";
					}
				}
				else if(tempRotationType == "h"){
					CheckRotationType("D", false);
					CheckRotationType("Ui", false);
					if(Control2.count > 0 && !Control2.unredo){
						Control2.tahy[Control2.count - 1] = Control2.tahy[Control2.count - 1] + "h";
					}
				}
				else if(tempRotationType == "g"){
					CheckRotationType("Di", false);
					CheckRotationType("U", false);
					if(Control2.count > 0 && !Control2.unredo){
						Control2.tahy[Control2.count - 1] = Control2.tahy[Control2.count - 1] + "g";
					}
				}
			}
			else{
				rotationType = string.Empty;
			}
		}
	}
	
	/// <summary>
	/// Starts the animation for one move. It parents the four cubies of the moving layer to that
	/// layer's pivot object and tweens the pivot's rotation about one axis. localType picks the
	/// layer, the angle and the callback. checkforwin selects Reset, which can end the game, or
	/// Reset2, which cannot.
	/// </summary>
	private void CheckRotationType(string localType, bool checkforwin){
		GameObject pivotGameObject;
		string easetype = "easeOutQuart";
		float time = 0.2f;
		float angle;
		// A one-letter move turns 90 degrees, and an inverse (two-letter) move turns to 270
		// degrees in the same direction.
		if(localType.Length == 1){
			angle = 90;
		}
		else{
			angle = 270;
		}
		// The first matching condition sets the duration: 0.125 s while scrambling, 0.15 s during
		// undo/redo or a whole-cube rotation, and the default 0.2 s otherwise.
		if(Control2.miesanie){
			time = 0.125f;
		}
		else if(Control2.unredo){
			time = 0.15f;
		}
		else if(tempRotationType != string.Empty){
			time = 0.15f;
		}
		// Cubies are named by three digits, the x, y and z layer indexes. F and B take the z = 0
		// and z = 1 layers, L and R the x layers, and D and U the y layers.
		switch(localType[0]){
			case 'F':
				pivotGameObject = GameObject.Find("spinPointZ0");
				for(int i=0; i<2; i++){
					for(int j=0; j<2; j++){
						// For F this builds "000", "010", "100" and "110", the four cubies with z
						// index 0.
						string tempName = i.ToString()+j.ToString()+"0";
						GameObject child = GameObject.Find(tempName);
						child.transform.parent = pivotGameObject.transform;
					}
				}
				// The layer name travels as oncompleteparams, so the callback can find the same
				// pivot and apply the same color permutation.
				if(checkforwin){
					iTween.RotateTo(pivotGameObject, iTween.Hash("z", -angle, "time", time, "easetype", easetype, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));
				}
				else{
					iTween.RotateTo(pivotGameObject, iTween.Hash("z", -angle, "time", time, "easetype", easetype, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", gameObject));
				}
				break;
			case 'B':
				// B uses a positive angle about z where F uses a negative one, so the two opposite
				// layers turn in opposite senses about the shared axis. L/R and D/U follow the
				// same pattern.
				pivotGameObject = GameObject.Find("spinPointZ1");
				for(int i=0; i<2; i++){
					for(int j=0; j<2; j++){
						string tempName = i.ToString()+j.ToString()+"1";
						GameObject child = GameObject.Find(tempName);
						child.transform.parent = pivotGameObject.transform;
					}
				}
				if(checkforwin){
					iTween.RotateTo(pivotGameObject, iTween.Hash("z", angle, "time", time, "easetype", easetype, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));
				}
				else{
					iTween.RotateTo(pivotGameObject, iTween.Hash("z", angle, "time", time, "easetype", easetype, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", gameObject));
				}
				break;
			case 'L':
				pivotGameObject = GameObject.Find("spinPointX0");
				for(int i=0; i<2; i++){
					for(int j=0; j<2; j++){
						string tempName = "0"+i.ToString()+j.ToString();
						GameObject child = GameObject.Find(tempName);
						child.transform.parent = pivotGameObject.transform;
					}
				}
				if(checkforwin){
					iTween.RotateTo(pivotGameObject, iTween.Hash("x", -angle, "time", time, "easetype", easetype, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));
				}
				else{
					iTween.RotateTo(pivotGameObject, iTween.Hash("x", -angle, "time", time, "easetype", easetype, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", gameObject));
				}
				break;
			case 'R':
				pivotGameObject = GameObject.Find("spinPointX1");
				for(int i=0; i<2; i++){
					for(int j=0; j<2; j++){
						string tempName = "1"+i.ToString()+j.ToString();
						GameObject child = GameObject.Find(tempName);
						child.transform.parent = pivotGameObject.transform;
					}
				}
				if(checkforwin){
					iTween.RotateTo(pivotGameObject, iTween.Hash("x", angle, "time", time, "easetype", easetype, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));
				}
				else{
					iTween.RotateTo(pivotGameObject, iTween.Hash("x", angle, "time", time, "easetype", easetype, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", gameObject));
				}
				break;
			case 'D':
				pivotGameObject = GameObject.Find("spinPointY0");
				for(int i=0; i<2; i++){
					for(int j=0; j<2; j++){
						string tempName = i.ToString()+"0"+j.ToString();
						GameObject child = GameObject.Find(tempName);
						child.transform.parent = pivotGameObject.transform;
					}
				}
				if(checkforwin){
					iTween.RotateTo(pivotGameObject, iTween.Hash("y", -angle, "time", time, "easetype", easetype, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));
				}
				else{
					iTween.RotateTo(pivotGameObject, iTween.Hash("y", -angle, "time", time, "easetype", easetype, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", gameObject));
				}
				break;
			case 'U':
				pivotGameObject = GameObject.Find("spinPointY1");
				for(int i=0; i<2; i++){
					for(int j=0; j<2; j++){
						string tempName = i.ToString()+"1"+j.ToString();
						GameObject child = GameObject.Find(tempName);
						child.transform.parent = pivotGameObject.transform;
					}
				}
				if(checkforwin){
					iTween.RotateTo(pivotGameObject, iTween.Hash("y", angle, "time", time, "easetype", easetype, "oncomplete", "Reset", "oncompleteparams", localType, "oncompletetarget", gameObject));
				}
				else{
					iTween.RotateTo(pivotGameObject, iTween.Hash("y", angle, "time", time, "easetype", easetype, "oncomplete", "Reset2", "oncompleteparams", localType, "oncompletetarget", gameObject));
				}
				break;
			default:
				// An unknown move letter starts no tween. No callback will run for it, so the
				// temporary strings are cleared here.
				tempType = tempRotationType = string.Empty;
				break;
		}
	}
	
	/// <summary>
	/// iTween completion callback for player moves. It puts the pivot back to zero rotation after
	/// releasing the cubies, applies the move to the color model, and when not in undo/redo updates
	/// the counter, saves, and tests for a win. Clearing tocenie at the end allows the next turn to
	/// start.
	/// </summary>
	private void Reset(string localType){
		GameObject pivotGameObject;
		switch(localType[0]){
			case 'F':
				pivotGameObject = GameObject.Find("spinPointZ0");
				break;
			case 'B':
				pivotGameObject = GameObject.Find("spinPointZ1");
				break;
			case 'L':
				pivotGameObject = GameObject.Find("spinPointX0");
				break;
			case 'R':
				pivotGameObject = GameObject.Find("spinPointX1");
				break;
			case 'D':
				pivotGameObject = GameObject.Find("spinPointY0");
				break;
			case 'U':
				pivotGameObject = GameObject.Find("spinPointY1");
				break;
			default:
				pivotGameObject = new GameObject();
				break;
		}
		// The rotation is zeroed first and the children detached afterwards. The cubies snap back
		// to their unrotated pose, and the turn is then shown only by the repainted colors from
		// ChangeColors.
		pivotGameObject.transform.eulerAngles = Vector3.zero;
		pivotGameObject.transform.DetachChildren();
		ChangeColors(localType);
		// Undo and redo replay moves without touching the counter text or the saved undo and color
		// state, and they can never trigger the win sequence.
		if(!Control2.unredo){
			GameObject.Find("count").guiText.text = Init.moves + Control2.count.ToString();
			Col2.saveUndo();
			Col2.saveColors();
			// On a win the music is lowered (muted if music is off) and the congratulation sound
			// plays. The congratulations object is then scaled up, and LoadAchievements runs when
			// that tween ends. The result is written to PlayerPrefs.
			if(Col2.TestNaVyhru()){
				musicGame.music_gp.audio.volume = Options.music ? 0.2f : 0;
      			musicGame.music_tv.audio.volume = Options.music ? 0.2f : 0;
				sound.Play(sound.congratulation);
				iTween.ScaleTo(GameObject.Find("congratulations"), iTween.Hash("scale", new Vector3(0.8f, 0.25f, 1), "time", 2f, "easetype", "easeOutBack", "oncomplete", "LoadAchievements", "oncompletetarget", gameObject));
				print("Koniec HRY R2! Pocet tahov: " + Control2.count + " Cas: " + Time2.time);
				PlayerPrefs.SetInt("FR2_pos",1);
				PlayerPrefs.SetInt("FR2_moves",Control2.count);
                // The elapsed time is stored as total milliseconds divided by ten, as a string;
                // for example, 12,340 ms is saved as "1234".
                PlayerPrefs.SetString("FR2_time",Time2.ts.TotalMilliseconds/10+"");
			}
		}
		tempType = tempRotationType = string.Empty;
		tocenie = false;
		// Resets Control2.clicked to -1 once the turn is done.
		Control2.clicked = -1;
	}
	
	/// <summary>
	/// Same callback as Reset but with no win test. It is used for scramble moves and for the
	/// paired turns of whole-cube rotations.
	/// </summary>
	private void Reset2(string localType){
		GameObject pivotGameObject;
		switch(localType[0]){
			case 'F':
				pivotGameObject = GameObject.Find("spinPointZ0");
				break;
			case 'B':
				pivotGameObject = GameObject.Find("spinPointZ1");
				break;
			case 'L':
				pivotGameObject = GameObject.Find("spinPointX0");
				break;
			case 'R':
				pivotGameObject = GameObject.Find("spinPointX1");
				break;
			case 'D':
				pivotGameObject = GameObject.Find("spinPointY0");
				break;
			case 'U':
				pivotGameObject = GameObject.Find("spinPointY1");
				break;
			default:
				pivotGameObject = new GameObject();
				break;
		}
		pivotGameObject.transform.eulerAngles = Vector3.zero;
		pivotGameObject.transform.DetachChildren();
		ChangeColors(localType);
		if(!Control2.unredo){
			GameObject.Find("count").guiText.text = Init.moves + Control2.count.ToString();
			Col2.saveUndo();
			Col2.saveColors();
		}
		tempType = tempRotationType = string.Empty;
		tocenie = false;
		Control2.clicked = -1;
	}
	
	/// <summary>
	/// Called by the congratulations scale tween when it finishes. It runs the save routine first
	/// and only then loads the Achievements scene.
	/// </summary>
	private void LoadAchievements(){
		SaveWiiU.Save();
        Application.LoadLevel("Achievements");
	}
	
	/// <summary>
	/// Plays one of four turn sounds picked at random. Random.Range with integer bounds excludes
	/// the maximum, so rnd is 0 to 3 and each clip has an equal chance.
	/// </summary>
	public static void ZvukOtocenia(){
		int rnd = Random.Range(0, 4);
		if(rnd == 0){
			sound.Play(sound.cube01);
		}
		else if(rnd == 1){
			sound.Play(sound.cube02);
		}
		else if(rnd == 2){
			sound.Play(sound.cube03);
		}
		else{
			sound.Play(sound.cube04);
		}
	}
	
	/// <summary>
	/// Applies a move to Col2.color[face, u, v], six faces of 2x2 stickers, then repaints every
	/// cubie from that array. The repaint loop below fixes which face each index means: 0 is z = 0,
	/// 1 is z = 1, 2 is x = 0, 3 is x = 1, 4 is y = 0 and 5 is y = 1. Finally it places the logo
	/// texture on the white sticker of the corner that also shows blue and red.
	/// </summary>
	private void ChangeColors(string localType){
		// Each case moves twelve stickers as three 4-cycles and overwrites the first sticker of
		// each cycle before it is read, so those three are saved here first.
		Color[] tempColor = new Color[3];
		bool zmenene = false;
		switch(localType){
			
			// OTOCENIE KOCKY
			case "F":
				// F turns face 0. Its edge stickers cycle 3,1,0 to 5,0,0, then to 2,0,0, then to
				// 4,1,0, then to 3,1,0. The second edge cycle and the face's own four stickers
				// follow the same way: 1,0 to 0,0 to 0,1 to 1,1 and back to 1,0.
				tempColor[0] = Col2.color[5,0,0];
				tempColor[1] = Col2.color[5,1,0];
				tempColor[2] = Col2.color[0,1,1];
				Col2.color[5,0,0] = Col2.color[2,0,0];
				Col2.color[5,1,0] = Col2.color[2,1,0];
				Col2.color[2,0,0] = Col2.color[4,1,0];
				Col2.color[2,1,0] = Col2.color[4,0,0];
				Col2.color[4,1,0] = Col2.color[3,1,0];
				Col2.color[4,0,0] = Col2.color[3,0,0];
				Col2.color[3,1,0] = tempColor[0];
				Col2.color[3,0,0] = tempColor[1];
				Col2.color[0,1,1] = Col2.color[0,0,1];
				Col2.color[0,0,1] = Col2.color[0,0,0];
				Col2.color[0,0,0] = Col2.color[0,1,0];
				Col2.color[0,1,0] = tempColor[2];
				break;
			// Each "i" case runs the same cycles as its plain move in the opposite direction, so
			// applying F then Fi leaves the array unchanged.
			case "Fi":
				tempColor[0] = Col2.color[5,0,0];
				tempColor[1] = Col2.color[5,1,0];
				tempColor[2] = Col2.color[0,1,1];
				Col2.color[5,0,0] = Col2.color[3,1,0];
				Col2.color[5,1,0] = Col2.color[3,0,0];
				Col2.color[3,1,0] = Col2.color[4,1,0];
				Col2.color[3,0,0] = Col2.color[4,0,0];
				Col2.color[4,1,0] = Col2.color[2,0,0];
				Col2.color[4,0,0] = Col2.color[2,1,0];
				Col2.color[2,0,0] = tempColor[0];
				Col2.color[2,1,0] = tempColor[1];
				Col2.color[0,1,1] = Col2.color[0,1,0];
				Col2.color[0,1,0] = Col2.color[0,0,0];
				Col2.color[0,0,0] = Col2.color[0,0,1];
				Col2.color[0,0,1] = tempColor[2];
				break;
			// B turns face 1, and the side stickers it moves are those with last index 1 on faces
			// 2 to 5.
			case "B":
				tempColor[0] = Col2.color[5,0,1];
				tempColor[1] = Col2.color[5,1,1];
				tempColor[2] = Col2.color[1,0,1];
				Col2.color[5,0,1] = Col2.color[3,1,1];
				Col2.color[5,1,1] = Col2.color[3,0,1];
				Col2.color[3,1,1] = Col2.color[4,1,1];
				Col2.color[3,0,1] = Col2.color[4,0,1];
				Col2.color[4,1,1] = Col2.color[2,0,1];
				Col2.color[4,0,1] = Col2.color[2,1,1];
				Col2.color[2,0,1] = tempColor[0];
				Col2.color[2,1,1] = tempColor[1];
				Col2.color[1,0,1] = Col2.color[1,1,1];
				Col2.color[1,1,1] = Col2.color[1,1,0];
				Col2.color[1,1,0] = Col2.color[1,0,0];
				Col2.color[1,0,0] = tempColor[2];
				break;
			case "Bi":
				tempColor[0] = Col2.color[5,0,1];
				tempColor[1] = Col2.color[5,1,1];
				tempColor[2] = Col2.color[1,0,1];
				Col2.color[5,0,1] = Col2.color[2,0,1];
				Col2.color[5,1,1] = Col2.color[2,1,1];
				Col2.color[2,0,1] = Col2.color[4,1,1];
				Col2.color[2,1,1] = Col2.color[4,0,1];
				Col2.color[4,1,1] = Col2.color[3,1,1];
				Col2.color[4,0,1] = Col2.color[3,0,1];
				Col2.color[3,1,1] = tempColor[0];
				Col2.color[3,0,1] = tempColor[1];
				Col2.color[1,0,1] = Col2.color[1,0,0];
				Col2.color[1,0,0] = Col2.color[1,1,0];
				Col2.color[1,1,0] = Col2.color[1,1,1];
				Col2.color[1,1,1] = tempColor[2];
				break;
			// L turns face 2 (x = 0) and cycles the a = 0 stickers of faces 0, 4, 1 and 5.
			case "L":
				tempColor[0] = Col2.color[5,0,0];
				tempColor[1] = Col2.color[5,0,1];
				tempColor[2] = Col2.color[2,1,0];
				Col2.color[5,0,0] = Col2.color[1,0,1];
				Col2.color[5,0,1] = Col2.color[1,0,0];
				Col2.color[1,0,1] = Col2.color[4,0,1];
				Col2.color[1,0,0] = Col2.color[4,0,0];
				Col2.color[4,0,1] = Col2.color[0,0,0];
				Col2.color[4,0,0] = Col2.color[0,0,1];
				Col2.color[0,0,0] = tempColor[0];
				Col2.color[0,0,1] = tempColor[1];
				Col2.color[2,1,0] = Col2.color[2,1,1];
				Col2.color[2,1,1] = Col2.color[2,0,1];
				Col2.color[2,0,1] = Col2.color[2,0,0];
				Col2.color[2,0,0] = tempColor[2];
				break;
			case "Li":
				tempColor[0] = Col2.color[5,0,0];
				tempColor[1] = Col2.color[5,0,1];
				tempColor[2] = Col2.color[2,1,0];
				Col2.color[5,0,0] = Col2.color[0,0,0];
				Col2.color[5,0,1] = Col2.color[0,0,1];
				Col2.color[0,0,0] = Col2.color[4,0,1];
				Col2.color[0,0,1] = Col2.color[4,0,0];
				Col2.color[4,0,1] = Col2.color[1,0,1];
				Col2.color[4,0,0] = Col2.color[1,0,0];
				Col2.color[1,0,1] = tempColor[0];
				Col2.color[1,0,0] = tempColor[1];
				Col2.color[2,1,0] = Col2.color[2,0,0];
				Col2.color[2,0,0] = Col2.color[2,0,1];
				Col2.color[2,0,1] = Col2.color[2,1,1];
				Col2.color[2,1,1] = tempColor[2];
				break;
			case "R":
				tempColor[0] = Col2.color[5,1,1];
				tempColor[1] = Col2.color[5,1,0];
				tempColor[2] = Col2.color[3,1,1];
				Col2.color[5,1,1] = Col2.color[0,1,1];
				Col2.color[5,1,0] = Col2.color[0,1,0];
				Col2.color[0,1,1] = Col2.color[4,1,0];
				Col2.color[0,1,0] = Col2.color[4,1,1];
				Col2.color[4,1,0] = Col2.color[1,1,0];
				Col2.color[4,1,1] = Col2.color[1,1,1];
				Col2.color[1,1,0] = tempColor[0];
				Col2.color[1,1,1] = tempColor[1];
				Col2.color[3,1,1] = Col2.color[3,1,0];
				Col2.color[3,1,0] = Col2.color[3,0,0];
				Col2.color[3,0,0] = Col2.color[3,0,1];
				Col2.color[3,0,1] = tempColor[2];
				break;
			case "Ri":
				tempColor[0] = Col2.color[5,1,1];
				tempColor[1] = Col2.color[5,1,0];
				tempColor[2] = Col2.color[3,1,1];
				Col2.color[5,1,1] = Col2.color[1,1,0];
				Col2.color[5,1,0] = Col2.color[1,1,1];
				Col2.color[1,1,0] = Col2.color[4,1,0];
				Col2.color[1,1,1] = Col2.color[4,1,1];
				Col2.color[4,1,0] = Col2.color[0,1,1];
				Col2.color[4,1,1] = Col2.color[0,1,0];
				Col2.color[0,1,1] = tempColor[0];
				Col2.color[0,1,0] = tempColor[1];
				Col2.color[3,1,1] = Col2.color[3,0,1];
				Col2.color[3,0,1] = Col2.color[3,0,0];
				Col2.color[3,0,0] = Col2.color[3,1,0];
				Col2.color[3,1,0] = tempColor[2];
				break;
			// D turns face 4 (y = 0) and cycles the b = 0 stickers of faces 0, 2, 1 and 3.
			case "D":
				tempColor[0] = Col2.color[0,1,0];
				tempColor[1] = Col2.color[0,0,0];
				tempColor[2] = Col2.color[4,1,0];
				Col2.color[0,1,0] = Col2.color[2,0,0];
				Col2.color[0,0,0] = Col2.color[2,0,1];
				Col2.color[2,0,0] = Col2.color[1,0,0];
				Col2.color[2,0,1] = Col2.color[1,1,0];
				Col2.color[1,0,0] = Col2.color[3,0,1];
				Col2.color[1,1,0] = Col2.color[3,0,0];
				Col2.color[3,0,1] = tempColor[0];
				Col2.color[3,0,0] = tempColor[1];
				Col2.color[4,1,0] = Col2.color[4,0,0];
				Col2.color[4,0,0] = Col2.color[4,0,1];
				Col2.color[4,0,1] = Col2.color[4,1,1];
				Col2.color[4,1,1] = tempColor[2];
				break;
			case "Di":
				tempColor[0] = Col2.color[0,1,0];
				tempColor[1] = Col2.color[0,0,0];
				tempColor[2] = Col2.color[4,1,0];
				Col2.color[0,1,0] = Col2.color[3,0,1];
				Col2.color[0,0,0] = Col2.color[3,0,0];
				Col2.color[3,0,1] = Col2.color[1,0,0];
				Col2.color[3,0,0] = Col2.color[1,1,0];
				Col2.color[1,0,0] = Col2.color[2,0,0];
				Col2.color[1,1,0] = Col2.color[2,0,1];
				Col2.color[2,0,0] = tempColor[0];
				Col2.color[2,0,1] = tempColor[1];
				Col2.color[4,1,0] = Col2.color[4,1,1];
				Col2.color[4,1,1] = Col2.color[4,0,1];
				Col2.color[4,0,1] = Col2.color[4,0,0];
				Col2.color[4,0,0] = tempColor[2];
				break;
			// U turns face 5 (y = 1) and cycles the b = 1 stickers of faces 0, 3, 1 and 2.
			case "U":
				tempColor[0] = Col2.color[0,0,1];
				tempColor[1] = Col2.color[0,1,1];
				tempColor[2] = Col2.color[5,0,0];
				Col2.color[0,0,1] = Col2.color[3,1,0];
				Col2.color[0,1,1] = Col2.color[3,1,1];
				Col2.color[3,1,0] = Col2.color[1,1,1];
				Col2.color[3,1,1] = Col2.color[1,0,1];
				Col2.color[1,1,1] = Col2.color[2,1,1];
				Col2.color[1,0,1] = Col2.color[2,1,0];
				Col2.color[2,1,1] = tempColor[0];
				Col2.color[2,1,0] = tempColor[1];
				Col2.color[5,0,0] = Col2.color[5,1,0];
				Col2.color[5,1,0] = Col2.color[5,1,1];
				Col2.color[5,1,1] = Col2.color[5,0,1];
				Col2.color[5,0,1] = tempColor[2];
				break;
			case "Ui":
				tempColor[0] = Col2.color[0,0,1];
				tempColor[1] = Col2.color[0,1,1];
				tempColor[2] = Col2.color[5,0,0];
				Col2.color[0,0,1] = Col2.color[2,1,1];
				Col2.color[0,1,1] = Col2.color[2,1,0];
				Col2.color[2,1,1] = Col2.color[1,1,1];
				Col2.color[2,1,0] = Col2.color[1,0,1];
				Col2.color[1,1,1] = Col2.color[3,1,0];
				Col2.color[1,0,1] = Col2.color[3,1,1];
				Col2.color[3,1,0] = tempColor[0];
				Col2.color[3,1,1] = tempColor[1];
				Col2.color[5,0,0] = Col2.color[5,0,1];
				Col2.color[5,0,1] = Col2.color[5,1,1];
				Col2.color[5,1,1] = Col2.color[5,1,0];
				Col2.color[5,1,0] = tempColor[2];
				break;
		}
		// Each cubie "abc" shows only its outward faces. A cubie with c == 0 shows face 0 through
		// material 3, and one with a == 1 shows face 3 through material 4, and so on. A corner
		// cubie gets exactly three of the six assignments.
		for(int a=0; a<2; a++){
			for(int b=0; b<2; b++){
				for(int c=0; c<2; c++){
					string tempName = a.ToString()+b.ToString()+c.ToString();
					GameObject tempGameObject = GameObject.Find(tempName);
					if(c == 0){
						// A material that was white before this repaint may be carrying the logo,
						// so its plain texture is restored before its new color is set. The second
						// loop then reapplies the logo where it belongs.
						if(tempGameObject.renderer.materials[3].color == Col2.white){
							tempGameObject.renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/texture");
						}
						tempGameObject.renderer.materials[3].color = Col2.color[0,a,b];
					}
					if(c == 1){
						if(tempGameObject.renderer.materials[5].color == Col2.white){
							tempGameObject.renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/texture");
						}
						tempGameObject.renderer.materials[5].color = Col2.color[1,a,b];
					}
					if(a == 0){
						if(tempGameObject.renderer.materials[2].color == Col2.white){
							tempGameObject.renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/texture");
						}
						tempGameObject.renderer.materials[2].color = Col2.color[2,b,c];
					}
					if(a == 1){
						if(tempGameObject.renderer.materials[4].color == Col2.white){
							tempGameObject.renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/texture");
						}
						tempGameObject.renderer.materials[4].color = Col2.color[3,b,c];
					}
					if(b == 0){
						if(tempGameObject.renderer.materials[6].color == Col2.white){
							tempGameObject.renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/texture");
						}
						tempGameObject.renderer.materials[6].color = Col2.color[4,a,c];
					}
					if(b == 1){
						if(tempGameObject.renderer.materials[0].color == Col2.white){
							tempGameObject.renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/texture");
						}
						tempGameObject.renderer.materials[0].color = Col2.color[5,a,c];
					}
				}
			}
		}
		// Finds the cubie whose materials include white, blue and red, and stops after the first
		// match.
		for(int a=0; a<2; a++){
			for(int b=0; b<2; b++){
				for(int c=0; c<2; c++){
					if(zmenene == false){
						string tempName = a.ToString()+b.ToString()+c.ToString();
						GameObject tempGameObject = GameObject.Find(tempName);
						if(tempGameObject.renderer.materials[3].color == Col2.white || tempGameObject.renderer.materials[5].color == Col2.white || tempGameObject.renderer.materials[2].color == Col2.white || tempGameObject.renderer.materials[4].color == Col2.white || tempGameObject.renderer.materials[6].color == Col2.white || tempGameObject.renderer.materials[0].color == Col2.white){
							if(tempGameObject.renderer.materials[3].color == Col2.blue || tempGameObject.renderer.materials[5].color == Col2.blue || tempGameObject.renderer.materials[2].color == Col2.blue || tempGameObject.renderer.materials[4].color == Col2.blue || tempGameObject.renderer.materials[6].color == Col2.blue || tempGameObject.renderer.materials[0].color == Col2.blue){
								if(tempGameObject.renderer.materials[3].color == Col2.red || tempGameObject.renderer.materials[5].color == Col2.red || tempGameObject.renderer.materials[2].color == Col2.red || tempGameObject.renderer.materials[4].color == Col2.red || tempGameObject.renderer.materials[6].color == Col2.red || tempGameObject.renderer.materials[0].color == Col2.red){
									// The logo's rotation index depends on where the white sticker
									// sits. For example, white on face 0 at a = 1, b = 0 gives
									// angle 2, loads "Game/logo2", and records posa 0, posb 1,
									// posc 0 in Col2.
									if(tempGameObject.renderer.materials[3].color == Col2.white){
										if(a==0 && b==0){
											Col2.angle = 3;
										}
										else if(a==1 && b==0){
											Col2.angle = 2;
										}
										else if(a==1 && b==1){
											Col2.angle = 1;
										}
										else{
											Col2.angle = 0;
										}
										tempGameObject.renderer.materials[3].mainTexture = (Texture2D)Resources.Load("Game/logo" + Col2.angle);
										Col2.posa = 0; Col2.posb = a; Col2.posc = b;
									}
									if(tempGameObject.renderer.materials[5].color == Col2.white){
										if(a==0 && b==0){
											Col2.angle = 2;
										}
										else if(a==1 && b==0){
											Col2.angle = 3;
										}
										else if(a==1 && b==1){
											Col2.angle = 0;
										}
										else{
											Col2.angle = 1;
										}
										tempGameObject.renderer.materials[5].mainTexture = (Texture2D)Resources.Load("Game/logo" + Col2.angle);
										Col2.posa = 1; Col2.posb = a; Col2.posc = b;
									}
									if(tempGameObject.renderer.materials[2].color == Col2.white){
										if(b==0 && c==0){
											Col2.angle = 2;
										}
										else if(b==1 && c==0){
											Col2.angle = 1;
										}
										else if(b==1 && c==1){
											Col2.angle = 0;
										}
										else{
											Col2.angle = 3;
										}
										tempGameObject.renderer.materials[2].mainTexture = (Texture2D)Resources.Load("Game/logo" + Col2.angle);
										Col2.posa = 2; Col2.posb = b; Col2.posc = c;
									}
									if(tempGameObject.renderer.materials[4].color == Col2.white){
										if(b==0 && c==0){
											Col2.angle = 3;
										}
										else if(b==1 && c==0){
											Col2.angle = 0;
										}
										else if(b==1 && c==1){
											Col2.angle = 1;
										}
										else{
											Col2.angle = 2;
										}
										tempGameObject.renderer.materials[4].mainTexture = (Texture2D)Resources.Load("Game/logo" + Col2.angle);
										Col2.posa = 3; Col2.posb = b; Col2.posc = c;
									}
									if(tempGameObject.renderer.materials[6].color == Col2.white){
										if(a==0 && c==0){
											Col2.angle = 2;
										}
										else if(a==1 && c==0){
											Col2.angle = 3;
										}
										else if(a==1 && c==1){
											Col2.angle = 0;
										}
										else{
											Col2.angle = 1;
										}
										tempGameObject.renderer.materials[6].mainTexture = (Texture2D)Resources.Load("Game/logo" + Col2.angle);
										Col2.posa = 4; Col2.posb = a; Col2.posc = c;
									}
									if(tempGameObject.renderer.materials[0].color == Col2.white){
										if(a==0 && c==0){
											Col2.angle = 0;
										}
										else if(a==1 && c==0){
											Col2.angle = 3;
										}
										else if(a==1 && c==1){
											Col2.angle = 2;
										}
										else{
											Col2.angle = 1;
										}
										tempGameObject.renderer.materials[0].mainTexture = (Texture2D)Resources.Load("Game/logo" + Col2.angle);
										Col2.posa = 5; Col2.posb = a; Col2.posc = c;
									}
									// Marks the logo as placed, so the remaining passes skip the
									// search.
									zmenene = true;
								}
							}
						}
					}
					else{
						// This break leaves only the innermost loop. The outer loops keep running,
						// but every later pass reaches this branch and breaks at once without any
						// lookups.
						break;
					}
				}
			}
		}
	}
}
