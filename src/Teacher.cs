/*
 * Builds each screen of a step-by-step cube lesson from the fields stage and frame. For the chosen
 * pair, SetFrame calls HideAll, then shows and fills only the text and picture objects that screen
 * uses, and sets the touch, arrow and side-button flags. It writes sticker colors into the shared
 * ColTeacher.color array before calling SetColor, moves the "flicker" tag to a new set of named
 * pieces using Stop and StartUp messages, and plays a sound. Most branches also set timer and
 * tframe, which this method only writes. Nalepka runs last, whichever branch was taken.
 */
using UnityEngine;

public partial class Teacher : MonoBehaviour {
	/// <summary>
	/// firsttime tells a first entry into a screen apart from a redraw of the same screen. It
	/// decides whether the back object gets the Stage0 message and whether the opening frames of
	/// stages 1 to 6 play their intro clip. For stages 1 to 6, a frame number with no matching
	/// branch still runs HideAll, so the screen ends up empty rather than left as it was. A stage
	/// outside 0 to 6 gets only the log line and Nalepka.
	/// </summary>
	void SetFrame(bool firsttime){
		// MonoBehaviour.print writes to the Unity console. Only the stage number is logged, not
		// the frame, so a log line cannot tell frames of the same stage apart.
		print ("Load stage"+stage);
		// Stage 0 has its own if, and stages 1 to 6 form one else-if chain below it. Because stage
		// holds a single value, at most one stage branch runs on any call.
		if(stage==0){
			HideAll();
			back.SetActive(true);
			chosestage.SetActive(true);
			// Only a redraw sends Stage0 to the back object. DontRequireReceiver makes the call do
			// nothing, instead of logging an error, when no script on back has a method by that
			// name.
			if(!firsttime){				back.SendMessage("Stage0",SendMessageOptions.DontRequireReceiver);			}
		}
		// Stage 1 has frames 0 to 9. Frame 0 introduces edge pieces, frames 1 and 2 cover corner
		// and center pieces, frames 3 to 8 cover one face letter each, and frame 9 asks the
		// learner to perform a move.
		if(stage==1){
			HideAll();
			// Frame 0 is the first screen of the stage, so the left button is switched off and
			// drawn dim while the right button stays usable.
			if(frame==0){
				// In this method only stage 1 frame 9 sets touchOn to true, and no branch ever
				// sets rotateOn to true. Every other screen here disables both kinds of cube
				// input.
				touchOn=rotateOn=false;
				arrows=rrrActive=true;
				lllActive=false;
				title.SetActive(true);title.guiText.text="STAGE1: DEFINITIONS OF RUBIK'S CUBE PIECES";
				title1.SetActive(false);
				text1nadpis.SetActive(true);text1nadpis.guiText.text="EDGE PIECES";
				text1.SetActive(true);text1.guiText.text="PIECES WITH TWO (2) COLORS. THERE ARE TWELVE (12) EDGE \nPIECES LOCATED IN THE MIDDLE ROWS.";
				text2nadpis.SetActive(false);text2.SetActive(false);text3.SetActive(false);
				ob0.SetActive(false);ob1.SetActive(false);ob2.SetActive(false);
				// In every frame of this method, a button whose Active flag is false gets the dim
				// 0.25 gray and one whose flag is true gets 0.5 gray. Here lllActive is false, so
				// lll is 0.25, and rrrActive is true, so rrr is 0.5. Keep the flag and the shade
				// in step when editing a frame.
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);

				// No loadColors call comes first, so only the listed entries change and every
				// other entry of ColTeacher.color keeps whatever it held before. Frame 8 writes
				// exactly this same list. Coming back from frame 9, which grays 21 entries,
				// therefore puts these entries back.
				ColTeacher.color[2,0,1]=ColTeacher.color[2,0,2]=ColTeacher.color[2,1,0]=ColTeacher.color[0,1,0]=ColTeacher.color[5,0,0]=ColTeacher.green;
				ColTeacher.color[2,0,0]=ColTeacher.color[0,1,2]=ColTeacher.color[5,1,1]=ColTeacher.white;
				ColTeacher.color[2,1,1]=ColTeacher.color[2,1,2]=ColTeacher.color[0,2,2]=ColTeacher.color[5,2,1]=ColTeacher.blue;
				ColTeacher.color[2,2,2]=ColTeacher.color[0,2,0]=ColTeacher.color[0,0,1]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,2]=ColTeacher.color[5,0,1]=ColTeacher.yellow;
				ColTeacher.color[2,2,0]=ColTeacher.color[0,1,1]=ColTeacher.color[5,0,2]=ColTeacher.orange;
				ColTeacher.color[2,2,1]=ColTeacher.color[0,0,0]=ColTeacher.color[5,1,0]=ColTeacher.color[5,2,0]=ColTeacher.color[5,1,2]=ColTeacher.color[5,2,2]=ColTeacher.red;
				// SetColor is called only after all the array writes, so it sees the finished set
				// of entries for this screen. Frames 1 to 7 never write colors, so they keep the
				// stickers set here.
				SetColor();
				// Every piece still tagged "flicker" from the previous screen is untagged and sent
				// Stop. This must happen before the new pieces are tagged. Otherwise the second
				// FindGameObjectsWithTag would also return the old pieces, and they would get
				// StartUp again and keep flickering.
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// GameObject.Find matches an exact name among active objects and returns null when
				// none matches, so reading .tag on the result would throw. Pieces named "021" and
				// "120" must exist and be active in the scene. The chained assignment gives both
				// the same tag.
				GameObject.Find("021").tag=GameObject.Find("120").tag="flicker";
				// Because the loop above untagged everything, this query returns only the pieces
				// just tagged, and only they receive StartUp.
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}

				// On a first entry, frame 0 plays stage01_a and sets timer to 4. On a redraw it
				// plays stage01_b and leaves timer at whatever value it already had.
				if(firsttime){
					sound.Play(sound.stage01_a);
					timer=4;
				}else	sound.Play(sound.stage01_b);
				
				// tframe is reset to 0 on both paths. Frames 1, 2 and 4 to 8 never write tframe,
				// so they keep the value set here or in frame 3.
				tframe=0;

			}else if(frame==1){
				touchOn=rotateOn=false;
				lllActive=rrrActive=arrows=true;
				title.SetActive(true);title.guiText.text="STAGE1: DEFINITIONS OF RUBIK'S CUBE PIECES";
				title1.SetActive(false);
				text1nadpis.SetActive(true);text1nadpis.guiText.text="CORNER PIECES";
				text1.SetActive(true);text1.guiText.text="PIECES WITH THREE (3) COLORS. THERE ARE EIGHT (8) \nCORNER PIECES LOCATED ON THE CORNERS.";
				text2nadpis.SetActive(false);text2.SetActive(false);text3.SetActive(false);
				ob0.SetActive(false);ob1.SetActive(false);ob2.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Only one piece flickers here, the one named "020". In frames 0 and 2 the pieces
				// pointed out are two edges and three centers.
				GameObject.Find("020").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.stage01_c);
				// timer drops to 0 with no sound-dependent choice. tframe is not written here, so
				// it keeps the value from frame 0 or frame 3.
				timer=0;
			}else if(frame==2){
				touchOn=rotateOn=false;
				lllActive=rrrActive=arrows=true;
				title.SetActive(true);title.guiText.text="STAGE1: DEFINITIONS OF RUBIK'S CUBE PIECES";
				title1.SetActive(false);
				text1nadpis.SetActive(true);text1nadpis.guiText.text="CENTER PIECES";
				text1.SetActive(true);text1.guiText.text="PIECES WITH ONE (1) COLOR. THERE ARE SIX (6) CENTER \nPIECES LOCATED IN CENTER OF EACH SIDE. CENTER PIECES \nDO NOT MOVE AND REPRESENT THE COLOR OF THEIR SIDE.";
				text2nadpis.SetActive(false);text2.SetActive(false);text3.SetActive(false);
				ob0.SetActive(false);ob1.SetActive(false);ob2.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Three pieces flicker at once, the ones named "110", "121" and "011".
				GameObject.Find("110").tag=GameObject.Find("121").tag=GameObject.Find("011").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.stage01_d);
				timer=0;
			}else if(frame==3){
				touchOn=rotateOn=false;
				lllActive=rrrActive=arrows=true;
				title.SetActive(false);
				title1.SetActive(true);title1.guiText.text="STAGE1: EACH SIDE OF THE CUBE IS REPRESENTING BY A LETTER";
				text1nadpis.SetActive(false);text1.SetActive(false);
				text2nadpis.SetActive(true);text2nadpis.guiText.text="R = Right Face - Right side of the cube";
				text2.SetActive(true);text2.guiText.text="A letter with an \"i\" after it means an inverted or counter-clockwise \nmove when looking at that face directly.";
				text3.SetActive(false);
				// Resources.Load looks the path up relative to a Resources folder in the project.
				// The "as Texture2D" cast gives null if the asset is missing or is not a texture,
				// which would leave ob0 with no picture.
				ob0.SetActive(true);ob0.guiTexture.texture=Resources.Load("Teacher/Interactive/R")as Texture2D;
				ob1.SetActive(true);ob1.guiTexture.texture=Resources.Load("Teacher/Interactive/Ri")as Texture2D;
				ob2.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// The nine names chosen here are all the three-digit names whose third digit is 0.
				// The later frames follow the same rule with a different digit: frame 4 uses third
				// digit 2, frame 5 second digit 2, frame 6 second digit 0, frame 7 first digit 0,
				// and frame 8 first digit 2.
				GameObject.Find("000").tag=GameObject.Find("220").tag=GameObject.Find("120").tag=GameObject.Find("020").tag=
					GameObject.Find("210").tag=GameObject.Find("110").tag=GameObject.Find("010").tag=GameObject.Find("200").tag=
						GameObject.Find("100").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.stage01_e);
				// Frame 3 is the only face-letter frame that sets tframe, to 1, and the only one
				// with a nonzero timer, 4. Frames 4 to 8 set timer to 0 and leave tframe alone.
				timer=4;
				tframe=1;

			}else if(frame==4){
				touchOn=rotateOn=false;
				lllActive=rrrActive=arrows=true;
				title.SetActive(false);
				title1.SetActive(true);title1.guiText.text="STAGE1: EACH SIDE OF THE CUBE IS REPRESENTING BY A LETTER";
				text1nadpis.SetActive(false);text1.SetActive(false);
				text2nadpis.SetActive(true);text2nadpis.guiText.text="L = Left Face - Left side of the cube";
				text2.SetActive(true);text2.guiText.text="A letter with an \"i\" after it means an inverted or counter-clockwise \nmove when looking at that face directly.";
				text3.SetActive(false);
				// Same layout as frame 3. Only the texture names change, from R and Ri to L and
				// Li.
				ob0.SetActive(true);ob0.guiTexture.texture=Resources.Load("Teacher/Interactive/L")as Texture2D;
				ob1.SetActive(true);ob1.guiTexture.texture=Resources.Load("Teacher/Interactive/Li")as Texture2D;
				ob2.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Nine names, each with third digit 2.
				GameObject.Find("002").tag=GameObject.Find("222").tag=GameObject.Find("122").tag=GameObject.Find("022").tag=
					GameObject.Find("212").tag=GameObject.Find("112").tag=GameObject.Find("012").tag=GameObject.Find("202").tag=
						GameObject.Find("102").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				// Each face-letter frame plays its own clip. Unlike frame 0, none of them checks
				// firsttime, so a redraw plays the clip again.
				sound.Play(sound.stage01_left);
				timer=0;
			}else if(frame==5){
				touchOn=rotateOn=false;
				lllActive=rrrActive=arrows=true;
				title.SetActive(false);
				title1.SetActive(true);title1.guiText.text="STAGE1: EACH SIDE OF THE CUBE IS REPRESENTING BY A LETTER";
				text1nadpis.SetActive(false);text1.SetActive(false);
				text2nadpis.SetActive(true);text2nadpis.guiText.text="U = Up Face - Top side of the cube";
				text2.SetActive(true);text2.guiText.text="A letter with an \"i\" after it means an inverted or counter-clockwise \nmove when looking at that face directly.";
				text3.SetActive(false);
				// The U and Ui pictures follow the same naming rule as the other letters: the bare
				// letter and the letter followed by "i".
				ob0.SetActive(true);ob0.guiTexture.texture=Resources.Load("Teacher/Interactive/U")as Texture2D;
				ob1.SetActive(true);ob1.guiTexture.texture=Resources.Load("Teacher/Interactive/Ui")as Texture2D;
				ob2.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Nine names, each with second digit 2. The same set flickers again in stage 5
				// frame 5.
				GameObject.Find("020").tag=GameObject.Find("222").tag=GameObject.Find("122").tag=GameObject.Find("022").tag=
					GameObject.Find("221").tag=GameObject.Find("121").tag=GameObject.Find("021").tag=GameObject.Find("220").tag=
						GameObject.Find("120").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.stage01_up);
				timer=0;
			}else if(frame==6){
				touchOn=rotateOn=false;
				lllActive=rrrActive=arrows=true;
				title.SetActive(false);
				title1.SetActive(true);title1.guiText.text="STAGE1: EACH SIDE OF THE CUBE IS REPRESENTING BY A LETTER";
				text1nadpis.SetActive(false);text1.SetActive(false);
				text2nadpis.SetActive(true);text2nadpis.guiText.text="D = Down Face - Bottom side of the cube";
				text2.SetActive(true);text2.guiText.text="A letter with an \"i\" after it means an inverted or counter-clockwise \nmove when looking at that face directly.";
				text3.SetActive(false);
				// The D and Di pictures replace the previous pair in ob0 and ob1.
				ob0.SetActive(true);ob0.guiTexture.texture=Resources.Load("Teacher/Interactive/D")as Texture2D;
				ob1.SetActive(true);ob1.guiTexture.texture=Resources.Load("Teacher/Interactive/Di")as Texture2D;
				ob2.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Nine names, each with second digit 0.
				GameObject.Find("000").tag=GameObject.Find("202").tag=GameObject.Find("102").tag=GameObject.Find("002").tag=
					GameObject.Find("201").tag=GameObject.Find("101").tag=GameObject.Find("001").tag=GameObject.Find("200").tag=
						GameObject.Find("100").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.stage01_down);
				timer=0;
			}else if(frame==7){
				touchOn=rotateOn=false;
				lllActive=rrrActive=arrows=true;
				title.SetActive(false);
				title1.SetActive(true);title1.guiText.text="STAGE1: EACH SIDE OF THE CUBE IS REPRESENTING BY A LETTER";
				text1nadpis.SetActive(false);text1.SetActive(false);
				text2nadpis.SetActive(true);text2nadpis.guiText.text="F = Front Face - Front side of the cube";
				text2.SetActive(true);text2.guiText.text="A letter with an \"i\" after it means an inverted or counter-clockwise \nmove when looking at that face directly.";
				text3.SetActive(false);
				// The F and Fi pictures.
				ob0.SetActive(true);ob0.guiTexture.texture=Resources.Load("Teacher/Interactive/F")as Texture2D;
				ob1.SetActive(true);ob1.guiTexture.texture=Resources.Load("Teacher/Interactive/Fi")as Texture2D;
				ob2.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Nine names, each with first digit 0.
				GameObject.Find("002").tag=GameObject.Find("020").tag=GameObject.Find("021").tag=GameObject.Find("022").tag=
					GameObject.Find("010").tag=GameObject.Find("011").tag=GameObject.Find("012").tag=GameObject.Find("000").tag=
						GameObject.Find("001").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.stage01_front);
				timer=0;
			}else if(frame==8){
				touchOn=rotateOn=false;
				lllActive=rrrActive=arrows=true;
				title.SetActive(false);
				title1.SetActive(true);title1.guiText.text="STAGE1: EACH SIDE OF THE CUBE IS REPRESENTING BY A LETTER";
				text1nadpis.SetActive(false);text1.SetActive(false);
				text2nadpis.SetActive(true);text2nadpis.guiText.text="B = Back Face - Back side of the cube";
				text2.SetActive(true);text2.guiText.text="A letter with an \"i\" after it means an inverted or counter-clockwise \nmove when looking at that face directly.";
				text3.SetActive(false);
				// The B and Bi pictures.
				ob0.SetActive(true);ob0.guiTexture.texture=Resources.Load("Teacher/Interactive/B")as Texture2D;
				ob1.SetActive(true);ob1.guiTexture.texture=Resources.Load("Teacher/Interactive/Bi")as Texture2D;
				ob2.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);

				// This is the same explicit color list that frame 0 writes. It is repeated here
				// because frame 9, the next screen, calls loadColors and grays entries, so
				// stepping back from frame 9 needs these entries rewritten.
				ColTeacher.color[2,0,1]=ColTeacher.color[2,0,2]=ColTeacher.color[2,1,0]=ColTeacher.color[0,1,0]=ColTeacher.color[5,0,0]=ColTeacher.green;
				ColTeacher.color[2,0,0]=ColTeacher.color[0,1,2]=ColTeacher.color[5,1,1]=ColTeacher.white;
				ColTeacher.color[2,1,1]=ColTeacher.color[2,1,2]=ColTeacher.color[0,2,2]=ColTeacher.color[5,2,1]=ColTeacher.blue;
				ColTeacher.color[2,2,2]=ColTeacher.color[0,2,0]=ColTeacher.color[0,0,1]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,2]=ColTeacher.color[5,0,1]=ColTeacher.yellow;
				ColTeacher.color[2,2,0]=ColTeacher.color[0,1,1]=ColTeacher.color[5,0,2]=ColTeacher.orange;
				ColTeacher.color[2,2,1]=ColTeacher.color[0,0,0]=ColTeacher.color[5,1,0]=ColTeacher.color[5,2,0]=ColTeacher.color[5,1,2]=ColTeacher.color[5,2,2]=ColTeacher.red;
				
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Nine names, each with first digit 2.
				GameObject.Find("200").tag=GameObject.Find("222").tag=GameObject.Find("221").tag=GameObject.Find("220").tag=
					GameObject.Find("212").tag=GameObject.Find("211").tag=GameObject.Find("210").tag=GameObject.Find("202").tag=
						GameObject.Find("201").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.stage01_back);
				timer=0;
			}else if(frame==9){
				// Frame 9 is the last screen of stage 1 and the only screen in this method that
				// sets touchOn to true. The right button is switched off and dimmed, so only the
				// left button is active.
				touchOn=true;
				rotateOn=false;
				arrows=lllActive=true;
				rrrActive=false;
				title.SetActive(true);title.guiText.text="STAGE1: Now do the sequence below:";
				title1.SetActive(false);
				text1nadpis.SetActive(false);text1.SetActive(false);
				text2nadpis.SetActive(false);text2.SetActive(false);
				text3.SetActive(true);
				// ob2 shows the same R picture that frame 3 showed in ob0. ob0 and ob1 are hidden
				// here.
				ob0.SetActive(false);ob1.SetActive(false);ob2.SetActive(true);ob2.guiTexture.texture=Resources.Load("Teacher/Interactive/R")as Texture2D;
				// The result of Tah("R") is stored in move. The string matches the texture name
				// loaded on the line above, so if one changes, the other must change too or the
				// picture will not match the move being checked.
				move=Tah("R");
				lll.SetActive(true);lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				
				// loadColors runs before the overwrite, so exactly 21 entries turn gray: all nine
				// entries with first index 0, plus, for first index 2, 3, 4 and 5, the three
				// entries whose last index is 0. No entry with first index 1 is written.
				ColTeacher.loadColors();
				ColTeacher.color[0,0,0]=ColTeacher.color[0,0,1]=ColTeacher.color[0,0,2]=ColTeacher.color[0,1,0]=ColTeacher.color[0,1,1]=ColTeacher.color[0,1,2]=ColTeacher.color[0,2,0]=ColTeacher.color[0,2,1]=ColTeacher.color[0,2,2]=ColTeacher.color[2,0,0]=ColTeacher.color[2,1,0]=ColTeacher.color[2,2,0]=ColTeacher.color[3,0,0]=ColTeacher.color[3,1,0]=ColTeacher.color[3,2,0]=ColTeacher.color[4,0,0]=ColTeacher.color[4,1,0]=ColTeacher.color[4,2,0]=ColTeacher.color[5,0,0]=ColTeacher.color[5,1,0]=ColTeacher.color[5,2,0]=ColTeacher.gray;
				SetColor();
				// Only the Stop loop runs here. Nothing is tagged afterward and no StartUp is
				// sent, so no piece flickers on this screen.
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}

				sound.Play(sound.do_sequence);
				// tframe 2 and timer 3 are values that no other frame in this method uses.
				tframe=2;
				timer=3;
				
			}

		}else if(stage==2){
			HideAll();
			if(frame==0){
				touchOn=rotateOn=false;
				arrows=rrrActive=true;
				lllActive=false;
				title.SetActive(true);title.guiText.text="STAGE2: SOLVE THE WHITE CROSS";
				text4.SetActive(true);text4.guiText.text="Notice the EDGE PIECE COLORS above match the top white \ncenter piece and the side red and blue center pieces. This is how \nwe know the edge pieces are in the correct positions.";
				text5.SetActive(false);
				// Stage 2 and later stages also hide ob3 and ob4. Stage 1 never shows or hides
				// these objects.
				ob0.SetActive(false);ob1.SetActive(false);ob3.SetActive(false);ob4.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				
				ColTeacher.loadColors();
				// The entries with first index 5 in the middle row and middle column turn white.
				// Two entries with first index 2 turn red and two with first index 0 turn blue,
				// drawn on top of the base colors from loadColors.
				ColTeacher.color[5,1,0]=ColTeacher.color[5,1,1]=ColTeacher.color[5,1,2]=ColTeacher.color[5,0,1]=ColTeacher.color[5,2,1]=ColTeacher.white;
				ColTeacher.color[2,1,1]=ColTeacher.color[2,2,1]=ColTeacher.red;
				ColTeacher.color[0,1,1]=ColTeacher.color[0,1,2]=ColTeacher.blue;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Seven names flicker. Together they cover the pieces whose colors the text4
				// message refers to.
				GameObject.Find("021").tag=GameObject.Find("110").tag=GameObject.Find("011").tag=GameObject.Find("122").tag=GameObject.Find("120").tag=GameObject.Find("221").tag=GameObject.Find("121").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				// The intro clip plays only on a first entry, so a redraw is silent. timer is set
				// to 0 on both paths and tframe is not written.
				if(firsttime) sound.Play(sound.stage02_a);
				timer=0;
			}else if(frame==1){
				// On "Starting position" screens both side buttons are off and dimmed while arrows
				// stays on. In this method each such screen sets timer to 6 and a tframe value,
				// and the first of these screens in each stage uses tframe 0.
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title.SetActive(false);
				text4.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";
				ob0.SetActive(false);ob1.SetActive(false);ob3.SetActive(false);ob4.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				ColTeacher.loadColors();
				// Frames 1 and 2 differ only in a few entries. Frame 1 makes [2,0,1] red and
				// flickers "001". Frame 2 makes [2,2,1] red, adds [5,0,1] white, and flickers
				// "120".
				ColTeacher.color[0,1,2]=ColTeacher.color[5,1,1]=ColTeacher.white;
				ColTeacher.color[2,1,1]=ColTeacher.color[2,0,1]=ColTeacher.red;
				ColTeacher.color[0,1,1]=ColTeacher.color[5,1,0]=ColTeacher.blue;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("001").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				// tframe 0 with timer 6. Frame 2 uses the same timer but tframe 3.
				tframe=0;
				timer=6;
			}else if(frame==2){
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title.SetActive(false);
				text4.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";
				ob0.SetActive(false);ob1.SetActive(false);ob3.SetActive(false);ob4.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				ColTeacher.loadColors();
				
				// loadColors has just reset the array, so the red entry [2,0,1] from frame 1 does
				// not carry over into this screen.
				ColTeacher.color[5,0,1]=ColTeacher.color[5,1,1]=ColTeacher.color[0,1,2]=ColTeacher.white;
				ColTeacher.color[2,1,1]=ColTeacher.color[2,2,1]=ColTeacher.red;
				ColTeacher.color[0,1,1]=ColTeacher.color[5,1,0]=ColTeacher.blue;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("120").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				tframe=3;
				timer=6;
			}
		}else if(stage==3){
			HideAll();
			if(frame==0){
				touchOn=rotateOn=false;
				arrows=rrrActive=true;
				lllActive=false;
				title.SetActive(true);title.guiText.text="STAGE3: SOLVE THE WHITE CORNERS";
				text4.SetActive(true);text4.guiText.text="If the corner piece is already on the bottom(D) \nface, then rotate the bottom(D) face until \nthe corner is directly below its intended location. \nOnce in that position, your cube may look like \nany one of the 3 picture on the right.";
				text5.SetActive(false);
				ob0.SetActive(false);ob1.SetActive(false);ob3.SetActive(false);ob4.SetActive(false);
				// kocky is shown only in stage 3 frame 0. Frames 1 and 2 hide it explicitly. Every
				// other stage relies on HideAll for it.
				kocky.SetActive(true);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				
				ColTeacher.loadColors();
				// All nine entries with first index 5 turn white. Four entries with first index 2
				// turn red and four with first index 0 turn blue.
				ColTeacher.color[5,0,0]=ColTeacher.color[5,2,0]=ColTeacher.color[5,0,2]=ColTeacher.color[5,2,2]=ColTeacher.color[5,1,0]=ColTeacher.color[5,0,1]=ColTeacher.color[5,1,2]=ColTeacher.color[5,2,1]=ColTeacher.color[5,1,1]=ColTeacher.white;

				ColTeacher.color[2,2,2]=ColTeacher.color[2,2,1]=ColTeacher.color[2,2,0]=ColTeacher.color[2,1,1]=ColTeacher.red;
				ColTeacher.color[0,0,2]=ColTeacher.color[0,1,2]=ColTeacher.color[0,2,2]=ColTeacher.color[0,1,1]=ColTeacher.blue;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Eleven names flicker here, more than on any other intro screen except stage 6
				// frame 2.
				GameObject.Find("020").tag=GameObject.Find("110").tag=GameObject.Find("011").tag=GameObject.Find("222").tag=GameObject.Find("221").tag=GameObject.Find("220").tag=GameObject.Find("122").tag=GameObject.Find("121").tag=GameObject.Find("120").tag=GameObject.Find("022").tag=GameObject.Find("021").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				if(firsttime) sound.Play(sound.stage03_a);
				timer=0;
			}else if(frame==1){
				// st3temp is reset to 0 here and nowhere else in this method, so entering stage 3
				// frame 1 always starts it from 0.
				st3temp=0;
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title.SetActive(false);
				text4.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";
				ob0.SetActive(false);ob1.SetActive(false);ob3.SetActive(false);ob4.SetActive(false);
				kocky.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				ColTeacher.loadColors();
				// Frame 1 makes [2,0,0] white and [0,0,0] blue and flickers "000". Frame 2 instead
				// makes [0,0,2] white, [5,0,0] red and [2,2,0] blue, and flickers "020".
				ColTeacher.color[5,0,1]=ColTeacher.color[5,1,1]=ColTeacher.color[5,2,1]=ColTeacher.color[5,1,0]=ColTeacher.color[5,1,2]=ColTeacher.color[2,0,0]=ColTeacher.white;
				ColTeacher.color[2,1,1]=ColTeacher.color[2,2,1]=ColTeacher.red;
				ColTeacher.color[0,1,2]=ColTeacher.color[0,1,1]=ColTeacher.color[0,0,0]=ColTeacher.blue;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("000").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				tframe=0;
				timer=6;
			}else if(frame==2){
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title.SetActive(false);
				text4.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";
				ob0.SetActive(false);ob1.SetActive(false);ob3.SetActive(false);ob4.SetActive(false);
				kocky.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				ColTeacher.loadColors();
				
				ColTeacher.color[5,0,1]=ColTeacher.color[5,1,1]=ColTeacher.color[5,2,1]=ColTeacher.color[5,1,0]=ColTeacher.color[5,1,2]=ColTeacher.color[0,0,2]=ColTeacher.white;
				ColTeacher.color[2,1,1]=ColTeacher.color[2,2,1]=ColTeacher.color[5,0,0]=ColTeacher.red;
				ColTeacher.color[0,1,2]=ColTeacher.color[0,1,1]=ColTeacher.color[2,2,0]=ColTeacher.blue;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("020").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				// tframe 5 with timer 6. Frame 1 of this stage uses tframe 0.
				tframe=5;
				timer=6;
			}
		}else if(stage==4){
			HideAll();
			if(frame==0){
				touchOn=rotateOn=false;
				arrows=rrrActive=true;
				lllActive=false;
				title.SetActive(true);title.guiText.text="STAGE4: SOLVE THE MIDDLE LAYER";
				text4.SetActive(true);text4.guiText.text="With the COMPLETED WHITE LAYER on the BOTTOM, now you \nhave to solve the middle layer, which means positioning \nthe 'edge pieces' in the correct place.";
				text5.SetActive(false);
				// text7 and obm0 to obm7 are hidden here and on both starting-position frames.
				text7.SetActive(false);obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				
				ColTeacher.loadColors();
				// Six entries with first index 0 turn red and six with first index 2 turn blue. In
				// both cases these are the entries whose last index is 0 or 1.
				ColTeacher.color[0,0,1]=ColTeacher.color[0,1,1]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,0]=ColTeacher.color[0,1,0]=ColTeacher.color[0,2,0]=ColTeacher.red;
				ColTeacher.color[2,1,2]=ColTeacher.color[2,1,1]=ColTeacher.color[2,1,0]=ColTeacher.color[2,0,2]=ColTeacher.color[2,0,1]=ColTeacher.color[2,0,0]=ColTeacher.blue;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Ten names flicker. All of them begin with 0 or end with 0.
				GameObject.Find("012").tag=GameObject.Find("200").tag=GameObject.Find("100").tag=GameObject.Find("210").tag=GameObject.Find("110").tag=GameObject.Find("000").tag=GameObject.Find("001").tag=GameObject.Find("002").tag=GameObject.Find("010").tag=GameObject.Find("011").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				if(firsttime) sound.Play(sound.stage04_a);
				timer=0;
			}else if(frame==1){
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title.SetActive(false);
				text4.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";
				text7.SetActive(false);obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				// Frames 1 and 2 set exactly the same colors, the same flickering name "021" and
				// the same sound. Only tframe differs, 0 here and 9 in frame 2.
				ColTeacher.loadColors();
				ColTeacher.color[5,0,1]=ColTeacher.red;
				ColTeacher.color[2,2,1]=ColTeacher.color[2,1,1]=ColTeacher.color[2,0,2]=ColTeacher.color[2,0,1]=ColTeacher.color[2,0,0]=ColTeacher.blue;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("021").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				tframe=0;
				timer=6;
			}else if(frame==2){
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title.SetActive(false);
				text4.SetActive(false);
				text7.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				ColTeacher.loadColors();
				ColTeacher.color[5,0,1]=ColTeacher.red;
				ColTeacher.color[2,2,1]=ColTeacher.color[2,1,1]=ColTeacher.color[2,0,2]=ColTeacher.color[2,0,1]=ColTeacher.color[2,0,0]=ColTeacher.blue;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("021").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				// tframe 9 is the only thing that separates this screen from frame 1.
				tframe=9;
				timer=6;
			}
		}else if(stage==5){
			HideAll();
			if(frame==0){
				touchOn=rotateOn=false;
				arrows=rrrActive=true;
				lllActive=false;
				title1.SetActive(true);title1.guiText.text="STAGE5: SOLVE THE TOP LAYER... GET THE YELLOW CROSS";
				text4.SetActive(true);text4.guiText.text="1.st Step: Make a yellow cross";
				text5.SetActive(false);
				// Stage 5 uses text1 and text6 in addition to the text4 and text5 pair used by
				// stages 2 to 4.
				text1.SetActive(true);text1.guiText.text="1) Match the yellow pattern on the top (U) face of your cube\n to one of the yellow patterns shown on the cubes below.\n2) Then follow the correct sequence.";
				text6.SetActive(true);text6.guiText.text="Tip: Yellow edge pieces on the top(U) face do NOT need\n to match on the side pieces... yet!";
				obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				
				ColTeacher.loadColors();
				// The five entries with first index 5 that lie in the middle row and middle column
				// turn yellow. The side entries written in blue and red are the same twelve that
				// stage 4 frame 0 uses.
				ColTeacher.color[5,0,1]=ColTeacher.color[5,1,1]=ColTeacher.color[5,2,1]=ColTeacher.color[5,1,0]=ColTeacher.color[5,1,2]=ColTeacher.yellow;
				ColTeacher.color[2,1,2]=ColTeacher.color[2,1,1]=ColTeacher.color[2,1,0]=ColTeacher.color[2,0,2]=ColTeacher.color[2,0,1]=ColTeacher.color[2,0,0]=ColTeacher.blue;
				ColTeacher.color[0,0,1]=ColTeacher.color[0,1,1]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,0]=ColTeacher.color[0,1,0]=ColTeacher.color[0,2,0]=ColTeacher.red;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("021").tag=GameObject.Find("122").tag=GameObject.Find("120").tag=GameObject.Find("221").tag=GameObject.Find("121").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				// Unlike the other stage openers, a redraw here still plays a clip, stage05_1a
				// instead of stage05_a.
				if(firsttime) sound.Play(sound.stage05_a);
				else		  sound.Play(sound.stage05_1a);
				timer=0;
				
			}else if(frame==1){
				// Frame 1 repeats frame 0's colors and flicker set. It differs in its text, in
				// having the left button active, and in playing no sound.
				touchOn=rotateOn=false;
				lllActive=rrrActive=arrows=true;
				title1.SetActive(true);title1.guiText.text="STAGE5: SOLVE THE TOP LAYER... GET THE YELLOW CROSS";
				text4.SetActive(true);text4.guiText.text="State 1.";
				text5.SetActive(false);
				text1.SetActive(true);text1.guiText.text="If yellow cross is done proceed to the 2.nd Step.";
				text6.SetActive(false);
				obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				
				ColTeacher.loadColors();
				ColTeacher.color[5,0,1]=ColTeacher.color[5,1,1]=ColTeacher.color[5,2,1]=ColTeacher.color[5,1,0]=ColTeacher.color[5,1,2]=ColTeacher.yellow;
				ColTeacher.color[2,1,2]=ColTeacher.color[2,1,1]=ColTeacher.color[2,1,0]=ColTeacher.color[2,0,2]=ColTeacher.color[2,0,1]=ColTeacher.color[2,0,0]=ColTeacher.blue;
				ColTeacher.color[0,0,1]=ColTeacher.color[0,1,1]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,0]=ColTeacher.color[0,1,0]=ColTeacher.color[0,2,0]=ColTeacher.red;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("021").tag=GameObject.Find("122").tag=GameObject.Find("120").tag=GameObject.Find("221").tag=GameObject.Find("121").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				// No sound is played and tframe is not written, so tframe keeps its earlier value.
				timer=0;
			}else if(frame==2){
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title1.SetActive(false);
				text4.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";
				text1.SetActive(false);
				text6.SetActive(false);
				obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				ColTeacher.loadColors();
				// Only the entry [5,1,1] turns yellow. Frame 3 adds [5,1,2] and [5,2,1], and frame
				// 4 uses the row [5,1,0], [5,1,1], [5,1,2]. The flickering names change to match.
				ColTeacher.color[5,1,1]=ColTeacher.yellow;
				
				ColTeacher.color[2,1,2]=ColTeacher.color[2,1,1]=ColTeacher.color[2,1,0]=ColTeacher.color[2,0,2]=ColTeacher.color[2,0,1]=ColTeacher.color[2,0,0]=ColTeacher.blue;
				ColTeacher.color[0,0,1]=ColTeacher.color[0,1,1]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,0]=ColTeacher.color[0,1,0]=ColTeacher.color[0,2,0]=ColTeacher.red;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("121").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				// The starting positions of stage 5 use tframe 0, 7, 14 and 21, in frames 2, 3, 4
				// and 6.
				tframe=0;
				timer=6;
			}else if(frame==3){
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title1.SetActive(false);
				text4.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";
				text1.SetActive(false);
				text6.SetActive(false);
				obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				ColTeacher.loadColors();
				ColTeacher.color[5,1,1]=ColTeacher.color[5,1,2]=ColTeacher.color[5,2,1]=ColTeacher.yellow;
				ColTeacher.color[2,1,2]=ColTeacher.color[2,1,1]=ColTeacher.color[2,1,0]=ColTeacher.color[2,0,2]=ColTeacher.color[2,0,1]=ColTeacher.color[2,0,0]=ColTeacher.blue;
				ColTeacher.color[0,0,1]=ColTeacher.color[0,1,1]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,0]=ColTeacher.color[0,1,0]=ColTeacher.color[0,2,0]=ColTeacher.red;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("121").tag=GameObject.Find("221").tag=GameObject.Find("122").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				// tframe 7 with timer 6.
				tframe=7;
				timer=6;
			}else if(frame==4){
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title1.SetActive(false);
				text4.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";
				text1.SetActive(false);
				text6.SetActive(false);
				obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				ColTeacher.loadColors();
				ColTeacher.color[5,1,2]=ColTeacher.color[5,1,1]=ColTeacher.color[5,1,0]=ColTeacher.yellow;
				
				ColTeacher.color[2,1,2]=ColTeacher.color[2,1,1]=ColTeacher.color[2,1,0]=ColTeacher.color[2,0,2]=ColTeacher.color[2,0,1]=ColTeacher.color[2,0,0]=ColTeacher.blue;
				ColTeacher.color[0,0,1]=ColTeacher.color[0,1,1]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,0]=ColTeacher.color[0,1,0]=ColTeacher.color[0,2,0]=ColTeacher.red;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("121").tag=GameObject.Find("120").tag=GameObject.Find("122").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				// tframe 14 with timer 6. Stage 6 frame 3 also sets tframe to 14.
				tframe=14;
				timer=6;
			}else if(frame==5){
				// Frame 5 starts the second step of stage 5. Both side buttons are active, and
				// text7 is hidden along with text6.
				touchOn=rotateOn=false;
				lllActive=rrrActive=arrows=true;
				title1.SetActive(true);title1.guiText.text="STAGE5: SOLVE THE TOP LAYER... GET ALL THE YELLOW ON TOP";
				text4.SetActive(true);text4.guiText.text="2.nd Step: Make all the corners yellow";
				text5.SetActive(false);
				text1.SetActive(true);text1.guiText.text="NOW, look at the top(U) face and match yor top(U) face \nto one of the state below.\nIf No Corner Cubes are Yellow on the top(U) face, you must\n have Yellow Left Corner on Left Face.\nIf One Corner Cube is Yellow match your top(U) face \nand do the sequence below.\nIf Any Two Corner Cubes are Yellow dont worry about their \nposition. You must match the front(F) face with a Yellow \nLeft Corner.";
				text6.SetActive(false);text7.SetActive(false);
				obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				
				ColTeacher.loadColors();
				// All nine entries with first index 5 turn yellow, and the same twelve side
				// entries as in frames 0 to 4 turn blue and red.
				ColTeacher.color[5,0,0]=ColTeacher.color[5,1,0]=ColTeacher.color[5,2,0]=ColTeacher.color[5,0,1]=ColTeacher.color[5,1,1]=ColTeacher.color[5,2,1]=ColTeacher.color[5,0,2]=ColTeacher.color[5,1,2]=ColTeacher.color[5,2,2]=
					ColTeacher.yellow;
				ColTeacher.color[2,1,2]=ColTeacher.color[2,1,1]=ColTeacher.color[2,1,0]=ColTeacher.color[2,0,2]=ColTeacher.color[2,0,1]=ColTeacher.color[2,0,0]=
					ColTeacher.blue;
				ColTeacher.color[0,0,1]=ColTeacher.color[0,1,1]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,0]=ColTeacher.color[0,1,0]=ColTeacher.color[0,2,0]=
					ColTeacher.red;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("020").tag=GameObject.Find("222").tag=GameObject.Find("122").tag=GameObject.Find("022").tag=GameObject.Find("221").tag=GameObject.Find("121").tag=GameObject.Find("021").tag=GameObject.Find("220").tag=GameObject.Find("120").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				// stage05_2a plays whether or not this is a first entry. tframe is not written
				// here.
				sound.Play(sound.stage05_2a);
				timer=0;
			}else if(frame==6){
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title1.SetActive(false);
				text4.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";
				text1.SetActive(false);
				text6.SetActive(false);text7.SetActive(false);
				obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				ColTeacher.loadColors();
				// Eight entries turn yellow. Six have first index 5, and [0,2,2] and [2,2,0] are
				// added. Other corner entries take blue, red, green or orange, so several colors
				// appear on the same pieces.
				ColTeacher.color[5,1,2]=ColTeacher.color[5,1,1]=ColTeacher.color[5,1,0]=ColTeacher.color[5,0,2]=ColTeacher.color[5,0,1]=ColTeacher.color[5,2,1]=ColTeacher.color[0,2,2]=ColTeacher.color[2,2,0]=ColTeacher.yellow;
				ColTeacher.color[2,1,2]=ColTeacher.color[2,1,1]=ColTeacher.color[2,1,0]=ColTeacher.color[2,0,2]=ColTeacher.color[2,0,1]=ColTeacher.color[2,0,0]=ColTeacher.color[2,2,1]=ColTeacher.color[5,0,0]=ColTeacher.blue;
				ColTeacher.color[0,0,1]=ColTeacher.color[0,1,1]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,0]=ColTeacher.color[0,1,0]=ColTeacher.color[0,2,0]=ColTeacher.color[5,2,0]=ColTeacher.red;
				ColTeacher.color[2,2,2]=ColTeacher.color[0,1,2]=ColTeacher.green;
				ColTeacher.color[0,0,2]=ColTeacher.color[5,2,2]=ColTeacher.orange;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("121").tag=GameObject.Find("221").tag=GameObject.Find("021").tag=GameObject.Find("120").tag=GameObject.Find("122").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				// tframe 21 with timer 6.
				tframe=21;
				timer=6;
			}
		}else if(stage==6){
			HideAll();
			if(frame==0){
				touchOn=rotateOn=false;
				arrows=rrrActive=true;
				lllActive=false;
				title.SetActive(true);title.guiText.text="STAGE6: POSITION THE YELLOW CORNERS CORRECTLY";
				text4.SetActive(true);text4.guiText.text="While holding cube NOW twist the top(U) face until at least \n2 corners are in the right location. 2 corners must be \nin the right location . If all 4 corners are in the right \nplace then proceed to 2nd step on the next page.";
				text5.SetActive(false);
				text1.SetActive(false);
				obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				obmp0.SetActive(false);obmp1.SetActive(false);obmp2.SetActive(false);obmp3.SetActive(false);obmp4.SetActive(false);obmp5.SetActive(false);obmp6.SetActive(false);
				obms0.SetActive(false);obms1.SetActive(false);obms2.SetActive(false);obms3.SetActive(false);obms4.SetActive(false);obms5.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				
				ColTeacher.loadColors();
				// All nine entries with first index 5 turn yellow. Eight entries with first index
				// 2 turn blue and eight with first index 0 turn red. In each case these are all
				// entries except [2,2,1] and [0,1,2].
				ColTeacher.color[5,0,0]=ColTeacher.color[5,1,0]=ColTeacher.color[5,2,0]=ColTeacher.color[5,0,1]=ColTeacher.color[5,1,1]=ColTeacher.color[5,2,1]=ColTeacher.color[5,0,2]=ColTeacher.color[5,1,2]=ColTeacher.color[5,2,2]=ColTeacher.yellow;
				
				ColTeacher.color[2,1,2]=ColTeacher.color[2,1,1]=ColTeacher.color[2,1,0]=ColTeacher.color[2,0,2]=ColTeacher.color[2,0,1]=ColTeacher.color[2,0,0]=ColTeacher.color[2,2,2]=ColTeacher.color[2,2,0]=ColTeacher.blue;
				ColTeacher.color[0,0,1]=ColTeacher.color[0,1,1]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,0]=ColTeacher.color[0,1,0]=ColTeacher.color[0,2,0]=ColTeacher.color[0,0,2]=ColTeacher.color[0,2,2]=ColTeacher.red;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Four names flicker. Each has second digit 2, and its first and third digits are
				// each 0 or 2.
				GameObject.Find("022").tag=GameObject.Find("220").tag=GameObject.Find("020").tag=GameObject.Find("222").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				// The intro clip plays only on a first entry. timer is set to 0 on both paths.
				if(firsttime) sound.Play(sound.stage06_a);
				timer=0;
			}else if(frame==1){
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title.SetActive(false);
				text4.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";
				text1.SetActive(false);
				obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				obmp0.SetActive(false);obmp1.SetActive(false);obmp2.SetActive(false);obmp3.SetActive(false);obmp4.SetActive(false);obmp5.SetActive(false);obmp6.SetActive(false);
				obms0.SetActive(false);obms1.SetActive(false);obms2.SetActive(false);obms3.SetActive(false);obms4.SetActive(false);obms5.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				ColTeacher.loadColors();
				// All nine entries with first index 5 turn yellow again. The side entries are a
				// mix of red, green, orange and blue, and "022" and "020" flicker.
				ColTeacher.color[5,0,0]=ColTeacher.color[5,0,2]=ColTeacher.color[5,1,0]=
				ColTeacher.color[5,0,1]=ColTeacher.color[5,1,2]=ColTeacher.color[5,2,2]=ColTeacher.color[5,2,0]=ColTeacher.color[5,1,1]=ColTeacher.color[5,2,1]=
					ColTeacher.yellow;
				ColTeacher.color[2,1,2]=ColTeacher.color[2,1,1]=ColTeacher.color[2,1,0]=ColTeacher.color[2,0,2]=ColTeacher.color[2,0,1]=ColTeacher.color[2,0,0]=ColTeacher.color[0,0,2]=ColTeacher.red;
				ColTeacher.color[0,0,1]=ColTeacher.color[0,1,1]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,0]=ColTeacher.color[0,1,0]=ColTeacher.color[0,2,0]=ColTeacher.color[0,1,2]=ColTeacher.color[0,2,2]=ColTeacher.color[2,2,2]=ColTeacher.green;
				ColTeacher.color[2,2,1]=ColTeacher.orange;
				ColTeacher.color[2,2,0]=ColTeacher.blue;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("022").tag=GameObject.Find("020").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				// tframe 0 with timer 6, like the first starting position of every other stage.
				tframe=0;
				timer=6;
			}if(frame==2){
				touchOn=rotateOn=false;
				lllActive=rrrActive=arrows=true;
				title.SetActive(true);title.guiText.text="STAGE6: POSITION YELLOW EDGES CORRECTLY";
				text4.SetActive(true);text4.guiText.text="2nd Step: Position yellow edges correctly";
				text5.SetActive(false);
				// Frame 2 has both side buttons active and no sound. timer is set to 0 and tframe
				// is left unchanged.
				text1.SetActive(true);text1.guiText.text="If 1 edge is correct and 3 edges are incorrect orient the cube \nso face with the correct edge is back(B) face. Then determine \nif the edge pieces need to move clockwise or counter-clockwise \nand do the correct sequence below.\nIf all 4 edges are incorrect then do either sequence below \nonce, and then determine what direction the three edge \npieces need to move and do the correct sequence below.";
				obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				obmp0.SetActive(false);obmp1.SetActive(false);obmp2.SetActive(false);obmp3.SetActive(false);obmp4.SetActive(false);obmp5.SetActive(false);obmp6.SetActive(false);
				obms0.SetActive(false);obms1.SetActive(false);obms2.SetActive(false);obms3.SetActive(false);obms4.SetActive(false);obms5.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				
				ColTeacher.loadColors();
				ColTeacher.color[5,0,0]=ColTeacher.color[5,1,0]=ColTeacher.color[5,2,0]=ColTeacher.color[5,0,1]=ColTeacher.color[5,1,1]=ColTeacher.color[5,2,1]=ColTeacher.color[5,0,2]=ColTeacher.color[5,1,2]=ColTeacher.color[5,2,2]=ColTeacher.yellow;
				
				// All nine entries with first index 2 turn blue and all nine with first index 0
				// turn red.
				ColTeacher.color[2,1,0]=ColTeacher.color[2,2,0]=ColTeacher.color[2,0,0]=ColTeacher.color[2,2,1]=ColTeacher.color[2,1,1]=ColTeacher.color[2,0,1]=ColTeacher.color[2,1,2]=ColTeacher.color[2,0,2]=ColTeacher.color[2,2,2]=ColTeacher.blue;
				ColTeacher.color[0,1,2]=ColTeacher.color[0,1,1]=ColTeacher.color[0,1,0]=ColTeacher.color[0,0,0]=ColTeacher.color[0,2,0]=ColTeacher.color[0,2,2]=ColTeacher.color[0,0,2]=ColTeacher.color[0,0,1]=ColTeacher.color[0,2,1]=ColTeacher.red;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Nineteen names flicker, the largest set in this method.
				GameObject.Find("022").tag=GameObject.Find("001").tag=GameObject.Find("002").tag=GameObject.Find("011").tag=GameObject.Find("012").tag=GameObject.Find("210").tag=GameObject.Find("110").tag=GameObject.Find("010").tag=GameObject.Find("200").tag=GameObject.Find("100").tag=GameObject.Find("000").tag=GameObject.Find("220").tag=GameObject.Find("120").tag=GameObject.Find("020").tag=GameObject.Find("221").tag=GameObject.Find("121").tag=GameObject.Find("021").tag=GameObject.Find("222").tag=GameObject.Find("122").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				timer=0;
			}else if(frame==3){
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title.SetActive(false);
				text4.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";
				text1.SetActive(false);
				obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				obmp0.SetActive(false);obmp1.SetActive(false);obmp2.SetActive(false);obmp3.SetActive(false);obmp4.SetActive(false);obmp5.SetActive(false);obmp6.SetActive(false);
				obms0.SetActive(false);obms1.SetActive(false);obms2.SetActive(false);obms3.SetActive(false);obms4.SetActive(false);obms5.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				ColTeacher.loadColors();
				// Frame 3 swaps two entries relative to the solid sides: [0,1,2] turns blue and
				// [2,2,1] turns red. Frame 4 keeps [0,1,2] blue but makes [2,2,1] orange.
				ColTeacher.color[5,0,0]=ColTeacher.color[5,0,2]=ColTeacher.color[5,1,0]=ColTeacher.color[5,0,1]=ColTeacher.color[5,1,2]=ColTeacher.color[5,2,2]=ColTeacher.color[5,2,0]=ColTeacher.color[5,1,1]=ColTeacher.color[5,2,1]=
					ColTeacher.yellow;
				ColTeacher.color[2,2,0]=ColTeacher.color[2,1,0]=ColTeacher.color[2,0,0]=ColTeacher.color[2,2,2]=ColTeacher.color[2,1,1]=ColTeacher.color[2,0,1]=ColTeacher.color[2,1,2]=ColTeacher.color[2,0,2]=ColTeacher.color[0,1,2]=ColTeacher.blue;
				ColTeacher.color[0,1,1]=ColTeacher.color[0,1,0]=ColTeacher.color[0,0,0]=ColTeacher.color[0,2,0]=ColTeacher.color[0,2,2]=ColTeacher.color[0,0,2]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,1]=ColTeacher.color[2,2,1]=ColTeacher.red;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				// Frames 3 and 4 flicker the same three names, "122", "120" and "021".
				GameObject.Find("122").tag=GameObject.Find("120").tag=GameObject.Find("021").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				// tframe 14 with timer 6.
				tframe=14;
				timer=6;
			}else if(frame==4){
				touchOn=rotateOn=false;
				arrows=true;
				lllActive=rrrActive=false;
				title.SetActive(false);
				text4.SetActive(false);text5.SetActive(true);text5.guiText.text="Starting position";
				text1.SetActive(false);
				obm0.SetActive(false);obm1.SetActive(false);obm2.SetActive(false);obm3.SetActive(false);obm4.SetActive(false);obm5.SetActive(false);obm6.SetActive(false);obm7.SetActive(false);
				obmp0.SetActive(false);obmp1.SetActive(false);obmp2.SetActive(false);obmp3.SetActive(false);obmp4.SetActive(false);obmp5.SetActive(false);obmp6.SetActive(false);
				obms0.SetActive(false);obms1.SetActive(false);obms2.SetActive(false);obms3.SetActive(false);obms4.SetActive(false);obms5.SetActive(false);
				lll.SetActive(true);lll.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				rrr.SetActive(true);rrr.guiTexture.color=new Color(0.25f,0.25f,0.25f);
				ColTeacher.loadColors();
				ColTeacher.color[5,0,0]=ColTeacher.color[5,0,2]=ColTeacher.color[5,1,0]=ColTeacher.color[5,0,1]=ColTeacher.color[5,1,2]=ColTeacher.color[5,2,2]=ColTeacher.color[5,2,0]=ColTeacher.color[5,1,1]=ColTeacher.color[5,2,1]=
					ColTeacher.yellow;
				ColTeacher.color[2,2,0]=ColTeacher.color[2,1,0]=ColTeacher.color[2,0,0]=ColTeacher.color[2,2,2]=ColTeacher.color[2,1,1]=ColTeacher.color[2,0,1]=ColTeacher.color[2,1,2]=ColTeacher.color[2,0,2]=ColTeacher.color[0,1,2]=ColTeacher.blue;
				ColTeacher.color[0,1,1]=ColTeacher.color[0,1,0]=ColTeacher.color[0,0,0]=ColTeacher.color[0,2,0]=ColTeacher.color[0,2,2]=ColTeacher.color[0,0,2]=ColTeacher.color[0,2,1]=ColTeacher.color[0,0,1]=ColTeacher.red;
				ColTeacher.color[2,2,1]=ColTeacher.orange;
				SetColor();
				GameObject[] obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].tag="Untagged";
					obj[i].SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
				}
				GameObject.Find("122").tag=GameObject.Find("120").tag=GameObject.Find("021").tag="flicker";
				obj=GameObject.FindGameObjectsWithTag("flicker");
				for(int i=0;i<obj.Length;i++){
					obj[i].SendMessage("StartUp",SendMessageOptions.DontRequireReceiver);
				}
				sound.Play(sound.starting_position);
				// tframe 27 starts the clockwise edge cycle. The cube matches frame 3
				// except for the orange sticker on [2,2,1].
				tframe=27;
				timer=6;
			}
		}
		// Nalepka runs after whichever branch ran, including stage 0 and the screens where no
		// frame matched.
		Nalepka();
	}
}
