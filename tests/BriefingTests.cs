using UnityEngine;
using Xunit;

public class BriefingTests : GameTest
{
    [Fact]
    public void NightBriefingTypesTheLevelsBriefThenOkLoadsThePlay()
    {
        Start("Objective_Scene", level: 2, mode: 1);
        Application.platform = RuntimePlatform.Android;
        AnimSceneController scene = GameObject.FindObjectOfType<AnimSceneController>();
        Assert.False(scene.directionalLight.activeSelf);
        Assert.Same(scene.nightSky, RenderSettings.skybox);
        Assert.Equal(new Color(0.1f, 0.1f, 0.3f, 1), RenderSettings.ambientLight);

        // The panel is still hidden at 2.6s and shown by 3.7s, and by then only the first nine
        // characters of the brief are typed.
        Host.Run(2.6f);
        Assert.False(scene.missionPanel.activeSelf);
        Host.Run(1.1f);
        Assert.True(scene.missionPanel.activeSelf);
        Assert.Equal("Rescue th", scene.missionText.text);

        scene.OnButtonOK();
        // OK clears the typed text and hides the panel before the load starts.
        Assert.Equal("", scene.missionText.text);
        Assert.False(scene.missionPanel.activeSelf);
        Assert.True(scene.fadePanel.activeSelf && scene.loadingPanel.activeSelf);
        Assert.Contains("offer ad requested", log.ToString());
        // The scene change lands on a later frame, not inside OnButtonOK.
        Host.Run(0.1f);
        Assert.Equal("Game_Play", Application.loadedLevelName);
    }

    [Fact]
    public void ModeZeroLightsBothScenesForDay()
    {
        Start("Objective_Scene", mode: 0);
        AnimSceneController scene = GameObject.FindObjectOfType<AnimSceneController>();
        Assert.True(scene.directionalLight.activeSelf);
        Assert.Same(scene.daySky, RenderSettings.skybox);
        Assert.Equal(new Color(1, 0.95f, 0.9f, 1), RenderSettings.ambientLight);

        // Mode 0 must also give day lighting in the play scene: environment lights off, day sky.
        Start("Game_Play", mode: 0);
        Assert.False(Ui.envLights.activeSelf);
        Assert.Same(Ui.daySky, RenderSettings.skybox);
    }
}
