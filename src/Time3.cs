/*
 * Counts and shows the 3x3 solving time, kept in the static ts and in PlayerPrefs under time3 so
 * it resumes after a scene load; in training it starts from zero and is never stored.
 */
using UnityEngine;
using System;

/// <summary>
/// gui element, which showing solving Time
/// </summary>
public class Time3 : MonoBehaviour{

    public static string time;
    public static TimeSpan ts;

    private void Start() {
        time = Init.training ? "0.0:0:0.0" : PlayerPrefs.GetString("time3", "0.0:0:0.0");
        ts = TimeSpan.Parse(time);
    }

    private void FixedUpdate() {
        // Adds 80 ms per fixed step only while scrambled and not paused, and stops growing at 365
        // days.
        if(Control.zamiesane && !Menu.on && ts < new TimeSpan(365, 0, 0, 0, 0)) {
            ts = ts.Add(new TimeSpan(0, 0, 0, 0, 80));
        }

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

        // The shown text drops leading zero units as on the end screen, but the stored time always
        // keeps every unit, such as "000.00:01:05.3", so TimeSpan.Parse in Start reads it back.
        if(ts.Days == 0) {
            if(ts.Hours == 0) {
                if(ts.Minutes == 0) {
                    guiText.text = s + "." + ms;
                } else {
                    guiText.text = m + ":" + s + "." + ms;
                }
            } else {
                guiText.text = h + ":" + m + ":" + s + "." + ms;
            }
        } else {
            guiText.text = d + "." + h + ":" + m + ":" + s + "." + ms;
        }

        time = d + "." + h + ":" + m + ":" + s + "." + ms;

        if(!Init.training) {
            PlayerPrefs.SetString("time3", time);
        }
    }
}
