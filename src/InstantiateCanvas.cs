using UnityEngine;

public class InstantiateCanvas : MonoBehaviour
{
    public Canvas canvas;
    public GameObject canvasGroup;
    bool isCheck = false;

    void Awake()
    {
        //シーン間のオブジェクトの共有
        DontDestroyOnLoad(this.gameObject);

        //表示可能なCanvasの取得
        canvas = GetComponent<Canvas>();
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame because this object survives scene loads; isCheck keeps the
        // reparenting to the first frame the TrainingRoom scene is active.
        if(Application.loadedLevelName == "TrainingRoom" && isCheck == false)
        {
            canvasGroup = GameObject.Find("CanvasGroup");
            // Reparenting under CanvasGroup moves this object into that scene's hierarchy.
            this.gameObject.transform.parent = canvasGroup.transform;
            isCheck = true;
        }
    }
}
