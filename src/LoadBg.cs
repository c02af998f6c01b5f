using UnityEngine;

/// <summary>
/// load background for opions
/// </summary>
public class LoadBg : MonoBehaviour{

    void Start() {
        // The background id is appended to the resource path, so resources must exist for every id
        // a button can pick.
        guiTexture.texture = Resources.Load("Game/background-wiiu" + Options.bg) as Texture2D;
    }
}
