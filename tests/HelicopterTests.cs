using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HelicopterTests : GameTest
{
    static HeliParking Heli { get { return GameObject.FindObjectOfType<HeliParking>(); } }

    /// <summary>
    /// Read through Heli each time so it follows the current scene.
    /// </summary>
    static Image Bar { get { return Heli.HeliParkingImage.GetComponent<Image>(); } }

    [Fact]
    public void ParkingCountsOnceAndTheDropUnloadsWhenTheBarIsFull()
    {
        Start("Game_Play");
        HeliParking heli = Heli;
        Collider parking = Tagged("Parking");
        int parked = ParkingTurnOn.Park;
        // Entering twice must count the parking once and remove its map marker, and the spot hides
        // within two seconds.
        heli.gameObject.SendMessage("OnTriggerEnter", parking);
        heli.gameObject.SendMessage("OnTriggerEnter", parking);
        Assert.True(heli.TransformButton.gameObject.activeSelf);
        Assert.Null(parking.GetComponent<MapMarker>());
        Assert.Equal(parked + 1, ParkingTurnOn.Park);
        Host.Run(2);
        Assert.False(parking.gameObject.activeSelf);

        heli.Manager.isCar = false;
        Collider drop = Tagged("PassengerDownParking");
        int stays = 0;
        // The cap of 200 ends the loop if the bar never fills. Each stay adds about 0.01, so
        // unloading takes 100 or 101 stays depending on float rounding.
        for (; heli.Patient[0].activeSelf && stays < 200; stays++)
        {
            Assert.True(Bar.fillAmount < 1);
            heli.gameObject.SendMessage("OnTriggerStay", drop);
        }
        Assert.InRange(stays, 100, 101);
        Assert.True(heli.Stretcher.activeSelf && heli.PatientUnloadText.gameObject.activeSelf);
        Assert.False(heli.TransformButton.gameObject.activeSelf);
        // A stay on the final spot right after unloading must not win.
        heli.gameObject.SendMessage("OnTriggerStay", Tagged("FinalPassengerPark"));
        Assert.False(Panel(2).activeSelf);
        Host.Run(2);
        Assert.False(heli.PatientUnloadText.gameObject.activeSelf);
    }

    [Fact]
    public void HoveringOnTheFinalSpotWinsOnce_LeavingItEmptiesTheBar()
    {
        Start("Game_Play");
        Collider final = Tagged("FinalPassengerPark");
        // 50 stays fill half the bar, which is 0.01 per stay.
        for (int i = 0; i < 50; i++) Heli.gameObject.SendMessage("OnTriggerStay", final);
        Assert.Equal(0.5f, Bar.fillAmount, 3);
        Heli.gameObject.SendMessage("OnTriggerExit", final);
        Assert.Equal(0, Bar.fillAmount);
        // From empty, 150 stays pass the full bar, yet the win is counted once.
        for (int i = 0; i < 150; i++) Heli.gameObject.SendMessage("OnTriggerStay", final);
        Assert.True(Panel(2).activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("WinCount"));
    }

    [Fact]
    public void CrashingOnTheGroundBurnsAndFails_AnUntaggedTouchStopsTheBounce()
    {
        Start("Game_Play");
        GameObject heli = Heli.gameObject;
        Rigidbody body = heli.GetComponent<Rigidbody>();
        // A downward velocity makes the stop visible, and the body is kinematic for under 0.1s.
        body.velocity = new Vector3(0, -3, 0);
        heli.SendMessage("OnCollisionEnter", new Collision(Thing("Untagged")));
        Assert.True(body.isKinematic);
        Assert.Equal(new Vector3(), body.velocity);
        Host.Run(0.1f);
        Assert.False(body.isKinematic);

        // Hilly ground burns and records the crash, and the fail panel waits between 0.4 and 0.5
        // seconds.
        heli.SendMessage("OnCollisionEnter", new Collision(Thing("HillyGround")));
        Assert.True(heli.transform.Find("Fire").gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("CrashHelicopter"));
        Host.Run(0.4f);
        Assert.False(Panel(1).activeSelf);
        Host.Run(0.1f);
        Assert.Equal("Crash.....!!!", Gpc.failText.text);
    }
}
