/*
 * Holds static colour data for the teaching cube: a 6 by 3 by 3 grid of sticker colours, a set of
 * named colours and an angle. loadColors fills every grid cell and resets the angle to 0.
 */
using UnityEngine;

public class ColTeacher
{
	public static int angle;
	//Colors of each cube are start
	public static Color[,,] color = new Color[6,3,3];
	//Current color
	public static Color red = new Color(196.0f/255.0f,30.0f/255.0f,58.0f/255.0f,1);
	/// <summary>
	/// Channels are written as 0 to 255 values divided by 255, because Unity's Color takes floats
	/// from 0 to 1; alpha 1 is opaque.
	/// </summary>
	public static Color green = new Color(0/255.0f,158.0f/255.0f,96.0f/255.0f,1);
	public static Color blue = new Color(0/255.0f,81.0f/255.0f,186.0f/255.0f,1);
	public static Color orange = new Color(255.0f/255.0f,88.0f/255.0f,0/255.0f,1);
	public static Color yellow = new Color(255.0f/255.0f,213.0f/255.0f,0/255.0f,1);
	public static Color white = new Color(255.0f/255.0f,255.0f/255.0f,255.0f/255.0f,1);
	public static Color gray = new Color(0.9f,0.9f,0.9f,1);

	//For loading colors
	public static void loadColors()
	{
		//Setting colors
		for(int i = 0; i < 6; i++) //Side
		{
			for(int j = 0; j < 3; j++)
			{
				for(int k = 0; k < 3; k++)
				{	
					// col is fixed, so the switch always takes the gray case and every cell gets
					// Unity's built-in Color.gray, not the gray field above.
					string col = "gray";
					switch(col)
					{
					case "blue": 	ColTeacher.color[i,j,k] = ColTeacher.blue; 		break;
					case "green": 	ColTeacher.color[i,j,k] = ColTeacher.green; 	break;
					case "red":		ColTeacher.color[i,j,k] = ColTeacher.red; 		break;
					case "orange":	ColTeacher.color[i,j,k] = ColTeacher.orange; 	break;
					case "yellow":	ColTeacher.color[i,j,k] = ColTeacher.yellow; 	break;
					case "white":	ColTeacher.color[i,j,k] = ColTeacher.white; 	break;
					case "gray":	ColTeacher.color[i,j,k] = Color.gray; 			break;
					}
				}
			}
		}
		//Starting angle
		ColTeacher.angle = 0;
	}
}
