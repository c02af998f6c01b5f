/*
 * Calls WiiUNexPlugin.UpdateNexPlugin every five seconds. When that returns false, it logs and
 * destroys its own object, which ends the cycle.
 */
using UnityEngine;
using System.Collections;

public class KeepAliver : MonoBehaviour {

	void Start() {
		StartCoroutine(SendKeepAlivePacket());
	}

	IEnumerator SendKeepAlivePacket() {
		yield return new WaitForSeconds(5f);
		if (WiiUNexPlugin.UpdateNexPlugin()) {
			StartCoroutine(SendKeepAlivePacket());
		} else {
			print ("Keep alive packet was sent. - KO");
			Destroy(this.gameObject);
		}
	}
}
