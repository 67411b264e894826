using UnityEngine;

public class FanRotate : MonoBehaviour {

	public bool X,Y,Z;
	public float Speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Enabled axes combine, each turning by Speed degrees per frame.
		if(X)
		{
			transform.Rotate(Speed,0,0);
		}

		if(Y)
		{
			transform.Rotate(0,Speed,0);
		}

		if(Z)
		{
			transform.Rotate(0,0,Speed);
		}
	}


}
