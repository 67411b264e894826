using UnityEngine;

/// <summary>
/// The level timer: when the time limit runs out the game pauses and offers a rewarded video.
/// </summary>
public class TimeController : MonoBehaviour {

    public float levelTime;
    public GameObject RewardPannel;
    public static float timeToCompleteLevel;
    public static bool isTimeOver;
    public static TimeController Instance;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        timeToCompleteLevel = levelTime;
        isTimeOver = false;
    }

    void Update()
    {
        if (GamePlayUIController.isTime && !isTimeOver)
        {
            timeToCompleteLevel -= Time.deltaTime;
            if (timeToCompleteLevel <= 0)
            {
                isTimeOver = true;
                Time.timeScale = 0;
                RewardPannel.SetActive(true);
                GamePlayUIController.Instance.HideControls();
            }
        }
    }
}
