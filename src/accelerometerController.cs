/*
 * Each frame sets VehicleControl.steerAmount to the device's x tilt times 1.5.
 */
using UnityEngine;

public class accelerometerController : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {

		VehicleControl.steerAmount = Input.acceleration.x * 1.5f;
	}
}
