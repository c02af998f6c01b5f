using UnityEngine;

/// <summary>
/// set singleton and show memory
/// </summary>
public class Mem : MonoBehaviour{

    private void Awake() {
        // Only one instance is kept across scene loads; extra copies are destroyed at once.
        if(FindObjectsOfType(GetType()).Length > 1) {
            DestroyImmediate(gameObject);
        }
    }

	private void Start () {
        WiiUCore.printMemoryStats();
        DontDestroyOnLoad(gameObject);
    }
}
