using UnityEngine;

/// <summary>
/// destroy audio source when not playing
/// </summary>
public class DestroyIfNotPlaying : MonoBehaviour{
    void Update() {
        // Objects whose clip has not been set yet are kept, so a sound must be assigned before it
        // can be removed.
        if(audio.clip != null && !audio.isPlaying) {
            Destroy(gameObject);
        }
    }
}
