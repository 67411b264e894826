using UnityEngine;
using Xunit;

public class AdsTests : GameTest
{
    [Fact]
    public void TimeRunsOutThenAWatchedVideoGivesFiftySecondsAndResumes()
    {
        Start("Game_Play");
        Host.Run(0.7f);
        Assert.True(adsController.instance);
        // A remaining time below the 0.3s run makes the timer expire mid-run, which raises the
        // reward panel and pauses.
        TimeController.timeToCompleteLevel = 0.25f;
        Host.Run(0.3f);
        Assert.True(TimeController.Instance.RewardPannel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.False(Ui.gameControls.activeSelf || Ui.carControls.activeSelf);

        float left = TimeController.timeToCompleteLevel;
        adsController.instance.showRewardedVideo();
        // The reward adds exactly 50 to whatever time was left.
        Assert.Equal(left + 50, TimeController.timeToCompleteLevel);
        Assert.False(TimeController.Instance.RewardPannel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Host.Run(0.7f);
        Assert.True(Ui.gameControls.activeSelf && Ui.carControls.activeSelf);
    }

    [Fact]
    public void AVideoWatchedWhileTimeRemainsGrantsNothing()
    {
        Start("Game_Play");
        float left = TimeController.timeToCompleteLevel;
        adsController.instance.showRewardedVideo();
        // Time had not run out, so neither the timer nor the awarded flag may change.
        Assert.Equal(left, TimeController.timeToCompleteLevel);
        Assert.False(adsController.instance.awarded);
    }
}
