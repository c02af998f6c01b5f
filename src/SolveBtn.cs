using UnityEngine;
using System.Collections;

public class SolveBtn : MonoBehaviour 
{
	//Start Solving
	public GameObject solving;
	public static int id;
	public static int turns = 0;
	public static int turn = 0;
	public static string[] sekvencia = new string[50];
	public static int zmena;
	public static int zmena2;
	public static int solve;
}
