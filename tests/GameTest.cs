using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    // The player's log, where the ad stand-ins write each request.
    protected readonly StringWriter log = new StringWriter();

    protected GameTest()
    {
        System.Console.SetError(log);
    }

    // Boots as the example does and runs the scene's first frame.
    protected static void Start(string scene, int level = 1, int mode = 0, int controls = 0, int open = 1)
    {
        Host.Reset();
        Scenes.Boot(level, mode, controls);
        PlayerPrefs.SetInt("LevelOpen", open);
        Application.LoadLevel(scene);
        Host.Run(0.1f);
    }

    protected static GamePlayController Gpc { get { return GamePlayController.Instance; } }

    protected static GamePlayUIController Ui { get { return GamePlayUIController.Instance; } }

    protected static GameObject Panel(int index)
    {
        return Gpc.allPanels.transform.GetChild(index).gameObject;
    }

    protected static Collider Tagged(string tag)
    {
        return GameObject.FindWithTag(tag).GetComponent<Collider>();
    }

    protected static Collider Thing(string tag)
    {
        return Scenes.Make(tag, tag: tag).AddComponent<Collider>();
    }
}
