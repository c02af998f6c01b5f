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
		// Positions of colours into placeholders
		string[] args = new string[7] {"kcube", "U:", "D:", "F:", "B:", "L:", "R:"}; 
		// Each face j is read as a 3x3 grid and appended to one argument, with face 0 going to
		// "F:" and face 5 to "U:". The row and column order differs per face so each face's
		// stickers come out in its own reading order. For example, face 0 with k=0 reads positions
		// (0,2), (1,2), (2,2).
		for (int j = 0; j < 6; j++)
		{
			for (int k = 0; k < 3; k++)
			{
				for (int l = 0; l < 3; l++)
				{
					if (j == 0)
						args[3] += ColSolver2.getColorOnPosition(j, l, 2 - k);
					else if (j == 1)
						args[4] += ColSolver2.getColorOnPosition(j, 2 - l, 2 - k);
					else if (j == 2)
						args[5] += ColSolver2.getColorOnPosition(j, 2 - k, 2 - l);
					else if (j == 3)
						args[6] += ColSolver2.getColorOnPosition(j, 2 - k, l);
					else if (j == 4)
						args[2] += ColSolver2.getColorOnPosition(j, l, k);
					else if (j == 5)
						args[1] += ColSolver2.getColorOnPosition(j, l, 2 - k);
				}
			}
		}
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
