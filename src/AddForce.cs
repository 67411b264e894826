/*
 * Turns a Traffic-tagged object it hits into a burning physics body and, after half a second,
 * knocks it away from this object.
 */
using UnityEngine;
using System.Collections;

public class AddForce : MonoBehaviour {


	public int BulletPower;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.collider.tag == "Traffic")
		{
			col.gameObject.GetComponent<Rigidbody>().isKinematic = false;
			col.gameObject.GetComponent<hoMove>().Pause();
			col.gameObject.GetComponent<hoMove>().StopAllCoroutines();
			col.gameObject.transform.Find("Fire").gameObject.SetActive(true);
			StartCoroutine(ForceWait(col));
		}
	}

	IEnumerator ForceWait(Collision col)
	{
		yield return new WaitForSeconds(0.5f);

		// The push runs from this object to the hit object and is applied as an instant impulse of
		// BulletPower along that line.
		Vector3 direction = (col.gameObject.transform.position - transform.position).normalized;
		col.gameObject.GetComponent<Rigidbody>().AddForce(direction * BulletPower, ForceMode.Impulse);
	}
}
