/*
 * Runs the in-game interface of a level: it applies day or night lighting from the stored Mode,
 * shows the input scheme chosen in the stored Controls value, and handles the pause, resume,
 * restart, next level and main menu buttons. Most state comes from PlayerPrefs. Update rereads the
 * level, car and cash values every frame, so the level image and cash text follow changes made
 * elsewhere. Pausing sets Time.timeScale to 0 and hides the controls, and resume, main menu and
 * next level each set it back to 1. Instance, isTime and isStart are public statics that other
 * scripts can read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GamePlayUIController : MonoBehaviour {

    /// <summary>
    /// l is only ever reset to 0, in AllStaticZero; lvlNo, unLockedLvl and carNo are copies of
    /// PlayerPrefs values that are refreshed in Update.
    /// </summary>
    int lvlNo; int unLockedLvl; int carNo; int controlNo, l;
    /// <summary>
    /// Day and night ambient colours are set in the Inspector; Awake builds each Color in r, g, b,
    /// a order even though the fields are declared r, b, g, a.
    /// </summary>
    [Serializable]
    public class AmbientColors {
        [Serializable]
        public class ColorDay {
            public float r1, b1, g1, a1;
        }
        [Serializable]
        public class ColorNight {
            public float r2, b2, g2, a2;
        }
        public ColorDay colorDay;
        public ColorNight colorNight;
    }
    public AmbientColors ambientColors;
    public GameObject carControls, RobotControlles, arrowLeft, arrowRight, steer;
    public GameObject MainCam;
    public GameObject PlayerRobot;
    public GameObject gameControls;
    public GameObject RainEffect;
    public Material daySky;
    public Material nightSky;
    public GameObject[] rewindBtn;
    public GameObject allPanels, miniMapObjs, lvlsImages;
    public GamePlayController gpc;
    public AudioClip clip;
    public AudioSource audioSource;
    public TimeController tc;
    public SetAllForLevels scriptSetAll;
    public Text missionText, insText, cashText;
    public bool isMissionTyping, isPaused, isPressed;
    public static bool isTime = false, isRewind, isStart;
    public AudioClip btnPress;
    public string mission1;
    public GameObject directionalLight, envLights;
    public static GamePlayUIController Instance;
    // Use this for initialization
    void Awake()
    {
        Instance = this;
        JsonIntAds.Instance.ShowIA(false);
        adsController.instance.showHideBanner(false);
        lvlNo = PlayerPrefs.GetInt("LevelNo");
        // Mode 1 selects night: environment lights on, night skybox and colorNight ambient. Mode 0
        // selects day with the lights off; any other Mode leaves the scene lighting as it is.
        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            envLights.gameObject.SetActive(true);
            RenderSettings.skybox = nightSky;

            RenderSettings.ambientLight = new Color(ambientColors.colorNight.r2, ambientColors.colorNight.g2, ambientColors.colorNight.b2, ambientColors.colorNight.a2);
        }
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            envLights.gameObject.SetActive(false);
            RenderSettings.skybox = daySky;
            RenderSettings.ambientLight = new Color(ambientColors.colorDay.r1, ambientColors.colorDay.g1, ambientColors.colorDay.b1, ambientColors.colorDay.a1);
        }

    }
    void Start()
    {
        HurdleDetectionBikeChase.health = 100;
        // Only levels 4 and 8 get rain; every other level switches the effect off.
        if (lvlNo == 4 || lvlNo == 8)
        {
            RainEffect.SetActive(true);
        }
        else
        {
            RainEffect.SetActive(false);
        }
        Starter();

    }
    /// <summary>
    /// Can be called again to reinitialise: it rereads the level, unlock and control choices,
    /// resets the shared health and parking flags, then starts showing the controls after their
    /// delays.
    /// </summary>
    public void Starter()
    {
        lvlNo = PlayerPrefs.GetInt("LevelNo");
        unLockedLvl = PlayerPrefs.GetInt("unLockedLevel");
        controlNo = PlayerPrefs.GetInt("Controls");
        AllStaticZero();
        ShowControls();
        isTime = true;
        isStart = true;
        insText.gameObject.SetActive(false);
    }
    void Update()
    {
        lvlNo = PlayerPrefs.GetInt("LevelNo");
        carNo = PlayerPrefs.GetInt("CarNo");
        unLockedLvl = PlayerPrefs.GetInt("unLockedLevel");
        // Enables the image for the current level, so LevelNo 3 shows child 2; LevelNo must be at
        // least 1 and no higher than the child count, or GetChild throws.
        lvlsImages.transform.GetChild(lvlNo - 1).gameObject.SetActive(true);
        if (!moveControl.once)
        {
            rewindBtn[0].SetActive(false);
        }
        // The isPaused check stops a second Escape from running the pause again while the pause
        // panel is open.
        if (!isPaused && Input.GetKeyUp(KeyCode.Escape))
        {
            OnButtonPause();
        }
        cashText.text = PlayerPrefs.GetInt("TotalCash").ToString();
    }



    public void OnButtonMainMenu()
    {
        GetComponent<AudioSource>().PlayOneShot(btnPress);
        // Restores normal time because the menu may be left from the pause panel, where timeScale
        // is 0.
        Time.timeScale = 1;
        Application.LoadLevel("Main_Menu");
    }
    public void OnBtnOk()
    {
    }

    public void OnBtnLightPress()
    {
        // Toggles the first child of the object tagged Player, which is looked up again on every
        // press.
        if (!isPressed)
        {
            GameObject.FindWithTag("Player").transform.GetChild(0).gameObject.SetActive(true);
            isPressed = true;
        }
        else if (isPressed)
        {
            GameObject.FindWithTag("Player").transform.GetChild(0).gameObject.SetActive(false);
            isPressed = false;
        }


    }
    public void ShowInsText(string ins)
    {
        insText.gameObject.SetActive(true);
        insText.text = ins + "";
        // The timer of an earlier hint is stopped, so the new one shows its full 3 seconds.
        StopCoroutine("InsWait");
        StartCoroutine("InsWait");
    }
    IEnumerator InsWait()
    {
        yield return new WaitForSeconds(3.0f);
        insText.text = string.Empty;
        insText.gameObject.SetActive(false);
    }
    public void OnButtonNextLevel()
    {
        // Level 10 counts as the last: from it the button goes to level selection without changing
        // LevelNo. Otherwise LevelNo 5 becomes 6 and the objective scene loads.
        if (lvlNo != 10)
        {
            PlayerPrefs.SetInt("LevelNo", PlayerPrefs.GetInt("LevelNo") + 1);
            GetComponent<AudioSource>().PlayOneShot(btnPress);
            Application.LoadLevel("Objective_Scene");
            for (int i = 0; i < allPanels.transform.childCount; i++)
            {
                allPanels.transform.GetChild(i).gameObject.SetActive(false);
            }
            Time.timeScale = 1;
            AllStaticZero();
        }
        else
        {
            Application.LoadLevel("Level_Selection");
        }

    }

    public void RoboSwimDown()
    {
        PlayerRobot.GetComponent<Animator>().Play("Swimming");
    }

    public void RoboSwimUp()
    {
        PlayerRobot.GetComponent<Animator>().Play("Idle");
    }

    public void ResetPlayerPosition()
    {

    }

    public void OnButtonPause() {
        GetComponent<AudioSource>().PlayOneShot(btnPress);
        // With timeScale at 0, scaled-time waits freeze too, so a running ShowControl or InsWait
        // coroutine stalls until resume.
        Time.timeScale = 0;
        isPaused = true;
        // Child 0 of allPanels is the panel shown on pause; resume hides every child.
        allPanels.transform.GetChild(0).gameObject.SetActive(true);
        HideControls();
        if (Application.platform == RuntimePlatform.Android)
        {
            StartAppAd.instance.showOfferAd();
        }

        JsonIntAds.Instance.ShowIA(true);

    }
    public void OnButtonResumeLevel() {
        GetComponent<AudioSource>().PlayOneShot(btnPress);
        Time.timeScale = 1f;
        isPaused = false;
        for (int i = 0; i < allPanels.transform.childCount; i++) {
            allPanels.transform.GetChild(i).gameObject.SetActive(false);
        }
        ShowControls();
        JsonIntAds.Instance.ShowIA(false);

    }
    public void OnButtonRestartLevel()
    {
        // Static values outlive a scene load, so health and parking state are reset before the
        // objective scene is loaded again.
        AllStaticZero();
        Application.LoadLevel("Objective_Scene");
        GetComponent<AudioSource>().PlayOneShot(btnPress);
    }
    public void AllStaticZero()
    {
        HurdleDetection.health = 100;
        ParkingInside.isParkOk = false;
        l = 0;
    }
    public void ShowControls()
    {
        StartCoroutine(ShowControl());
    }
    /// <summary>
    /// After 0.1 s it shows the steering widgets for controlNo: 0 gives arrows, 1 the on-screen
    /// wheel, 2 tilt through accelerometerController; any other value leaves them untouched. After
    /// another 0.5 s it shows the car or robot panel, chosen by PlayerManager.isCar on the main
    /// camera, and then the minimap.
    /// </summary>
    IEnumerator ShowControl()
    {
        yield return new WaitForSeconds(0.1f);

        if (controlNo == 0)
        {
            arrowLeft.gameObject.SetActive(true);
            arrowRight.gameObject.SetActive(true);
            steer.gameObject.SetActive(false);
            GetComponent<accelerometerController>().enabled = false;
            GetComponent<SteeringWheelCanvas>().enabled = false;
        }
        else if (controlNo == 1)
        {
            arrowLeft.gameObject.SetActive(false);
            arrowRight.gameObject.SetActive(false);
            steer.gameObject.SetActive(true);
            GetComponent<accelerometerController>().enabled = false;
            GetComponent<SteeringWheelCanvas>().enabled = true;
        }
        else if (controlNo == 2)
        {
            arrowLeft.gameObject.SetActive(false);
            arrowRight.gameObject.SetActive(false);
            steer.gameObject.SetActive(false);
            GetComponent<accelerometerController>().enabled = true;
            GetComponent<SteeringWheelCanvas>().enabled = false;
        }
        gameControls.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        if (MainCam.GetComponent<PlayerManager>().isCar)
        {
            carControls.gameObject.SetActive(true);
        }
        else
        {
            RobotControlles.gameObject.SetActive(true);
        }
        miniMapObjs.gameObject.SetActive(true);
    }
    /// <summary>
    /// Hides the shared control panels and the minimap but leaves the arrow, wheel and tilt choices
    /// as they are, so ShowControl can set them again on resume.
    /// </summary>
    public void HideControls()
    {


        carControls.gameObject.SetActive(false);
        RobotControlles.gameObject.SetActive(false);

        gameControls.gameObject.SetActive(false);
        miniMapObjs.gameObject.SetActive(false);
    }
}
