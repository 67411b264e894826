// Stand-in of the minimap's marker: the minimap is drawing, so it only holds whether it shows.
using UnityEngine;

public class MapMarker : MonoBehaviour
{
    public bool isActive = true;
}
