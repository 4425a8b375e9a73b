/*
 * Marks pending mission tasks done when the player walks into this trigger, using GameControl's
 * mission list and location-busy check. For each task tied to this trigger's name whose
 * prerequisite is done, it starts a coroutine chain that freezes movement, plays the task
 * animation, then a win pose, then idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PositionTrigger : MonoBehaviour
{
    public string TriggerName;
    GameControl gc;

    // Start is called before the first frame update
    void Start()
    {
        // Found once at startup; OnTriggerEnter relies on it being set.
        gc = GameObject.Find("_SCRIPTS_").GetComponent<GameControl>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other) 
    {
        if (other.gameObject.tag == "Player")
        {
            foreach (Mission mission in gc.getNotCompletedMissions())
            {
                foreach (Task task in mission.MissionTasks)
                {
                    if (!task.TaskDone && task.TaskLocation.LocationName.Equals(TriggerName) && !gc.isLocationBusy(task.TaskLocation.LocationName))
                    {
                        // A null prerequisite means the task has no dependency.
                        if (task.TaskRequired == null || task.TaskRequired.TaskDone)
                        {
                            StartCoroutine(waitPJ(task.TaskLocation.LocationTime, other, task.TaskLocation.LocationName));
                            // Set right away, not after the wait, so re-entering during the
                            // animation skips this task.
                            task.TaskDone = true;
                        }
                    }
                }
            }
        }
    }

    IEnumerator waitPJ (float f, Collider other, string locationName)
    {
        gc.movementAllowed = false;
        if (locationName == "WC")
        {
            other.gameObject.GetComponent<PJAnimation>().setStatus("taskPee");
        }
        else if (locationName == "Frigo")
        {
            other.gameObject.GetComponent<PJAnimation>().setStatus("taskFrigo");
        }
        else
        {
            other.gameObject.GetComponent<PJAnimation>().setStatus("taskBucle");
        }
        // Waits the location's LocationTime seconds.
        yield return new WaitForSeconds(f);
        other.gameObject.GetComponent<PJAnimation>().setStatus("taskWin");
        // goIdle adds one more second, so a LocationTime of 3 freezes movement for 4 seconds.
        StartCoroutine(goIdle(other));

    }

    IEnumerator goIdle (Collider other)
    {
        yield return new WaitForSeconds(1);
        other.gameObject.GetComponent<PJAnimation>().setStatus("idleDown");
        gc.movementAllowed = true;
    }
}
