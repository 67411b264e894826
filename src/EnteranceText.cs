using UnityEngine;

public class EnteranceText : MonoBehaviour {

	private int lvlNo;

	public GamePlayUIController gpuic;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		lvlNo =  PlayerPrefs.GetInt("LevelNo");
	}

	/// <summary>
	/// The camera hint is shown every time the player enters this trigger, not just the first time.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			gpuic.ShowInsText("Please use different Camera angles for better view of the Police Car.");
		}
	}
	
}
