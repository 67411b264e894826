/*
 * Sets day or night lighting from the saved Mode, then after a short delay opens the mission panel
 * and types the current level's mission one character at a time, with a sound for each step. The
 * OK button clears the panel, fades the screen, shows the loading panel and loads the gameplay
 * scene. Update moves the fade panel's alpha toward opaque or clear depending on isFade, which
 * StartFade switches on and then off.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AnimSceneController : MonoBehaviour {
    [System.Serializable]
    public class AmbientColors
    {
        [System.Serializable]
        public class ColorDay
        {
            public float r1, b1, g1, a1;
        }
        [System.Serializable]
        public class ColorNight
        {
            public float r2, b2, g2, a2;
        }
        public ColorDay colorDay;
        public ColorNight colorNight;
    }
    public AmbientColors ambientColors;


	private int lvlNo;
    public GameObject directionalLight;
    public Material daySky, nightSky;
    public GameObject mainCamera;
    public GameObject missionPanel;
    public GameObject fadePanel;
    public GameObject loadingPanel;
    public Text missionText;
    public string mission1;
    public AudioClip clip;
	public AudioClip btnPress;

    public bool isMissionTyping;
	public bool isFade;
    int l;
	// Use this for initialization
	void Awake(){
        // Mode 1 gives night and 0 gives day; any other value leaves the scene's own skybox, light
        // and ambient colour.
        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            directionalLight.gameObject.SetActive(false);
            RenderSettings.skybox = nightSky;
            RenderSettings.ambientLight = new Color(ambientColors.colorNight.r2,ambientColors.colorNight.g2,ambientColors.colorNight.b2,ambientColors.colorNight.a2);
        }
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            directionalLight.gameObject.SetActive(true);
            RenderSettings.skybox = daySky;
            RenderSettings.ambientLight = new Color(ambientColors.colorDay.r1, ambientColors.colorDay.g1, ambientColors.colorDay.b1,ambientColors.colorDay.a1);
        }

		lvlNo =  PlayerPrefs.GetInt("LevelNo");

        JsonIntAds.Instance.ShowIA(true);
    }
	void Start () {
		lvlNo =  PlayerPrefs.GetInt("LevelNo");
        // WaitForSeconds runs on scaled time, so the time scale is reset to 1 before the delays
        // start.
        Time.timeScale = 1;
        StartCoroutine(CamSwitch());
	}





    /// <summary>
    /// The panel appears 2.75 s after Start: 0.75 s here plus the 2 s Invoke.
    /// </summary>
    IEnumerator CamSwitch()
    {
        yield return new WaitForSeconds(0.75f);

        Invoke("Starter", 2);
    }

	public void Starter()
	{
        missionPanel.SetActive(true);
        missionText.gameObject.SetActive(true);
		// A level number outside 1 to 10 opens the panel with no text and starts no typing.
		if(lvlNo==1)
		{
			mission1 = "Rescue the injured person in the forest and save his life.";
			StartMissionMessage (0.1f, mission1);
		}
		if(lvlNo==2)
		{
			mission1 = "Rescue the drowning person in the sea and take him to the hospital.";
			StartMissionMessage (0.1f, mission1);
		}
		if(lvlNo==3)
		{
			mission1 = "Rescue 2 injured person in the forest and take him to the hospital to save their life.";
			StartMissionMessage (0.1f, mission1);
		}

		if(lvlNo==4)
		{
			mission1 = "Rescue 1 injured person in the forest and 1 drowning person in the sea, take them to the hospital to save their life.";
			StartMissionMessage (0.1f, mission1);
		}
		if(lvlNo==5)
		{
			mission1 = "Rescue 2 drowning person in the sea and take them to the hospital.";
			StartMissionMessage (0.1f, mission1);
		}
		if(lvlNo==6)
		{
			mission1 = "Rescue the person that get injured by an accident in the city, take him to the hospital.";
			StartMissionMessage (0.1f, mission1);
		}
		if(lvlNo==7)
		{
			mission1 = "Rescue 1 drowning person in the sea and 1 injured person in the forest, take them to the hospital to save their life.";
			StartMissionMessage (0.1f, mission1);
		}
		if(lvlNo==8)
		{
			mission1 = "Rescue 1 injured person in the forest and a person that get injured by an accident in the city, take him to the hospital.";
			StartMissionMessage (0.1f, mission1);
		}
		if(lvlNo==9)
		{
			mission1 = "Rescue 2 drowning person in the sea and take them to the hospital.";
			StartMissionMessage (0.1f, mission1);
		}
		if(lvlNo==10)
		{
			mission1 = "Rescue 1 drowning person in the sea and 1 injured person in the forest, take them to the hospital to save their life.";
			StartMissionMessage (0.1f, mission1);
		}

	}

	public void StartMissionMessage(float showtime,string str)
	{
		StopAllCoroutines();
		isMissionTyping = false;
		StartCoroutine (MissionCorutine (showtime,str));
	}
	/// <summary>
	/// Each call appends mission1[l] and advances l while l is below st.Length; Starter passes
	/// mission1 as both. At the end it sets isMissionTyping, which ends the chain.
	/// </summary>
	public void missionOne(string st)
	{		
		if(l<st.Length)
		{
			missionText.text = missionText.text + mission1[l];
			l++;
		}
		else{
		isMissionTyping = true;
		}
		
	}
	/// <summary>
	/// Each run waits t, plays the clip, adds a character and starts a new run. At 0.1 s a
	/// 60-character text takes about 6 s, and the run that finds the end still plays the clip once
	/// more.
	/// </summary>
	IEnumerator MissionCorutine(float t , string str)
	{
		
		if(!isMissionTyping)
		{
		yield return new WaitForSeconds (t);
		GetComponent<AudioSource> ().PlayOneShot (clip);
		missionOne (str);
		StartCoroutine (MissionCorutine (t , str));
		}
	}

	public void OnButtonOK()
	{
		GetComponent<AudioSource> ().PlayOneShot (btnPress);
		Time.timeScale = 1;
		// Typing stops before the text is cleared, so no character lands afterwards; OnFade comes
		// later, so its coroutine is not stopped as well.
		StopAllCoroutines();
        missionText.text = string.Empty;
        missionPanel.SetActive(false);
        missionText.gameObject.SetActive(false);
        OnFade();
        loadingPanel.SetActive(true);
        Application.LoadLevel("Game_Play");

		if (Application.platform == RuntimePlatform.Android) {
			StartAppAd.instance.showOfferAd ();
		}
	}

    private void Update()
    {
		// Alpha changes per frame: rising by 0.075 it goes from 0 past 1 in 14 frames, and falling
		// by 0.05 it takes 20 frames, so the speed follows the frame rate.
		if (isFade) {
			if(fadePanel.transform.GetComponent<Image>().color.a<1)
				fadePanel.transform.GetComponent<Image>().color += new Color(0,0,0,0.075f);	
		}
		else if(fadePanel.transform.GetComponent<Image>().color.a> 0)
		{
		
			fadePanel.transform.GetComponent<Image>().color -= new Color(0,0,0,0.05f);	
		}
    }
    public void OnFade()
    {
		StartCoroutine (StartFade ());
    }
	/// <summary>
	/// The panel darkens for 0.55 s, clears for 0.9 s, then is hidden.
	/// </summary>
	IEnumerator StartFade()
	{
		fadePanel.gameObject.SetActive (true);
		isFade = true;
		yield return new WaitForSeconds (0.55f);
		isFade = false;
		yield return new WaitForSeconds (0.9f);
		fadePanel.gameObject.SetActive (false);

	}
}
