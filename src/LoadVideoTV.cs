using UnityEngine;

/// <summary>
/// create GUI element displaying video on TV
/// </summary>
public class LoadVideoTV : MonoBehaviour{

    public GameObject videoTV;

    void Start() {
        // Checks by name so that returning to a scene does not make a second persistent video
        // object.
        if(GameObject.Find("videoTV") == null) {
            GameObject go = Instantiate(videoTV) as GameObject;
            DontDestroyOnLoad(go);
            // The name is set so the check above finds this object later.
            go.transform.name = "videoTV";
        }
    }
}
