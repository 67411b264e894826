/*
 * Holds one static flag, false until some code sets it.
 */
using UnityEngine;

public class ParkingInside : MonoBehaviour {

    public static bool isParkOk;
}
