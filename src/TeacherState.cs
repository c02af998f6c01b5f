using UnityEngine;

/// <summary>
/// The tutorial's state and scene; SetFrame, in Teacher.cs, builds its pages.
/// </summary>
public partial class Teacher : MonoBehaviour {
	public GameObject title, title1, text1nadpis, text2nadpis, text1, text2, text3, text4, text5, text6, text7;
	public GameObject ob0, ob1, ob2, ob3, ob4, obm0, obm1, obm2, obm3, obm4, obm5, obm6, obm7;
	public GameObject obms0, obms1, obms2, obms3, obms4, obms5, obmp0, obmp1, obmp2, obmp3, obmp4, obmp5, obmp6;
	public GameObject kocky, lll, rrr, back, chosestage;
	/// <summary>
	/// Chosen stage, 0 while the stage picker shows.
	/// </summary>
	public static int stage;
	/// <summary>
	/// Seconds of game time until the timed step of the page; 0 means nothing is scheduled.
	/// </summary>
	public static float timer;
	/// <summary>
	/// tframe is the timed step the timer runs; move is the asked move under the cube's own layer
	/// names; st3temp counts the passes of stage 3's repeated sequence.
	/// </summary>
	public static int tframe, st3temp;
	public static string move;
	public static bool touchOn, rotateOn;
	int frame;
	bool arrows, lllActive, rrrActive;

	void Start(){
		stage=0;timer=0;touchOn=false;
		SetFrame(true);
	}

	void Update(){
		// Menu hides the arrows on pause; every page of a stage shows both, so they come back on resume.
		if(stage>0&&!Menu.on){	lll.SetActive(true);rrr.SetActive(true);	}
		if(stage==0){
			for(int i=0;i<chosestage.transform.childCount;i++){
				GameObject button=chosestage.transform.GetChild(i).gameObject;
				if(TouchWiiU.UpAsButton(button.GetInstanceID())){	stage=int.Parse(button.name.Substring(5,1));frame=0;SetFrame(true);	}
			}
		}else if(arrows&&lllActive&&TouchWiiU.UpAsButton(lll.GetInstanceID())){
			frame--;SetFrame(false);
		}else if(arrows&&rrrActive&&TouchWiiU.UpAsButton(rrr.GetInstanceID())){
			frame++;SetFrame(false);
		}
		if(TouchWiiU.UpAsButton(back.GetInstanceID())){
			if(stage==0)	Application.LoadLevel("Menu1");
			else{	stage=0;timer=0;touchOn=false;SetFrame(false);	}
		}
		if(timer<=0) return;
		timer-=Time.deltaTime;
		if(timer>0) return;
		timer=0;
		// The timed steps by tframe, moves as the picture names them: "." starts a sequence on
		// its starting-position page, ">" goes on to the next stage. Stage 1 only speaks.
		string[] steps=new string[]{"", "- - - >", ". F F . R Ui B U >", ". Ri Di R D . Ri Di R D >",
			". U R Ui Ri Ui Fi U F . Ui Li U L U F Ui Fi >",
			". F R U Ri Ui Fi . F U R Ui Ri Fi . F R U Ri Ui Fi . R U Ri U R U U Ri >",
			". Ri F Ri B B R Fi Ri B B R R Ui . F F Ui L Ri F F Li R Ui F F . F F U L Ri F F Li R U F F"}[stage].Split(' ');
		if(stage==1&&tframe<3){
			sound.Play(tframe==0?sound.stage01_b:tframe==1?sound.stage01_right:sound.R);
		}else if(steps[tframe]==">"){
			stage++;frame=0;SetFrame(true);
		}else{
			// A sequence's moves show one by one in the stage's row of pictures.
			GameObject[] row=stage<4?new GameObject[]{ob0,ob1,ob3,ob4}:stage<6?new GameObject[]{obm0,obm1,obm2,obm3,obm4,obm5,obm6,obm7}:
				new GameObject[]{obmp0,obmp1,obmp2,obmp3,obmp4,obmp5,obmp6,obms0,obms1,obms2,obms3,obms4,obms5};
			// Once a sequence starts, the arrows work again; rrr only where a later page follows.
			if(steps[tframe]=="."){
				tframe++;
				touchOn=lllActive=true;
				rrrActive=System.Array.IndexOf(steps,".",tframe)>0;
				lll.guiTexture.color=new Color(0.5f,0.5f,0.5f);
				rrr.guiTexture.color=rrrActive?new Color(0.5f,0.5f,0.5f):new Color(0.25f,0.25f,0.25f);
			}
			GameObject picture=row[tframe-System.Array.LastIndexOf(steps,".",tframe)-1];
			picture.SetActive(true);picture.guiTexture.texture=Resources.Load("Teacher/Interactive/"+steps[tframe])as Texture2D;
			move=Tah(steps[tframe]);
			sound.Play((AudioClip)typeof(sound).GetField(steps[tframe]).GetValue(null));
		}
	}

	/// <summary>
	/// Hides every object of the pages; back stays.
	/// </summary>
	void HideAll(){
		foreach(GameObject o in new GameObject[]{title,title1,text1nadpis,text2nadpis,text1,text2,text3,text4,text5,text6,text7,ob0,ob1,ob2,ob3,ob4,
			obm0,obm1,obm2,obm3,obm4,obm5,obm6,obm7,obms0,obms1,obms2,obms3,obms4,obms5,obmp0,obmp1,obmp2,obmp3,obmp4,obmp5,obmp6,kocky,lll,rrr,chosestage})
			o.SetActive(false);
	}

	/// <summary>
	/// Paints ColTeacher.color on the 27 cubies, face by face as CreateCubeTeacher does.
	/// </summary>
	public static void SetColor(){
		for(int i=0;i<3;i++) for(int j=0;j<3;j++) for(int k=0;k<3;k++){
			Material[] m=GameObject.Find(i.ToString()+j.ToString()+k.ToString()).renderer.materials;
			if(k==0) m[3].color=ColTeacher.color[0,i,j];
			if(k==2) m[5].color=ColTeacher.color[1,i,j];
			if(i==0) m[2].color=ColTeacher.color[2,j,k];
			if(i==2) m[4].color=ColTeacher.color[3,j,k];
			if(j==0) m[6].color=ColTeacher.color[4,i,k];
			if(j==2) m[0].color=ColTeacher.color[5,i,k];
		}
	}

	/// <summary>
	/// The logo sticker goes on the face whose centre is white; the other centres get the plain
	/// texture.
	/// </summary>
	void Nalepka(){
		string[] centre={"110","112","011","211","101","121"};
		int[] material={3,5,2,4,6,0};
		for(int i=0;i<6;i++)
			GameObject.Find(centre[i]).renderer.materials[material[i]].mainTexture=(Texture2D)Resources.Load(ColTeacher.color[i,1,1]==ColTeacher.white?"Game/logo"+ColTeacher.angle:"Game/texture");
	}

	/// <summary>
	/// The cube is seen with its layer L in front: a move as the pictures name it becomes the
	/// layer the cube turns, e.g. R is F and Bi is Ri.
	/// </summary>
	public static string Tah(string t){
		int i="RLBF".IndexOf(t[0]);
		return i<0?t:"FBRL"[i]+t.Substring(1);
	}
}
