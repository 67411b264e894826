using UnityEngine;

public class PlayerManager : MonoBehaviour {

    // True while the police car is the active player form, false in robot form.
    public bool isCar;
}
