// Stand-in of the on-screen steering wheel: it is drawing, turned on and off by the game.
using UnityEngine;

public class SteeringWheelCanvas : MonoBehaviour
{
}
