/*
 * Shows each texture in tex in turn, each for 121 updates (tick climbs from 0 to 120 and the next
 * update switches), then loads Menu0 after the last one.
 */
using UnityEngine;

/// <summary>
/// loading logo
/// </summary>
public class Intro : MonoBehaviour{

    public Texture2D[] tex;

    int id, tick;

    private void Start () {
        guiTexture.texture = tex[0];
    }

    private void Update () {
        if(tick < 120) {
            tick++;
        } else {
            tick = 0;
            id++;
            if(id >= tex.Length) {
                Application.LoadLevel("Menu0");
            } else {
                guiTexture.texture = tex[id];
            }
        }
    }
}
