/*
 * Runs the game timer: it loads the elapsed time from PlayerPrefs at start, advances it each fixed
 * step while the game is scrambled and no menu is open, shows it in the shortest readable form and
 * saves the full form back every step.
 */
using UnityEngine;

public class Time2 : MonoBehaviour
{
	public static string time;
	public static System.TimeSpan ts;

	void Start()
	{
		time = PlayerPrefs.GetString("time2", "0.0:0:0.0");
		ts = System.TimeSpan.Parse(time);
	}

	void FixedUpdate()
	{
		if(Control2.zamiesane && !Menu.on && ts < new System.TimeSpan(365, 0, 0, 0, 0))
		{
			// Adds 80 ms per fixed step and stops at 365 days, so the day count stays within three
			// digits.
			ts = ts.Add(new System.TimeSpan(0, 0, 0, 0, 80));
		}

		string d = ts.Days.ToString();
		string h = ts.Hours.ToString();
		string m = ts.Minutes.ToString();
		string s = ts.Seconds.ToString();
		string ms = (ts.Milliseconds / 100).ToString();

		// Days are padded to three digits and hours, minutes and seconds to two; ms holds only the
		// tenths digit.
		if(d.Length < 2) d = "00" + d; else if(d.Length < 3) d = "0" + d;
		if(h.Length < 2) h = "0" + h;
		if(m.Length < 2) m = "0" + m;
		if(s.Length < 2) s = "0" + s;

		if(ts.Days == 0)
		{
			if(ts.Hours == 0)
			{
				if(ts.Minutes == 0)
				{
					guiText.text = s + "." + ms;
				}

				else guiText.text = m + ":" + s + "." + ms;
			}

			else guiText.text = h + ":" + m + ":" + s + "." + ms;
		}

		else guiText.text = d + "." + h + ":" + m + ":" + s + "." + ms;

		// The stored form keeps every field, e.g. 1 min 5.37 s gives "000.00:01:05.3", which is
		// what Start parses back.
		time = d + "." + h + ":" + m + ":" + s + "." + ms;

		PlayerPrefs.SetString("time2", time);
	}
}
