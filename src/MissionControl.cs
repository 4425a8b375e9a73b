/*
 * Keeps up to three missions running and scores them. Each frame, if fewer than three missions are
 * unfinished, one is added to GameControl's activeMissions. Each unfinished mission's timer then
 * advances. A mission is marked done with its score added once all its tasks are done, or with its
 * score subtracted when its time runs out. It reads GameControl from the same GameObject, whose
 * Start must already have created activeMissions.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MissionControl : MonoBehaviour
{
    GameControl _GC;
    int numberOfConcurrentMissions = 3;
    // Start is called before the first frame update
    void Start()
    {
        _GC = this.transform.GetComponent<GameControl>();
        SpawnFirstMissions();
    }

    // Update is called once per frame
    void Update()
    {
        // At most one mission is added per frame, so the unfinished count climbs back to three
        // over successive frames.
        if (_GC.getNotCompletedMissions().Count < numberOfConcurrentMissions)
        {
            // Spawnear mision Gandalf si han pasado 5 misiones
            if (_GC.activeMissions.Count % 5 == 0){
                spawnGandalfMission();
            }
            else
            {
                spawnRandomMission();
            }
        }

        // Time.deltaTime is 0 while the game is paused with timeScale 0, so mission timers stop
        // then.
        foreach (Mission m in _GC.getNotCompletedMissions())
        {
            m.MissiontimePassed += Time.deltaTime;
            m.MissionSecondsPassed = (int)m.MissiontimePassed;

            // A mission with no tasks counts as completed on its first frame.
            bool completedMission = true;
            foreach (Task t in m.MissionTasks)
            {
                if (!t.TaskDone)
                {
                    completedMission = false;
                    break;
                }
            }

            if (completedMission)
            {
                m.MissionDone = true;
                Debug.Log("Mission completed:" + m);
                _GC.GamePoints += m.MissionScore;
            }

            // Only a mission not completed in this frame can run out of time.
            else if (m.MissionSecondsPassed >= m.MissionTime)
            {
                m.MissionDone = true;
                _GC.GamePoints -= m.MissionScore;
            }
        }
    }

    /// <summary>
    /// Adds the dictionary's own Mission object, unlike AddNewMission, which builds a new one from
    /// the name.
    /// </summary>
    private void SpawnFirstMissions()
    {
        _GC.activeMissions.Add(_GC.GameMissions["VerPelicula"]);
    }

    private void spawnGandalfMission()
    {
        AddNewMission(_GC.GameMissions["ComprarAmazon"]);
    }

    private void spawnRandomMission()
    {
        // Candidates are the missions whose name no unfinished mission shares, finished ones
        // included. Spawning happens only with at most two missions unfinished, so at least five
        // of the seven remain.
        List<Mission> notActiveOrCompletedMissions = new List<Mission>{};

        foreach(KeyValuePair<string,Mission> entry in _GC.GameMissions)
        {
            bool isInActiveMissions = false;
            foreach (Mission m in _GC.getNotCompletedMissions())
            {
                if (m.MissionName == entry.Value.MissionName)
                {
                    isInActiveMissions = true;
                    break;
                }
            }
            if (!isInActiveMissions)
            {
                notActiveOrCompletedMissions.Add(entry.Value);
            }
        }

        int randomMission = UnityEngine.Random.Range(0, notActiveOrCompletedMissions.Count);

        AddNewMission(notActiveOrCompletedMissions[randomMission]);
    }

    /// <summary>
    /// A fresh Mission per spawn, so repeats of a name keep separate timers and done flags.
    /// </summary>
    private void AddNewMission(Mission mission)
    {
        Mission newMission = new Mission(mission.MissionName);
        _GC.activeMissions.Add(newMission);
    }
}
