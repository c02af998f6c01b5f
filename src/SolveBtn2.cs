using UnityEngine;
using System.Collections;

public class SolveBtn2 : MonoBehaviour 
{
	//Start Solving
	public GameObject solving;
	//Pause button, hidden while solving (a hidden object is not found by name)
	GameObject menu;
	public static int id;
	public static int zmena;
	public static int zmena2;
	
	// Use this for initialization
	void Start () 
	{
		zmena = zmena2 = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (TouchWiiU.UpAsButton(gameObject.GetInstanceID()))
				OnMouseUpAsButton();
	}
	
	void OnMouseUpAsButton()
	{
		// Solving starts only when id is 1; setting it to 2 stops a second tap from launching
		// another solve.
		if(id == 1)
		{
			sound.Play(sound.button);
			gameObject.guiTexture.enabled = false;//Disables button
			menu = GameObject.Find("menu");
			menu.SetActive(false);//Disables menu, until the search ends
			solving.SetActive(true);//Enables solving text
			id = 2;
			StartCoroutine(StartSolver());//Starts Solving
		}
	}
	
	IEnumerator StartSolver()
	{
		// This short wait lets the frame with the solving text be drawn before the table setup and
		// search run.
		yield return new WaitForSeconds(0.1f);
		// The six faces' colour letters, in the parser's order, as ColSolver2 checked them.
		string[] args = ColSolver.getFaces(ColSolver2.getColorOnPosition);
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
	}
}
