/*
 * Handles a helicopter's triggers and collisions in a rescue mission. The first Parking trigger it
 * enters reveals the transform button, removes the spot's map marker, adds one to
 * ParkingTurnOn.Park and hides the spot 2 s later. Staying on the drop spot or the final spot
 * fills HeliParkingImage a little at each physics step. A full bar at the drop spot swaps the
 * patients for the stretcher, and a full bar at the final spot calls GPC.Win. A touch on hilly
 * ground or water starts the fire, counts a crash and fails the level.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class HeliParking : MonoBehaviour {
    public Button TransformButton;
    public GamePlayController GPC;
    public GameObject HeliParkingImage, Stretcher;
    public Text PatientUnloadText;
    public PlayerManager Manager;
    public GameObject[] Patient;
    /// <summary>
    /// One-shot guards: Once for the first parking, PassengerOnce for the unload, End for the win
    /// and Crash for the first crash; this class never clears any of them.
    /// </summary>
    bool Once, Sec, PassengerOnce, End, Crash;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Parking" && !Once)
        {
            TransformButton.gameObject.SetActive(true);
            Destroy(col.GetComponent<MapMarker>());
            ParkingTurnOn.Park++;
            Once = true;
            StartCoroutine(parkingOff(col));
        }
    }
    IEnumerator parkingOff(Collider col)
    {
        yield return new WaitForSeconds(2f);
        col.gameObject.SetActive(false);
    }
    IEnumerator KinWait()
    {
        yield return new WaitForSeconds(.03f);
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }
    void OnTriggerStay(Collider col)
    {
        // Each stay on the drop spot adds 0.01 fill; once the bar is full the patients are unloaded,
        // PassengerOnce keeps that to once and the bar starts again from 0 for the final spot.
        if (col.gameObject.tag == "PassengerDownParking" && !PassengerOnce) {
            Destroy(col.GetComponent<MapMarker>());
            // About 100 stays fill the bar, roughly 2 s at Unity's default 0.02 s fixed step;
            // leaving this spot early does not reset the bar.
            HeliParkingImage.GetComponent<Image>().fillAmount += .01f;
            if (HeliParkingImage.GetComponent<Image>().fillAmount >= 1)
            {
                PassengerOnce = true;
                PatientUnloadText.gameObject.SetActive(true);
                StartCoroutine(TextWait());
                StartCoroutine(CollisionWait(col));
                HeliParkingImage.GetComponent<Image>().fillAmount = 0;
                HeliParkingImage.SetActive(false);
                foreach(GameObject P in Patient)
                {
                    P.SetActive(false);
                }
                Stretcher.SetActive(true);
                // When Manager.isCar is false, the transform button is hidden after unloading.
                if (!Manager.isCar)
                {
                    TransformButton.gameObject.SetActive(false);

                }
            }
        }
        if (col.gameObject.tag == "FinalPassengerPark" && !End)
        {
            Destroy(col.GetComponent<MapMarker>());
            HeliParkingImage.GetComponent<Image>().fillAmount += .01f;
            if (HeliParkingImage.GetComponent<Image>().fillAmount >= 1)
            {
                End = true;
                HeliParkingImage.SetActive(false);
                GPC.Win();             
            }
        }
    
    }
    /// <summary>
    /// Leaving the final spot empties its bar, so that fill has to be done in one continuous stay.
    /// </summary>
    void OnTriggerExit (Collider col)
    {
        if (col.gameObject.tag == "FinalPassengerPark")
        {
            HeliParkingImage.GetComponent<Image>().fillAmount = 0;
            HeliParkingImage.SetActive(false);
        }
    }
    /// <summary>
    /// The drop spot stays active for 6 s after unloading; PassengerOnce already stops any further
    /// fill there.
    /// </summary>
    IEnumerator CollisionWait(Collider col)
    {
        yield return new WaitForSeconds(6f);
        col.gameObject.SetActive(false);
    }
    void OnCollisionEnter(Collision Col) {
        // Any contact with an Untagged object makes the body kinematic for 0.03 s, and KinWait
        // then returns it to physics.
        if(Col.gameObject.tag == "Untagged")
        {
            gameObject.GetComponent<Rigidbody>().isKinematic = true;          
            StartCoroutine(KinWait());
        }
        // Ground and water crashes both show fire, add one to the stored CrashHelicopter count and
        // fail the level after 0.5 s; Crash keeps that to the first touch.
        if(Col.collider.tag == "HillyGround" && !Crash)
        {
            Crash = true;
            StartCoroutine(FailWait());
            gameObject.transform.Find("Fire").gameObject.SetActive(true);
            PlayerPrefs.SetInt("CrashHelicopter", PlayerPrefs.GetInt("CrashHelicopter") + 1);
            Debug.Log("CrashHelicopterOnGround" + PlayerPrefs.GetInt("CrashHelicopter"));
        }
        if (Col.collider.tag == "Water" && !Crash)
        {
            Crash = true;
            StartCoroutine(FailWait());
            gameObject.transform.Find("Fire").gameObject.SetActive(true);
            PlayerPrefs.SetInt("CrashHelicopter", PlayerPrefs.GetInt("CrashHelicopter") + 1);
            Debug.Log("CrashHelicopterInWater" + PlayerPrefs.GetInt("CrashHelicopter"));
        }
    }
    IEnumerator TextWait()
    {
        yield return new WaitForSeconds(2f);
        PatientUnloadText.gameObject.SetActive(false);
    }
    /// <summary>
    /// The fire shows for 0.5 s before GPC.Failed is called.
    /// </summary>
    IEnumerator FailWait()
    {
        yield return new WaitForSeconds(.5f);
        GPC.Failed("Crash.....!!!");
        
        Debug.Log("CrashHelicopter" + PlayerPrefs.GetInt("CrashHelicopter"));
    }
}
