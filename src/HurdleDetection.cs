/*
 * Tracks a vehicle's damage in the static health value, which this Start and
 * GamePlayUIController.AllStaticZero both reset to 100. A hit from a FallingObjects object spawns
 * a spark, plays the crash sound and vibrates at every contact point, but it takes off 10 health
 * at most once per second, because WWait only clears once after 1 s. Touching GPlane fails the
 * level at once.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class HurdleDetection : MonoBehaviour
{
    public Image healthBar;
    public GameObject spark;
    int truckNo;
    private int maxHealth = 100;
    /// <summary>
    /// Static, so one value is shared by every instance and keeps its value across scene loads
    /// until it is reset.
    /// </summary>
    public static int health = 100;
    public AudioClip crashS;
    float timeInHours, distanceTravelled;
    bool once;
    void Start()
    {
        health = maxHealth;
    }
    void Update()
    {
        Image hB = GetComponent<Image>();
    }
    public void OnCollisionEnter(Collision col)
    {
        Debug.Log("col: " + col.gameObject.name);
        if (col.gameObject.tag == "FallingObjects")
        {
            if (col.transform != transform && col.contacts.Length > 0)
            {
                for (int i = 0; i < col.contacts.Length; i++)
                {
                    Instantiate(spark, col.contacts[i].point, Quaternion.identity);
                    GetComponent<AudioSource>().PlayOneShot(crashS);
                    Handheld.Vibrate();
                }
            }
            if (!once)
            {
                Hit(10);
                once = true;
                StartCoroutine(WWait());
            }
        }

        if (col.gameObject.tag == "GPlane")
        {
            GameObject.FindWithTag("GameController2").GetComponent<GamePlayController>().Failed("You were supposed to stay on the roof, truck driver!");
        }
    }
    public void OnCollisionExit(Collision col)
    {
        if (col.gameObject.tag != "Street" && col.gameObject.tag != "Passenger" && col.gameObject.tag != "GPlane")
        {
            Debug.Log("OnExit " + col.gameObject.name);
        }
    }
    IEnumerator WWait()
    {
        yield return new WaitForSeconds(1f);
        once = false;
    }
    /// <summary>
    /// Health 100 drops to 90 and the bar to 0.9; the tenth hit reaches 0 and fails the level.
    /// Health is not clamped, so later hits take it below 0 and call Failed again.
    /// </summary>
    public void Hit(int damage)
    {
        health -= damage;
        healthBar.fillAmount = (float)health / maxHealth;
        if (health <= 0)
        {
            GameObject.FindWithTag("GameController2").GetComponent<GamePlayController>().Failed("Police Car critically damaged!\n Start over by pressing the RESTART button");
        }
    }
}
