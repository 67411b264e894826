/*
 * Plays the BarrierOpen clip forward when a Player-tagged collider enters the trigger, and
 * backward from its end when one leaves.
 */
using UnityEngine;

public class BarrierOpen : MonoBehaviour {

	public Animation barrierAnim;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			barrierAnim.GetComponent<Animation>()["BarrierOpen"].speed = 1;
			barrierAnim.GetComponent<Animation>().Play("BarrierOpen");
		}
	}

	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			barrierAnim.GetComponent<Animation>()["BarrierOpen"].speed = -1;
			// For reverse play the time must start at the clip's end; from zero there would be
			// nothing to play back.
			barrierAnim.GetComponent<Animation>()["BarrierOpen"].time = barrierAnim.GetComponent<Animation>()["BarrierOpen"].length;
			barrierAnim.GetComponent<Animation>().Play("BarrierOpen");
		}
	}


}
