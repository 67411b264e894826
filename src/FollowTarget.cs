/*
 * After the Update calls each frame, places this object at target plus offset.
 */
using UnityEngine;

public class FollowTarget : MonoBehaviour {

	public Transform target;
	public Vector3 offset = new Vector3(0f,7.5f,0f);

	void LateUpdate()
	{
		transform.position = target.transform.position + offset;
	}
}
