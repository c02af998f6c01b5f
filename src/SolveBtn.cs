using UnityEngine;
using System.Collections;

public class SolveBtn : MonoBehaviour 
{
	//Start Solving
	public GameObject solving;
	/// <summary>
	/// The ShowYes_No1 that asks before the saved game's scrambled cube is solved.
	/// </summary>
	public GameObject ask;
	/// <summary>
	/// The pause button, hidden while the solver searches: a hidden object is not found by name.
	/// </summary>
	GameObject menu;
	public static int id;
	public static int turns = 0;
	public static int turn = 0;
	public static string[] sekvencia = new string[50];
	public static int zmena;
	public static int zmena2;
	public static int solve;
	
	// Use this for initialization
	void Start () 
	{
		zmena = zmena2 = turns = 0;
		turn = 1;
		// The statics outlive the scene: the button is ready only for a cube already known to be
		// real (the saved game's cube, or a captured one that passed the test).
		id = ColSolver.correctCube ? 1 : 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The yes of ShowYes_No1 (solve 1) goes on with the solve it asked about.
		if (TouchWiiU.UpAsButton(gameObject.GetInstanceID()) || solve == 1)
				OnMouseUpAsButton();
	}
	
	void OnMouseUpAsButton()
	{
		// Solving starts only when id is 1; setting it to 2 stops a second tap from launching
		// another solve.
		if(id == 1)
		{
			// Solving the saved game's scrambled cube ends that game, so the player is asked first.
			if(CreateCubeSolverMI.typ == 1 && solve == 0 && PlayerPrefs.GetInt("zamiesane", 0) == 1)
			{
				ask.SendMessage("OnMouseUpAsButton");
				return;
			}
			sound.Play(sound.button);
			gameObject.guiTexture.enabled = false;//Disables button
			menu = GameObject.Find("menu");
			menu.SetActive(false);//Disables menu, until the search ends
			solving.SetActive(true);//Enables solving text
			id = 2;
			StartCoroutine(StartSolver());//Starts Solving
		}
		solve = 0;
	}
	
	IEnumerator StartSolver()
	{
		// This short wait lets the frame with the solving text be drawn before the table setup and
		// search run.
		yield return new WaitForSeconds(0.1f);
		// The six faces' colour letters, in the parser's order.
		string[] args = ColSolver.getFaces();
		// The parser fills facelet from args, and Validate fills kCube and backUp before the
		// solver is built on them.
		FaceletCube facelet = new FaceletCube();
		CubeParser parser = new CubeParser ();
		int status = parser.ParseInput (args, facelet);
		// Kociemba's notation cube
		KociembaCube kCube = new KociembaCube();
		// Backup cube
		KociembaCube backUp = new KociembaCube();
		status = facelet.Validate(kCube, backUp);
		Solver solver = new Solver(kCube ,backUp);
		solver.InitializeTables ();
		solver.Solve (kCube);
		menu.SetActive(true);
		// The steps start at the first move, which RotateSolver plays forward and back until the
		// player steps on with Rrr2 or back with Lll.
		if (turns > 0)
			RotateSolver.type = sekvencia[0];
	}
}
