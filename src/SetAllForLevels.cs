/*
 * An empty component that Game_Play adds and hands to the UI.
 */
using UnityEngine;

public class SetAllForLevels : MonoBehaviour {
}
