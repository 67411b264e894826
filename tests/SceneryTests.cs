/*
 * Each test starts a scene by name, finds scenery objects by name or tag, drives them with trigger
 * messages, player moves or tilt input, and advances time with Host.Run before checking the
 * results.
 */
using UnityEngine;
using Xunit;

public class SceneryTests : GameTest
{
    [Fact]
    public void TheBarrierOpensForThePlayerAndClosesFromItsEnd()
    {
        Start("Game_Play");
        GameObject barrier = GameObject.Find("Barrier");
        AnimationState open = barrier.GetComponent<Animation>()["BarrierOpen"];
        Collider car = Tagged("Player");
        barrier.SendMessage("OnTriggerEnter", car);
        Host.Run(0.5f);
        Assert.Equal(0.5f, open.time, 3);
        barrier.SendMessage("OnTriggerExit", car);
        Host.Run(0.3f);
        // After exit and 0.3 s more, the clip time must be 0.7, not the 0.8 that plain forward
        // play would reach.
        Assert.Equal(0.7f, open.time, 3);
    }

    [Fact]
    public void TheCameraHintShowsForThreeSecondsEachEntry()
    {
        Start("Game_Play");
        GameObject hint = GameObject.Find("CameraHint");
        // Two passes check that every entry shows the hint again, not only the first.
        for (int entry = 0; entry < 2; entry++)
        {
            hint.SendMessage("OnTriggerEnter", Tagged("Player"));
            Assert.StartsWith("Please use different Camera angles", Ui.insText.text);
            // The checks at 2.9 s and 3.1 s bracket the three-second display.
            Host.Run(2.9f);
            Assert.True(Ui.insText.gameObject.activeSelf);
            Host.Run(0.2f);
            Assert.False(Ui.insText.gameObject.activeSelf);
        }
    }

    [Fact]
    public void BusAndFanTurnEachFrameAndTheMinimapFollowsTheCar()
    {
        Start("Game_Play");
        Transform bus = GameObject.Find("Bus").transform, fan = GameObject.Find("Fan").transform;
        float busTurn = bus.rotation.eulerAngles.y, fanTurn = fan.rotation.eulerAngles.y;
        GameObject.FindWithTag("Player").transform.position = new Vector3(5, 0, 5);
        Host.Run(1);
        // One second gives 5 degrees of bus turn and 100 of fan turn.
        Assert.Equal(busTurn + 5, bus.rotation.eulerAngles.y, 3);
        Assert.Equal(fanTurn + 100, fan.rotation.eulerAngles.y, 3);
        // The minimap camera takes the car's x and z at a height of 7.5.
        Assert.Equal(new Vector3(5, 7.5f, 5), GameObject.Find("MiniMapCamera").transform.position);
    }

    [Fact]
    public void TheCanvasIsKeptAndMovesUnderTheTrainingRoomsGroupOnce()
    {
        Start("Objective_Scene");
        GameObject group = null;
        // Creates the group only when TrainingRoom loads.
        Host.Scene("TrainingRoom", () => group = Scenes.Make("CanvasGroup"));
        Transform canvas = GameObject.FindObjectOfType<InstantiateCanvas>().transform;
        Assert.Null(canvas.parent);
        Application.LoadLevel("TrainingRoom");
        Host.Run(0.1f);
        Assert.Same(group.transform, canvas.parent);
        // Detaching the canvas and running again shows it is reparented only once.
        canvas.parent = null;
        Host.Run(0.1f);
        Assert.Null(canvas.parent);
    }

    [Fact]
    public void TiltSteersWhileTiltControlsAreChosen()
    {
        Start("Game_Play", controls: 2);
        Input.acceleration = new Vector3(0.4f, 0, -1);
        Host.Run(0.7f);
        // Tilt x of 0.4 under control mode 2 must yield steerAmount 0.6 after 0.7 s.
        Assert.Equal(0.6f, VehicleControl.steerAmount, 4);
    }
}
