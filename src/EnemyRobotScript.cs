/*
 * Drives an enemy robot that targets whichever of the police car or the player robot is active.
 * Within 25 units it pauses its hoMove patrol and shoots once per second. It dies when bullet hits
 * empty its health bar.
 */
using UnityEngine;
using System.Collections;

public class EnemyRobotScript : MonoBehaviour {

	hoMove hm;
	Animator anim;

	/// <summary>
	/// Static, so shared by every robot in the scene.
	/// </summary>
	public static int RoboDead,RoboDeadAchivement;
	bool isDead = false;

	float dist;
	public GameObject gpc;
	public GameObject PoliceCar,PlayerRobot;
	public GameObject Robobullet;
	public GameObject RoboFlash;
	public bool isCar = false,isRobot = false;
	public float speed;
	public Transform RobobulletSpawn;
	public Transform target;
	public UnityEngine.UI.Image roboHealthbar;
	public MapMarker mp;
	// Use this for initialization
	void Start () {
		mp = GetComponent<MapMarker>();
		hm = GetComponent<hoMove>();
		anim = GetComponent<Animator>();

		gpc = GameObject.FindGameObjectWithTag("GameController");

		if (isCar) {
			transform.LookAt(PoliceCar.transform);
		}
		if (isRobot) {
			transform.LookAt(PlayerRobot.transform);
		}
	}
	
	// Update is called once per frame
	float shootTime = 1f;
	void Update () {
		Debug.Log ("RoboDead ==== "+RoboDead);
		// The flash of last frame's shot goes off, so each shot shows it for one frame.
		RoboFlash.SetActive(false);
		if (isCar)
		{
			dist = Vector3.Distance(PoliceCar.transform.position, transform.position);
			target = PoliceCar.transform;
		}
		if (isRobot) {
			dist = Vector3.Distance(PlayerRobot.transform.position, transform.position);
			target = PlayerRobot.transform;
		}
		// The isDead flag makes the death step run once. It adds one to BulletController.EnemyDead
		// and to both static counters, shows child 0, and disables the robot 3 s later.
		if (roboHealthbar.fillAmount <= 0 && !isDead) {
			BulletController.EnemyDead++;

			isDead = true;
			hm.Stop ();
			anim.Play ("death");
			transform.GetChild (0).gameObject.SetActive (true);
			speed = 0;
			mp.isActive = false;
			RoboDead++;
			RoboDeadAchivement++;		
			StartCoroutine (Wait ());
		}

		// Within 25 units the robot stops patrolling, faces its target and fires once per second;
		// out of range a living robot walks on.
		if(dist<=25)
		{
			shootTime -= Time.deltaTime;
			hm.Pause();

			
			transform.LookAt(target);
			if(shootTime<=0)
			{
			ShootPlayer();
			}
		}
		else if (!isDead) {
			hm.Resume();
			anim.Play("walk");
		}	
		// The target flags are updated after the distance step, so a vehicle switch takes effect
		// next frame; if both are active, the car wins because it is checked last.
		if (PlayerRobot.activeSelf) {
			isRobot = true;
			isCar = false;
		}

		if (PoliceCar.activeSelf) {
			isCar = true;
			isRobot = false;
		}

	}
	
	void ShootPlayer()
	{

		
		if (!isDead) {

			transform.LookAt(target);
			anim.Play("shoot");

			// The bullet's velocity is this robot's speed along the spawn point's forward axis.
			GameObject b = Instantiate (Robobullet, RobobulletSpawn.transform.position, RobobulletSpawn.transform.rotation);
			b.gameObject.GetComponent<Rigidbody> ().velocity = b.transform.forward * speed;

			RoboFlash.SetActive(true);
			hm.Pause();

			shootTime = 1f;
			
			Debug.Log("IN SHOOT PALYER");
			
			
		}
		
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Bullet")
		{
			// Each Bullet-tagged hit removes 0.35, so a full bar goes 1, 0.65, 0.3 and is empty on
			// the third hit.
			roboHealthbar.fillAmount-=0.35f;
		}
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds (3f);
		this.gameObject.SetActive (false);
	}
}
