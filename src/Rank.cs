/*
 * Runs the online ranking screen. It logs in through the NEX components on the RankingBoard
 * object, uploads the player's name and best times for cube sizes 2 and 3, downloads four
 * leaderboards and shows them 20 rows per page. Update reads flags set by AchievButtons and the
 * GamePad, starts the UpdateScore coroutine, then finishes the run after a five-frame timer.
 * Callbacks fill the static tables, keep the first network error in error and log each counted
 * call in uptimes, which SetWaitingTime uses to hold back the next upload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rank : MonoBehaviour
{
	public GameObject keepAliverPrefab;
	public	GUIText gt;
    GameObject m_RankBoard=null;
    WiiUNexPlugin.WUNP_RANKINGRESULT m_RnkResult;
    public enum ASYNC
    {
        SYNC,	/*!< 同期 */
        ASYNC,	/*!< 非同期 */
    }
    ASYNC m_AsyncMode = ASYNC.SYNC;
	
	public static bool update;
	/// <summary>
	/// -1 or 1 asks for one page up or down, and it is reset to 0 once handled.
	/// </summary>
	public static int updateStrana;
	/// <summary>
	/// Time at which the current wait began. On first entry Start sets it to -waitTime, so the
	/// first upload is allowed at once.
	/// </summary>
	public static float updateTime;
	/// <summary>
	/// Times of counted server calls. SetWaitingTime drops entries older than 300 s.
	/// </summary>
	public static List<float> uptimes;
	GUITexture updateButton,backButton,upButton,downButton,tScopeButton;
	GUIText info;
	/// <summary>
	/// -1 means no error so far. Otherwise it holds the first network error code, which makes the
	/// later steps of UpdateScore skip their requests.
	/// </summary>
	int error;
	bool pwInfo;
	/// <summary>
	/// Frames left before Update closes out an UpdateScore run; 0 when idle.
	/// </summary>
	int timer;
	public Color myColor = Color.yellow,otherColor = Color.white;
	public static bool type3;
	public static bool updateType;
	public static int tScope;
	public static bool updateTScope;
	/// <summary>
	/// Seconds after updateTime before another upload is allowed.
	/// </summary>
	float waitTime = 300f;
	
    public static uint myPID = 0;
	public static bool uploaded = false;
	/// <summary>
	/// Last times sent for categories 2 and 3, at index category-2. They are saved as
	/// UploadedScore2/3 when the server confirms.
	/// </summary>
	uint[] uploadedScore = new uint[2];
	
	/// <summary>
	/// Static, so results survive reloading the scene. Row = category-2 + (scope-1)*2, so rows 0
	/// and 1 hold sizes 2 and 3 for scope 1, and rows 2 and 3 do the same for scope 2. Each row has
	/// 100 entries, and a PID of -1 marks an empty entry.
	/// </summary>
	public static int[,] PID = new int[4,100];
	public static string[,] nick = new string[4,100];
	public static uint[,] score = new uint[4,100];
    public static int[,] param = new int[4,100];	
	
	GUIText[] tRank = new GUIText[20];
	GUIText[] tNick = new GUIText[20];
	GUIText[] tScore = new GUIText[20];
	GUIText[] tParam = new GUIText[20];
	/// <summary>
	/// Page index, 0 to 4, covering entries 0 to 99.
	/// </summary>
	int strana;
	/// <summary>
	/// cat2 and _tScope hold the category and scope of the request being sent, so the callbacks
	/// know which row to write.
	/// </summary>
	bool cat2;
	int _tScope;

	void Start () 
    {
        m_RankBoard = GameObject.Find("RankingBoard");
		
		updateButton = GameObject.Find("update").guiTexture;
		backButton = GameObject.Find("back").guiTexture;
		upButton = GameObject.Find("btn_rankingUp").guiTexture;
		downButton = GameObject.Find("btn_rankingDown").guiTexture;
		tScopeButton = GameObject.Find("btn_rankingTScope").guiTexture;
		info = GameObject.Find("info").guiText;
		print("Your name: "+WiiUCore.accountName);
		error = -1;
		tScope = 2;
		type3 = true;
		updateTScope = updateType = update = false;
		updateStrana = 0;
		strana = 0;
		timer = 0;
		
		for(int i=0;i<20;i++){
			tRank[i] = Instantiate(gt) as GUIText;
			// Rows step down 0.0338 from 0.812, so row 19 sits at 0.1698.
			tRank[i].transform.position = new Vector3(0.135f,0.812f-0.0338f*i,1);
			tNick[i] = Instantiate(gt) as GUIText;
			tNick[i].transform.position = new Vector3(0.34f,0.812f-0.0338f*i,1);
			tScore[i] = Instantiate(gt) as GUIText;
			tScore[i].transform.position = new Vector3(0.62f,0.812f-0.0338f*i,1);
			tParam[i] = Instantiate(gt) as GUIText;
			tParam[i].transform.position = new Vector3(0.82f,0.812f-0.0338f*i,1);
		}
		
        m_AsyncMode = ASYNC.SYNC;//（今回は決め打ちでシンクリナス）
		
		// uploaded is static, so on a later visit the downloaded tables are kept and redrawn
		// instead of reset.
		if(!uploaded){
			updateTime = -waitTime;
			uptimes = new List<float>();
			PID = new int[4,100];
			for(int c=0;c<4;c++){
				for(int i=0;i<100;i++){
					PID[c,i] = -1;
				}
			}
			nick = new string[4,100];
			score = new uint[4,100];
			param = new int[4,100];
			pwInfo = false;
			info.text = "Your scores have not been uploaded \nto the Ranking Server yet.\nPress the A Button to upload your scores.";
			ActiveBtn.Set(tScopeButton,false);
		} else {
			// SetWaitingTime also sets updateTime to now, so any needed wait counts from entering
			// the screen.
			waitTime = SetWaitingTime();
			ActiveBtn.Set("type",true);
			if((int)(Time.time-updateTime)<waitTime){
				pwInfo = true;
				ActiveBtn.Set(updateButton,false);
			}
			SetTable();
		}
	}
	
	void Update()
	{
		// UpdateScore sets timer to 5, and five frames later the run is closed. On success the
		// next wait is computed; on error the error is cleared and the update button is re-enabled
		// at once.
		if(timer > 0){
			timer--;
			if(timer==0){
				if(error==-1){
					waitTime = SetWaitingTime();
				}else{
					error = -1;
					ActiveBtn.Set(updateButton,true);
					pwInfo = false;
				}
				info.text = string.Empty;
				ActiveBtn.Set(backButton,true);
				StartCoroutine(HomeMenuEnabled());
			}
		}
		
		// While the wait lasts, pwInfo shows a countdown. For example, waitTime 33 with 10.4 s
		// elapsed shows 33-10 = 23 seconds.
		if((int)(Time.time-updateTime)<waitTime){
			if(pwInfo){
				if((int)waitTime-(int)(Time.time-updateTime)>1){
					info.text = "Please wait "+((int)waitTime-(int)(Time.time-updateTime))+" seconds \nand then press the A Button \nto upload your scores.";
				}else{
					info.text = "Please wait "+((int)waitTime-(int)(Time.time-updateTime))+" second \nand then press the A Button \nto upload your scores.";
				}
			}
		}else{
			// The "Please wait..." text doubles as the busy marker of a running upload, so the
			// button stays disabled until the timer clears the text.
			if(info.text != "Please wait...")
				ActiveBtn.Set(updateButton,true);
			if(pwInfo){
				info.text = string.Empty;
				pwInfo = false;
			}
		}
		
		// Only one action is taken per frame: an upload request first, then scope and size
		// changes, then paging.
		if(WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.A) || update){
			update = false;
			if(info.text != "Please wait..."){
				if((int)(Time.time-updateTime)>=waitTime){
					sound.Play(sound.button);
					info.text = "Please wait...";
					ActiveBtn.Set(updateButton,false);
					ActiveBtn.Set(backButton,false);
					ActiveBtn.Set(upButton,false);
					ActiveBtn.Set(downButton,false);
					WiiUCore.homeMenuEnabled = false;
					StartCoroutine(UpdateScore());
				}else{
					// Pressing too early only turns on the countdown message.
					pwInfo = true;
				}
			}
			
		}else if(updateTScope){
			sound.Play(sound.button);
			updateTScope = false;
			strana = 0;
			SetTable();
		}else if(updateType){
			sound.Play(sound.button);
			updateType = false;
			strana = 0;
			SetTable();
		}else if((WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.DPAD_DOWN) || updateStrana == 1) && strana < 4 && uploaded){
			updateStrana = 0;
			sound.Play(sound.button);
			strana++;
			SetTable();
		}else if((WiiUInput.GetGamePad().GetButtonDown(WiiUGamePadButton.DPAD_UP) || updateStrana == -1) && strana > 0 && uploaded){
			updateStrana = 0;
			sound.Play(sound.button);
			strana--;
			SetTable();
		}else if(updateStrana != 0){
			updateStrana = 0;
		}
	}

    /// <summary>
    /// Runs one exchange with the server in order: login, name upload, improved times, then four
    /// ranking downloads. Each step after login is skipped once error is set.
    /// </summary>
    System.Collections.IEnumerator UpdateScore()
    {
		yield return new WaitForSeconds(0.05f);
        WUNC_Core objCore = m_RankBoard.GetComponent<WUNC_Core>();
        WUNA_Ranking objRanking = m_RankBoard.GetComponent<WUNA_Ranking>();
		
        //-------------------
        // Core利用開始
        //-------------------
        if(objCore != null && WiiUNexPlugin.IsInitializedNex() && !WiiUNexPlugin.IsNGSLogined())
        {
            Console.WriteLine("---- Nex End ----");
            objCore.NexEnd();
        }
		
        //-------------------
        // Login
        //-------------------
        if( objCore != null && !WiiUNexPlugin.IsNGSLogined())
        {
            Console.WriteLine("---- NGS Login ----");
            WUNC_Core.LOGIN_ARG arg = new WUNC_Core.LOGIN_ARG();
            arg.async_num = 100;
            arg.callback = MyLoginCallBack;
            if(m_AsyncMode == ASYNC.SYNC)
            {
			    objCore.Login(arg);
            }
            else
            {
                objCore.LoginAsync(arg);
            }
        }

        //-------------------
        // 共通情報アップロード
        //-------------------
        if(!uploaded && objRanking != null && error==-1)
        {
            Console.WriteLine("---- Upload Common Data ----");
            WUNA_Ranking.UPLOADCOMMON_ARG arg_rnk = new WUNA_Ranking.UPLOADCOMMON_ARG();
            arg_rnk.param = new WiiUNexPlugin.WUNP_RANKINGCOMMON();
            // The account name becomes the common data, which later comes back as each entry's
            // nickname.
            objRanking.m_CommonText = WiiUCore.accountName;
            objRanking.GetCommonParam(ref arg_rnk.param);		//Inspectorの設定を構造体に格納
            arg_rnk.uniqueIdUseCurrentLogin = false;//カレントログイン時のユニークIDを利用する
            arg_rnk.uniqueId = 0;//ユニークID
            arg_rnk.callback = MyUpCommonCallBack;
            if(m_AsyncMode == ASYNC.SYNC)
            {
                m_RankBoard.SendMessage("UploadCommon", arg_rnk);
            }
            else
            {
                m_RankBoard.SendMessage("UploadCommonAsync", arg_rnk);
            }
        }
		
        //-------------------
        // ランキングスコア・共通情報アップロード
        //-------------------
        if(objRanking != null)
        {
			bool bolZapis = false;
			for(int category = 2; category<=3; category++){
				// Only categories whose FR{c}_pos value is 1 are sent.
				if(error==-1 && PlayerPrefs.GetInt("FR" + category + "_pos",0)==1){
					print("---- Upload Time "+category+" ----");
					WUNA_Ranking.UPLOADRANK_ARG arg_rnk = new WUNA_Ranking.UPLOADRANK_ARG();
					arg_rnk.param = new WiiUNexPlugin.WUNP_RANKINGSCORE();
					objRanking.m_UpCategory = category.ToString();
					objRanking.GetScoreParam(ref arg_rnk.param);		//Inspectorの設定を構造体に格納
					if(category == 2){
						cat2 = true;
					}else{
						cat2 = false;
					}
					arg_rnk.param.orderBy = 0;
					
					uploadedScore[category-2] = uint.Parse(PlayerPrefs.GetString("FR"+category+"_time", "3153600000"));
					
					arg_rnk.param.score = uploadedScore[category-2];
					arg_rnk.param.param = (uint)PlayerPrefs.GetInt("FR"+category+"_moves", int.MaxValue);
					
					// A time is sent when updateMode is 1 or the time is lower than the last
					// uploaded one. For example, FR2_time 4500 with UploadedScore2 still unset is
					// compared against the default and sent, while an equal time is not.
					if(arg_rnk.param.updateMode==1 ||
						(arg_rnk.param.orderBy==0 && uploadedScore[category-2] < uint.Parse(PlayerPrefs.GetString("UploadedScore"+category, "3153600000"))) ||
						(arg_rnk.param.orderBy==1 && uploadedScore[category-2] > uint.Parse(PlayerPrefs.GetString("UploadedScore"+category, "0")))
					){
						if(!bolZapis)
							bolZapis = true;
						
						arg_rnk.uniqueIdUseCurrentLogin = false;//カレントログイン時のユニークIDを利用する
						arg_rnk.uniqueId = 0;//ユニークID
						arg_rnk.callback = MyUpRnkCallBack;
						if(m_AsyncMode == ASYNC.SYNC)
						{
							m_RankBoard.SendMessage("Upload", arg_rnk);
						}
						else
						{
							m_RankBoard.SendMessage("UploadAsync", arg_rnk);
						}
					}
				}	
			}
			if(bolZapis){
				SaveWiiU.Save();
			}
        }
        //-------------------
        // ランキング取得
        //-------------------
        if(objRanking != null)
        {
			// Sends requests in the order scope 1 size 2, scope 1 size 3, scope 2 size 2, scope 2
			// size 3, which fill table rows 0 to 3.
			for(int scope=1;scope<=2;scope++){
				for(int category = 2; category<=3; category++){
					if(error==-1){
						Console.WriteLine("---- Get Ranking "+category+" ----");
						WUNA_Ranking.GETRANK_ARG arg_rnk = new WUNA_Ranking.GETRANK_ARG();
						arg_rnk.param = new WiiUNexPlugin.WUNP_RANKINGORDER();
						
						objRanking.m_GetCategory = category.ToString();
						arg_rnk.param.timeScope = (byte)scope;
						objRanking.m_GetTimescope = (scope==1)?WUNA_Ranking.TIME_SCOPE.TIME_DAILY : WUNA_Ranking.TIME_SCOPE.TIME_ALLTIME;
						objRanking.GetOrderParam(ref arg_rnk.param);				//Inspectorの設定を構造体に格納
						// MyGetRnkCallBack takes the scope from _tScope and, for missing entries,
						// the category from cat2.
						_tScope = scope;
						
						if(category == 2){
							cat2 = true;
						}else{
							cat2 = false;
						}
						arg_rnk.uniqueIdUseCurrentLogin = false;//カレントログイン時のユニークIDを利用する
						arg_rnk.uniqueId = 0;//ユニークID
						arg_rnk.principalIdUseCurrentLogin = false;	//PIDはこの時だけ特別に設定を読み込む
						// Near and user modes query the PID set in the inspector; other modes use
						// the logged-in player's PID.
						if(objRanking.m_GetMode == WUNA_Ranking.RANKING_MODE.MODE_NEAR ||
							objRanking.m_GetMode == WUNA_Ranking.RANKING_MODE.MODE_USER
						){
							arg_rnk.principalId = objRanking.GetInspectorPID();
						}else{
							arg_rnk.principalId = WUNC_Core.GetPid();
						}
						Console.WriteLine("---- Set Pid ----" + arg_rnk.principalId);
						arg_rnk.callback = MyGetRnkCallBack;
						if(m_AsyncMode == ASYNC.SYNC)
						{
							m_RankBoard.SendMessage("GetRank", arg_rnk);
						}
						else
						{
							m_RankBoard.SendMessage("GetRankAsync", arg_rnk);
						}
					}
				}
			}
        }
		
		// Hands the wrap-up to Update's five-frame timer.
		timer = 5;
		if(error != -1)
			StartCoroutine("ErrorViewer",error);
    }
	
	/// <summary>
	/// Draws the current page of the table picked by type3 and tScope. For example, type3 with
	/// tScope 2 uses row 3, and page 2 shows entries 40 to 59 ranked 41 to 60. Up and down are
	/// enabled only where another page exists.
	/// </summary>
	public void SetTable()
	{
		print((type3?"3":"2")+(tScope==1?"M":"T"));
		if(strana == 0){
			ActiveBtn.Set(upButton,false);
			ActiveBtn.Set(downButton,true);
		}else if(strana == 4){
			ActiveBtn.Set(upButton,true);
			ActiveBtn.Set(downButton,false);
		}else{
			ActiveBtn.Set(upButton,true);
			ActiveBtn.Set(downButton,true);
		}
		for(int i=0;i<20;i++){
			tRank[i].text = (i+1+strana*20).ToString();
			if(PID[(type3?1:0)+(tScope-1)*2,i+strana*20]!=-1){
				tNick[i].text = nick[(type3?1:0)+(tScope-1)*2,i+strana*20];
				tScore[i].text = TimeSpanToTimeString(score[(type3?1:0)+(tScope-1)*2,i+strana*20]);
				tParam[i].text = param[(type3?1:0)+(tScope-1)*2,i+strana*20] + "";
			}else{
				tNick[i].text = tScore[i].text = tParam[i].text = string.Empty;
			}
			// PID is int and myPID is uint, so both widen to long and an empty slot's -1 never
			// matches.
			if(PID[(type3?1:0)+(tScope-1)*2,i+strana*20]==myPID){
				tRank[i].color = tParam[i].color = tScore[i].color = tNick[i].color = myColor;
			}else{
				tRank[i].color = tParam[i].color = tScore[i].color = tNick[i].color = otherColor;
			}
		}
	}
	
	/// <summary>
	/// Scores are in hundredths of a second. Only tenths are shown, and leading zero units are
	/// dropped. For example, 6150 is 61.5 s and returns 01:01.5, and 530 returns 05.3.
	/// </summary>
	public string TimeSpanToTimeString(uint uts)
	{
		TimeSpan ts = TimeSpan.FromMilliseconds((double)uts*10f);
		string d = ts.Days.ToString();
		string h = ts.Hours.ToString();
		string m = ts.Minutes.ToString();
		string s = ts.Seconds.ToString();
		string ms = (ts.Milliseconds/100)+"";
		
		// Days are padded to three digits; hours, minutes and seconds to two.
		if(d.Length < 2){
			d = "00"+d;
		}else if(d.Length < 3){
			d = "0"+d;
		}
		
		if(h.Length < 2){
			h = "0"+h;
		}
		if(m.Length < 2){
			m = "0"+m;
		}
		if(s.Length < 2){
			s = "0"+s;
		}
		if(ts.Days == 0){
			if(ts.Hours == 0){
				if(ts.Minutes == 0){
					return s+"."+ms;
				}else{
					return m+":"+s+"."+ms;
				}
			}else{
				return h+":"+m+":"+s+"."+ms;
			}
		}else{
			return d+"."+h+":"+m+":"+s+"."+ms;
		}
	}
	
	/// <summary>
	/// Keeps server calls to at most 15 in any 300 s. It counts calls still inside the window, adds
	/// those the next run will make, and returns the seconds to wait, in steps of 3, until enough
	/// old calls expire.
	/// </summary>
	float SetWaitingTime()
	{
		int updates = 0;
		for(int i=0;i<uptimes.Count;i++){
			if(Time.time-uptimes[i]<300f){
				updates++;
			}else{
				uptimes.RemoveAt(i);
				i--;
			}
		}
		// Four ranking downloads, plus one name upload while not uploaded and one per category
		// whose stored time beats the uploaded one.
		int connections = 4;//získaní dat z 4 rankingových tabulek
		if(!uploaded){
			connections++;//upload common data
		}
		for(int i=2;i<=3;i++){
			if(uint.Parse(PlayerPrefs.GetString("FR"+i+"_time", "3153600000")) < uint.Parse(PlayerPrefs.GetString("UploadedScore"+i, "3153600000"))){
				connections++;//upload skóre pro 2d nebo 3d kostku
			}
		}
		print("conns "+updates+"/"+connections);
		updateTime = Time.time;
		if(updates+connections<=15)return 0;
		// For example, 14 recent calls and 5 planned give blok 4. If the four oldest are 290, 285,
		// 280 and 270 s old and the rest younger, the first step where all four pass 300 s is 33.
		int blok = updates+connections-15;
		for(int wt=0;wt<=300;wt+=3){
			int cnt = 0;
			foreach(float t in uptimes){
				if(Time.time+wt-t>300f)
					cnt++;
			}
			if(cnt>=blok){
				return wt;
			}
		}
		return 300;
	}
	
    //-------------------
    // ログイン完了コールバック
    //-------------------
    void MyLoginCallBack(bool ret, int async_num, uint pid, uint neterrcode, int returncode, uint async_id)
    {
        // Only the first failure is kept in error. In every other case the PID is stored for
        // highlighting, and one keepAliver is created, looked up by name to avoid a second, and
        // kept across scene loads.
        Console.WriteLine(string.Format("RacketCtrl:: Login End"));
        Console.WriteLine(string.Format("ret             :") + ret);
        Console.WriteLine(string.Format("Async Num       :") + async_num);
        Console.WriteLine(string.Format("PID             : {0}", pid));
        Console.WriteLine(string.Format("NetworkErrorCode:{0}", neterrcode));
        Console.WriteLine(string.Format("ReturnCode      :0x{0:x}", returncode));
        Console.WriteLine(string.Format("Async ID        : {0}", async_id));
		
        //ログインできていない
		if(neterrcode!=0 && error == -1)
		{
			print("Communication Error...");
			error = (int)neterrcode;
			
		}else{
			myPID = pid;
			
			if(GameObject.Find("keepAliver")==null){
				GameObject keepAliver = Instantiate(keepAliverPrefab) as GameObject;
				keepAliver.transform.name = "keepAliver";
				DontDestroyOnLoad(keepAliver);
			}
		}
    }

    //-------------------
    // ランキング情報取得完了コールバック
    //-------------------
    public void MyGetRnkCallBack( bool _ret, WiiUNexPlugin.WUNP_RANKINGRESULT _result, uint _neterrcode, int _returncode )
    {
        Console.WriteLine(string.Format("RacketCtrlToRanking:: Get Ranking End"));
        Console.WriteLine(string.Format("ret             :") + _ret);
        Console.WriteLine(string.Format("NetworkErrorCode:{0}", _neterrcode));
        Console.WriteLine(string.Format("ReturnCode      :0x{0:x}", _returncode));
		
        //ランキング情報を保存しておく
        m_RnkResult = _result;
		
		if(m_RnkResult.rankDataCount>0){
			ActiveBtn.Set("type",true);
			for(int i=0;i<100;i++){
				if(i<_result.rankData.Length)
				{
					
					Console.WriteLine("Rank : " + m_RnkResult.rankData[i].order);
					Console.WriteLine("PID : " + m_RnkResult.rankData[i].principalId);
					Console.WriteLine("Score : " + m_RnkResult.rankData[i].score);
					Console.WriteLine("Param : " + m_RnkResult.rankData[i].param);
					Console.WriteLine("CommonData : " + System.Text.Encoding.Unicode.GetString(m_RnkResult.rankData[i].commonData.data));
					Console.WriteLine("===================");
					
					// Each entry goes to the row given by its own category and _tScope, at the
					// same index. Indexes past the returned data are marked empty in the row
					// chosen by cat2.
					PID[m_RnkResult.rankData[i].category-2+(_tScope-1)*2,i] = (int)m_RnkResult.rankData[i].principalId;
					nick[m_RnkResult.rankData[i].category-2+(_tScope-1)*2,i] = System.Text.Encoding.Unicode.GetString(m_RnkResult.rankData[i].commonData.data);
					score[m_RnkResult.rankData[i].category-2+(_tScope-1)*2,i] = m_RnkResult.rankData[i].score;
					param[m_RnkResult.rankData[i].category-2+(_tScope-1)*2,i] = (int)m_RnkResult.rankData[i].param;
					
				}else
				{
					PID[(cat2?0:1)+(_tScope-1)*2,i] = -1;
				}
			}
		}else
		{
			Console.WriteLine("! None Ranking Result");
			for(int i=0;i<100;i++){	
				PID[(cat2?0:1)+(_tScope-1)*2,i] = -1;
			}
		}
		// type3 differs from cat2 exactly when this result is for the size being shown. If the
		// scope matches too, the view returns to page 0 and redraws.
		if(type3!=cat2 && _tScope == tScope){
			strana = 0;
			SetTable();
		}
		
		// Code 1061105 with an empty result is not kept as an error. Every call not kept as an
		// error is counted in uptimes.
		if(_neterrcode!=0 && error == -1 && (m_RnkResult.rankDataCount!=0 || _neterrcode!=1061105))
		{
			print("Communication Error...");
			error = (int)_neterrcode;
		}else
			uptimes.Add(Time.time);

        return;
    }

    //-------------------
    // スコア情報アップロード完了コールバック
    //-------------------
    public void MyUpRnkCallBack(bool _ret, uint _neterrcode, int _returncode)
    {
        Console.WriteLine(string.Format("RacketCtrlToRanking:: Upload Ranking End"));
        Console.WriteLine(string.Format("ret                :") + _ret);
        Console.WriteLine(string.Format("NetworkErrorCode:{0}", _neterrcode));
        Console.WriteLine(string.Format("ReturnCode      :0x{0:x}", _returncode));

        if(_ret)
        {
			// The confirmed time, picked by cat2, becomes the baseline that later uploads and
			// SetWaitingTime compare against.
			PlayerPrefs.SetString("UploadedScore"+(cat2?2:3),uploadedScore[cat2?0:1]+"");
			Console.WriteLine("Upload Rnk Success");
        }else
        {
			Console.WriteLine("Upload Rnk Error");
        }
		if(_neterrcode!=0 && error == -1)
		{
			print("Communication Error...");
			error = (int)_neterrcode;
		}else
			uptimes.Add(Time.time);
    }

    //-------------------
    // 共通情報アップロード完了コールバック
    //-------------------
    public void MyUpCommonCallBack(bool _ret, uint _neterrcode, int _returncode)
    {
        Console.WriteLine(string.Format("RacketCtrlToRanking:: Upload Common Data End"));
        Console.WriteLine(string.Format("ret                :") + _ret);
        Console.WriteLine(string.Format("NetworkErrorCode:{0}", _neterrcode));
        Console.WriteLine(string.Format("ReturnCode      :0x{0:x}", _returncode));

        if(_ret)
        {
			Console.WriteLine("Upload Common Data Success");
			// Once uploaded is set, later runs skip the name upload, and the scope button is
			// unlocked here.
			if(!uploaded){
				uploaded = true;
				ActiveBtn.Set(tScopeButton,true);
			}
        }else
        {
			Console.WriteLine("Upload Common Data Error");
        }
		if(_neterrcode!=0 && error == -1)
		{
			print("Communication Error...");
			error = (int)_neterrcode;
		}else
			uptimes.Add(Time.time);
    }
	private IEnumerator ErrorViewer(int errcode)
	{
		// Waits for the end of the frame, then shows the system error dialog for the code.
		yield return new WaitForEndOfFrame();
		WiiUErrorViewer.Invoke(new WiiUErrorViewerArg(){errorCode = errcode});
	}
	IEnumerator HomeMenuEnabled()
	{
		// Restores the HOME Menu, which was turned off when the upload began, 1.3 s after the run
		// ends.
		yield return new WaitForSeconds(1.3f);
		WiiUCore.homeMenuEnabled = true;
	}
}
