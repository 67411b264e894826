// Replacement of the waypoint mover, outside code that can't be had: from Start it walks the object
// along its waypoints at its speed, looping; Pause holds it, Resume goes on, Stop ends the walk.
using System.Collections;
using UnityEngine;

public class hoMove : MonoBehaviour
{
    public Transform[] waypoints;
    public float speed = 5;
    bool paused;

    void Start()
    {
        if (waypoints != null && waypoints.Length > 0) StartCoroutine(Walk());
    }

    IEnumerator Walk()
    {
        for (int i = 0; ; )
        {
            if (!paused)
            {
                Vector3 d = waypoints[i].position - transform.position;
                float step = speed * Time.deltaTime;
                if (Vector3.Distance(d, new Vector3()) > step)
                {
                    transform.position = transform.position + d.normalized * step;
                }
                else
                {
                    transform.position = waypoints[i].position;
                    i = (i + 1) % waypoints.Length;
                }
            }
            yield return null;
        }
    }

    public void Pause()
    {
        paused = true;
    }

    public void Resume()
    {
        paused = false;
    }

    public void Stop()
    {
        StopAllCoroutines();
    }
}
