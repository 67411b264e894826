using UnityEngine;

public class BusRotator : MonoBehaviour {

	public float rotationSpeed = 0.5f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Turns by a fixed amount each frame, so the turning rate follows the frame rate.
		transform.Rotate (0, rotationSpeed, 0);
	
	}
}
