using UnityEngine;

public class ParkingTurnOn : MonoBehaviour {

    // The parking spots reached by the helicopter.
    public static int Park;
}
