/*
 * Runs a level: it shows only the child of levelObjects matching the saved LevelNo and times play
 * while GamePlayUIController.isStart is set. Win, Failed and Crashed each open a child of
 * allPanels, hide controls, request ads and freeze time. A win also pays 200 cash, fills the stars
 * from health and may unlock the next level.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayController : MonoBehaviour {


	int lvlNo,unLockedLvl;
	public GameObject allPanels;
	public static int lvlPoints = 0;
	public GameObject levelObjects;
	public GamePlayUIController gpuiScript;
    public AudioClip failSound, winSound;
    public Text pointsText, timeText, failText;
    public Image starsEarned;
    public static float percentHealth, distance;

    int ntime;
    float myTime;
    public static GamePlayController Instance;


    void Awake()
    {
        Instance = this;
        int rescueInWater = PlayerPrefs.GetInt("RescueInWater");
        int rescueOnLand = PlayerPrefs.GetInt("RescueOnLand");
        int CrashHelicopter = PlayerPrefs.GetInt("CrashHelicopter");
        int winCount = PlayerPrefs.GetInt("WinCount");
    }
	// Use this for initialization
	void Start () {
		
		Starter();
	}

    public static float percentStars;
	public void Starter()
	{
		lvlNo =  PlayerPrefs.GetInt("LevelNo");
		unLockedLvl =  PlayerPrefs.GetInt("LevelOpen");


		// GetInt gives 0 when LevelNo was never saved, so 1 is stored and the scene reloads with a
		// valid number.
		if(lvlNo==0)
		{
			PlayerPrefs.SetInt("LevelNo",1);
			Application.LoadLevel(Application.loadedLevel);
			return;
		}
		
		for(int i=0;i<levelObjects.transform.childCount;i++)
		{
			levelObjects.transform.GetChild(i).gameObject.SetActive(false);	
		}

		// Level 1 uses child 0. Every child is hidden first, so only one level's objects stay
		// active.
		levelObjects.transform.GetChild(lvlNo-1).gameObject.SetActive(true);
        Time.timeScale = 1.0f;
	}

    void Update()
    {
        if (GamePlayUIController.isStart)
        {
            myTime += Time.deltaTime;
            ntime = (int)myTime;
        }
    }

	public void Win()
	{


        Debug.Log("in win");
        Debug.Log("before :" + percentStars.ToString());

        GetComponent<AudioSource>().PlayOneShot(winSound);

		allPanels.transform.GetChild(2).gameObject.SetActive(true);

        pointsText.text = "Cash Reward: 200$";
        timeText.text = "Time Elapsed: " + ntime + " sec";

        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 200);

        // Dividing by 100 and multiplying by 100 leaves the value as is: health 75 gives 75 and a
        // fill of 0.75.
        percentHealth = (HurdleDetection.health / 100f) * 100;

        starsEarned.fillAmount = percentHealth / 100;


        
        gpuiScript.HideControls();
        // With time scale 0, deltaTime is 0, so the timer in Update stops.
        Time.timeScale = 0;	
		
		// Only a win on the highest unlocked level opens another; replaying an earlier level does
		// not.
		if(lvlNo == unLockedLvl)
		{
			PlayerPrefs.SetInt("LevelOpen" , PlayerPrefs.GetInt("LevelOpen")+1);
		}

        PlayerPrefs.SetInt("WinCount", PlayerPrefs.GetInt("WinCount") + 1);

        // Any exception from the ad calls is swallowed, so the method still completes; in Failed
        // and Crashed this means the time scale is still set to 0.
        try
        {
            JsonIntAds.Instance.ShowInterstitial ();
			JsonIntAds.Instance.ShowIA (true);
		}
        catch
        {

        }
	}

	public void Failed(string msg)
	{

        Debug.Log("in Fail");

        GetComponent<AudioSource>().PlayOneShot(failSound);
                
        failText.text = msg;

		allPanels.transform.GetChild(1).gameObject.SetActive(true);


        gpuiScript.HideControls();

        try
        {
            JsonIntAds.Instance.ShowInterstitial ();
			JsonIntAds.Instance.ShowIA (true);
		}
        catch
        {

        }
		
		Time.timeScale = 0;	
	}

	public void Crashed()
	{

        Debug.Log("in Crash");

        GetComponent<AudioSource>().PlayOneShot(failSound);

        allPanels.transform.GetChild(5).gameObject.SetActive(true);
        gpuiScript.HideControls();

        try {
            JsonIntAds.Instance.ShowInterstitial ();
			JsonIntAds.Instance.ShowIA (true);
		}
        catch {
        }
		
		Time.timeScale = 0;	
	}
}
