/*
 * Shares one static health value, starting at 100, across every caller.
 */
using UnityEngine;

public class HurdleDetectionBikeChase : MonoBehaviour {

    public static int health = 100;
}
