/*
 * Fills this GUI text with the moves and time of the last solve on the end-of-solve screen,
 * reading the 2x2 values in Menu21 and the 3x3 values in any other scene from PlayerPrefs. When
 * the cube is not marked scrambled it hides button1 instead. Both branches format the stored
 * TimeSpan the same way, dropping leading zero units.
 */
using UnityEngine;
using System;

/// <summary>
/// showing solving time and count of moves on end solving screen
/// </summary>
public class MovesTime : MonoBehaviour{

    void Start() {
        TimeSpan ts;
        if(Application.loadedLevelName == "Menu21") { //2x2 solving screen
            // A flag of 1 means the cube is still scrambled, so there is a solve to report.
            if(PlayerPrefs.GetInt("zamiesaneR2", 0) == 1) {
                int count = PlayerPrefs.GetInt("countR2", 0);
                // The default parses to a zero TimeSpan.
                string time = PlayerPrefs.GetString("time2", "000.00:00:00.0");
                ts = TimeSpan.Parse(time);
                string d = ts.Days.ToString();
                string h = ts.Hours.ToString();
                string m = ts.Minutes.ToString();
                string s = ts.Seconds.ToString();
                // Only tenths of a second are shown: 380 ms gives "3".
                string ms = (ts.Milliseconds / 100).ToString();

                // Days are padded to three digits, so 5 becomes "005" and 12 becomes "012"; hours,
                // minutes and seconds get two.
                if(d.Length < 2) {
                    d = "00" + d;
                } else if(d.Length < 3) {
                    d = "0" + d;
                }

                if(h.Length < 2) {
                    h = "0" + h;
                }

                if(m.Length < 2) {
                    m = "0" + m;
                }

                if(s.Length < 2) {
                    s = "0" + s;
                }

                // Leading zero units are left out: 1 min 5.3 s gives "01:05.3", and 2 h 0 min 7.1
                // s gives "02:00:07.1".
                if(ts.Days == 0) {
                    if(ts.Hours == 0) {
                        if(ts.Minutes == 0) {
                            time = s + "." + ms;
                        } else {
                            time = m + ":" + s + "." + ms;
                        }
                    } else {
                        time = h + ":" + m + ":" + s + "." + ms;
                    }
                } else {
                    time = d + "." + h + ":" + m + ":" + s + "." + ms;
                }
                gameObject.guiText.text = "Moves " + count + "  Time " + time;
                // The panel is hidden once the result is shown.
                GameObject.Find("panel").SetActive(false);
            } else {
                // With nothing to report, button1 is hidden.
                GameObject.Find("button1").SetActive(false);
            }
        } else { // 3x3 solving screen
            // Same steps for the 3x3 keys zamiesane, count and time3.
            if(PlayerPrefs.GetInt("zamiesane", 0) == 1) {
                int count = PlayerPrefs.GetInt("count", 0);
                string time = PlayerPrefs.GetString("time3", "000.00:00:00.0");
                ts = TimeSpan.Parse(time);
                string d = ts.Days.ToString();
                string h = ts.Hours.ToString();
                string m = ts.Minutes.ToString();
                string s = ts.Seconds.ToString();
                string ms = (ts.Milliseconds / 100).ToString();

                if(d.Length < 2) {
                    d = "00" + d;
                } else if(d.Length < 3) {
                    d = "0" + d;
                }

                if(h.Length < 2) {
                    h = "0" + h;
                }

                if(m.Length < 2) {
                    m = "0" + m;
                }

                if(s.Length < 2) {
                    s = "0" + s;
                }

                if(ts.Days == 0) {
                    if(ts.Hours == 0) {
                        if(ts.Minutes == 0) {
                            time = s + "." + ms;
                        } else {
                            time = m + ":" + s + "." + ms;
                        }
                    } else {
                        time = h + ":" + m + ":" + s + "." + ms;
                    }
                } else {
                    time = d + "." + h + ":" + m + ":" + s + "." + ms;
                }
                gameObject.guiText.text = "Moves " + count + "  Time " + time;
                GameObject.Find("panel").SetActive(false);
            } else {
                GameObject.Find("button1").SetActive(false);
            }
        }
    }
}
