/*
 * Removes the object named videoTV once this component starts.
 */
using UnityEngine;

public class DestroyVideoTv : MonoBehaviour
{
	void Start()
	{
		Destroy(GameObject.Find("videoTV"));
	}
}
