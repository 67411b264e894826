/*
 * One static flag shared across the game, false at start.
 */
using UnityEngine;

public class moveControl : MonoBehaviour {

    public static bool once;
}
