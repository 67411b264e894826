/*
 * Fires the player's bullet from the robot's or the vehicle's spawn point, chosen by Manage.isCar.
 * It hides that fire button for one second and spawns an impact effect where a ray near the screen
 * centre first hits. Enemy deaths, counted in the static EnemyDead, trigger the win.
 */
using UnityEngine;
using System.Collections;

public class BulletController : MonoBehaviour {

	AudioSource mainCamAudio;

	public float speed = 50; // speed of the bullet 

	public GameObject impactEffect;

	bool isMuzzle = true;

	public static bool isFireAnim = false;

	public GameObject BikeFireButton;

	public AudioClip GSound;
	public GameObject RoboFireBtn;

	public GameObject bulletPrefab;

	public Transform bulletSpawn;
	public Transform RobobulletSpawn;

	public GameObject PlayerRobot;

	public bool isFire = false;

	public PlayerManager Manage;
	// Use this for initialization

	public GameObject[] EnemyRobots;
	public static int EnemyDead;
	void Start () {

		// EnemyDead is static, so it is reset on each scene start; otherwise deaths from an
		// earlier level would count toward this one.
		EnemyDead = 0;
		mainCamAudio = GameObject.FindWithTag("MainCamera").transform.GetComponent<AudioSource>();
		// FindGameObjectsWithTag returns only active objects, so robots inactive at Start are not
		// part of the count needed to win.
		EnemyRobots =  GameObject.FindGameObjectsWithTag("EnemyRobot");
	}
	
	// Update is called once per frame
	void Update () {
		// EnemyRobotScript counts each death once. When the count matches the robots found at
		// Start, the win follows 2 seconds later. With no robots present, this happens at once.
		// Update then stops, so the win is started only once.
		if (EnemyDead == EnemyRobots.Length) {
			StartCoroutine(SuccessWait());
			enabled = false;
		}
	}

	public void RoboFireDown()
	{
		// isFire blocks repeat shots until RoboFireUp or the Wait coroutine clears it.
		if(!isFire)
		{
		isFire = true;
		mainCamAudio.PlayOneShot(GSound);
			if (Manage.isCar == false) {

				PlayerRobot.GetComponent<Animator> ().Play ("FireWeaponArmRight");

				GameObject A = Instantiate (bulletPrefab, RobobulletSpawn.transform.position, RobobulletSpawn.transform.rotation);
				A.gameObject.GetComponent<Rigidbody> ().velocity = A.transform.forward * speed;
				RoboFireBtn.gameObject.SetActive (false);
		
			} else {
				GameObject B = Instantiate (bulletPrefab, bulletSpawn.transform.position, bulletSpawn.transform.rotation);
				B.gameObject.GetComponent<Rigidbody> ().velocity = B.transform.forward * speed;
				BikeFireButton.gameObject.SetActive (false);
			}
		isFireAnim = true; 

		Vector3 point = new Vector3 (Screen.width / 2, Screen.height / 2, 0);
		// Integer Random.Range excludes the upper bound, so each offset runs from -10 to 9 pixels.
		point += new Vector3 (Random.Range (-10, 10), Random.Range (-10, 10), 0);

		Ray ray = Camera.main.ScreenPointToRay (point);
		RaycastHit[] hit = Physics.RaycastAll (ray);
		// RaycastAll returns hits in no set order, so they are sorted to make hit[0] the nearest.
		System.Array.Sort (hit, (a, b) => a.distance.CompareTo (b.distance));

		if (hit.Length > 0) {
			// Subtracting normal times -0.2 adds 0.2 along the normal, lifting the effect slightly
			// off the surface.
			Instantiate (impactEffect, hit [0].point - (hit [0].normal * -0.2f), Quaternion.identity);
		}



		StartCoroutine(Wait());
		}
	}

	public void RoboFireUp()
	{
		
		isFire = false;
	}

	IEnumerator SuccessWait()
	{
		yield return new WaitForSeconds(2f);
		GameObject.FindGameObjectWithTag("GameController2").GetComponent<GamePlayController>().Win(); 
	}
	IEnumerator Wait()
	{
		// After the one-second cooldown both buttons come back, whichever one was hidden.
		yield return new WaitForSeconds (1f);
		RoboFireBtn.gameObject.SetActive (true);
		BikeFireButton.gameObject.SetActive (true);
		
		isFire = false;
		isFireAnim = false;

	}
			
}
