// Stand-in of the car's physics controller: it holds the steering input.
using UnityEngine;

public class VehicleControl : MonoBehaviour
{
    public static float steerAmount;
}
