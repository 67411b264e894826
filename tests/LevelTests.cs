using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void OnlyTheLevelsObjectsShowAndWholeSecondsCount()
    {
        Start("Game_Play", level: 3);
        Transform levels = Gpc.levelObjects.transform;
        // Level 3 shows only child 2 of ten: level numbers start at 1, children at 0.
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 10).Where(i => levels.GetChild(i).gameObject.activeSelf));
        Host.Run(3);
        Gpc.Win();
        // 3 seconds of play are shown as whole seconds.
        Assert.Equal("Time Elapsed: 3 sec", Gpc.timeText.text);
    }

    [Fact]
    public void UnsetLevelIsStoredAsOneAndTheSceneReloads()
    {
        // Level 0 counts as unset, so it is stored as 1 and the scene reloads with the first
        // level's objects.
        Start("Game_Play", level: 0);
        GamePlayController first = Gpc;
        Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
        Host.Run(0.1f);
        Assert.NotSame(first, Gpc);
        Assert.True(Gpc.levelObjects.transform.GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void WinPaysStarsAtHealthUnlocksAndPauses_FailAndCrashShowTheirPanels()
    {
        Start("Game_Play");
        PlayerPrefs.SetInt("TotalCash", 100);
        Host.Run(0.7f);
        HurdleDetection.health = 70;
        // Health 70 gives 0.7 of the stars, and the 200 reward on top of 100 cash makes 300. The
        // win opens level 2, pauses and hides the controls.
        Gpc.Win();
        Assert.True(Panel(2).activeSelf);
        Assert.Equal("Cash Reward: 200$", Gpc.pointsText.text);
        Assert.Equal(300, PlayerPrefs.GetInt("TotalCash"));
        Assert.Equal(0.7f, Gpc.starsEarned.fillAmount, 3);
        Assert.False(Ui.gameControls.activeSelf || Ui.carControls.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(2, PlayerPrefs.GetInt("LevelOpen"));
        Assert.Equal(1, PlayerPrefs.GetInt("WinCount"));
        Assert.Contains("interstitial requested", log.ToString());

        // Fail and crash still show their own panels after a win.
        Gpc.Failed("Out of fuel");
        Assert.True(Panel(1).activeSelf);
        Assert.Equal("Out of fuel", Gpc.failText.text);
        Gpc.Crashed();
        Assert.True(Panel(5).activeSelf);
    }

    [Fact]
    public void AReplayedLevelUnlocksNothing()
    {
        // Winning a level below the highest open one leaves LevelOpen at 3.
        Start("Game_Play", open: 3);
        Gpc.Win();
        Assert.Equal(3, PlayerPrefs.GetInt("LevelOpen"));
    }

    [Fact]
    public void NightRainyLevelWithTiltShowsItsImageCarControlsAndCash()
    {
        // Controls 2 is tilt: arrows and wheel hidden, accelerometer on. Level 4 shows image 3 and
        // rain.
        Start("Game_Play", level: 4, mode: 1, controls: 2);
        PlayerPrefs.SetInt("TotalCash", 450);
        Host.Run(0.7f);
        Assert.True(Ui.envLights.activeSelf);
        Assert.Same(Ui.nightSky, RenderSettings.skybox);
        Assert.True(Ui.RainEffect.activeSelf);
        Assert.True(Ui.lvlsImages.transform.GetChild(3).gameObject.activeSelf);
        Assert.False(Ui.arrowLeft.activeSelf || Ui.arrowRight.activeSelf || Ui.steer.activeSelf);
        Assert.True(Ui.GetComponent<accelerometerController>().enabled);
        Assert.False(Ui.GetComponent<SteeringWheelCanvas>().enabled);
        Assert.True(Ui.gameControls.activeSelf && Ui.carControls.activeSelf && Ui.miniMapObjs.activeSelf);
        Assert.False(Ui.RobotControlles.activeSelf);
        Assert.Equal("450", Ui.cashText.text);
    }

    [Fact]
    public void ArrowsOrWheelAndRobotControlsOnADryLevel()
    {
        // Controls 0 is arrows, and with the car flag off the robot controls replace the car
        // controls.
        Start("Game_Play", controls: 0);
        Ui.MainCam.GetComponent<PlayerManager>().isCar = false;
        Host.Run(0.7f);
        Assert.False(Ui.RainEffect.activeSelf);
        Assert.True(Ui.arrowLeft.activeSelf && Ui.arrowRight.activeSelf && !Ui.steer.activeSelf);
        Assert.False(Ui.GetComponent<accelerometerController>().enabled || Ui.GetComponent<SteeringWheelCanvas>().enabled);
        Assert.True(Ui.RobotControlles.activeSelf && !Ui.carControls.activeSelf);

        // Controls 1 is the steering wheel.
        Start("Game_Play", controls: 1);
        Host.Run(0.7f);
        Assert.True(Ui.steer.activeSelf && !Ui.arrowLeft.activeSelf);
        Assert.True(Ui.GetComponent<SteeringWheelCanvas>().enabled && !Ui.GetComponent<accelerometerController>().enabled);
    }

    [Fact]
    public void PauseResumeRestartMainMenuAndNextLevel()
    {
        Start("Game_Play", level: 2);
        // An empty Main_Menu scene is registered so a load of it has a target.
        Host.Scene("Main_Menu", () => { });
        Host.Run(0.7f);
        Ui.OnButtonPause();
        Assert.True(Panel(0).activeSelf && Ui.isPaused);
        Assert.Equal(0, Time.timeScale);
        Assert.False(Ui.gameControls.activeSelf);
        Ui.OnButtonResumeLevel();
        Assert.False(Panel(0).activeSelf || Ui.isPaused);
        Assert.Equal(1, Time.timeScale);
        Host.Run(0.7f);
        // After resuming, the controls return only after a 0.7s run.
        Assert.True(Ui.gameControls.activeSelf && Ui.carControls.activeSelf);

        HurdleDetection.health = 40;
        // Restart resets health to 100 at once and returns to the briefing scene.
        Ui.OnButtonRestartLevel();
        Assert.Equal(100, HurdleDetection.health);
        Host.Run(0.1f);
        Assert.Equal("Objective_Scene", Application.loadedLevelName);

        Start("Game_Play", level: 2);
        Host.Scene("Main_Menu", () => { });
        Ui.OnButtonMainMenu();
        Host.Run(0.1f);
        Assert.Equal("Main_Menu", Application.loadedLevelName);

        Start("Game_Play", level: 2);
        // Next level stores the following number before the load.
        Ui.OnButtonNextLevel();
        Assert.Equal(3, PlayerPrefs.GetInt("LevelNo"));
        Host.Run(0.1f);
        Assert.Equal("Objective_Scene", Application.loadedLevelName);
    }

    [Fact]
    public void NextAfterTheTenthLevelGoesToLevelSelection()
    {
        // Level 10 is the last, so next goes to level selection and LevelNo stays 10.
        Start("Game_Play", level: 10);
        Host.Scene("Level_Selection", () => { });
        Ui.OnButtonNextLevel();
        Host.Run(0.1f);
        Assert.Equal("Level_Selection", Application.loadedLevelName);
        Assert.Equal(10, PlayerPrefs.GetInt("LevelNo"));
    }

    [Fact]
    public void EscapePausesOnlyWhenNotPaused()
    {
        Start("Game_Play");
        Host.Release(KeyCode.Escape);
        Host.Run(0.1f);
        Assert.True(Ui.isPaused && Panel(0).activeSelf);
        // Counts interstitial requests to show that a second Escape while paused adds none.
        int asked = log.ToString().Split("ShowIA(True)").Length;
        Host.Release(KeyCode.Escape);
        Host.Run(0.1f);
        Assert.Equal(asked, log.ToString().Split("ShowIA(True)").Length);
    }

    [Fact]
    public void HeadlightToggleInstructionForThreeSecondsAndRobotSwim()
    {
        Start("Game_Play");
        GameObject headlight = GameObject.FindWithTag("Player").transform.GetChild(0).gameObject;
        Ui.OnBtnLightPress();
        Assert.True(headlight.activeSelf);
        Ui.OnBtnLightPress();
        Assert.False(headlight.activeSelf);

        // Instruction text shows for 3 seconds: still up at 2.9, gone by 3.1.
        Ui.ShowInsText("Land on the roof");
        Assert.True(Ui.insText.gameObject.activeSelf);
        Assert.Equal("Land on the roof", Ui.insText.text);
        Host.Run(2.9f);
        Assert.True(Ui.insText.gameObject.activeSelf);
        Host.Run(0.2f);
        Assert.False(Ui.insText.gameObject.activeSelf);

        Animator robot = Ui.PlayerRobot.GetComponent<Animator>();
        Ui.RoboSwimDown();
        Assert.Equal("Swimming", robot.state);
        Ui.RoboSwimUp();
        Assert.Equal("Idle", robot.state);
    }
}
