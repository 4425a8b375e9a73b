/*
 * Refreshes the HUD every frame from GameControl: one panel per unfinished mission with its task
 * rows and time bar, the score text, and a red or green marker per location by busy state. Escape
 * toggles pause by setting Time.timeScale. That halts mission timers and NPC movement, which use
 * scaled time, while this Update keeps reading input.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Script : MonoBehaviour
{

    private GameControl _GC;
    private float[] MissionUIPosition;
    /// <summary>
    /// Panels in display order. In each panel, child 0 is the name Text, child 1 holds up to four
    /// task rows, and child 2 has the time bar as its first child. There must be at least as many
    /// panels as unfinished missions.
    /// </summary>
    public GameObject[] Missions;
    public GameObject pointText;
    public GameObject MissionPanel;
    public GameObject LocationsPanel;
    int missionHeight = 200;
    private bool paused;
    public GameObject pausedGO;

    // Start is called before the first frame update
    void Start()
    {
        _GC = GameObject.Find("_SCRIPTS_").GetComponent<GameControl>();
        MissionUIPosition = new float[3];
        MissionUIPosition[0] = -100;
        MissionUIPosition[1] = -310;
        MissionUIPosition[2] = -520;
        pointText.GetComponent<Text>().text = " Puntos: 0";
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (paused)
                ContinueGame();
            else
                PauseGame();
        }

        int i = 0;
        // Misiones
        foreach (Mission m in _GC.getNotCompletedMissions())
        {
            // Panel i shows the i-th unfinished mission in activeMissions order, so panel contents
            // shift when an earlier mission finishes.
            Missions[i].SetActive(true);
            Missions[i].transform.GetChild(0).GetComponent<Text>().text = m.MissionName;
            int j = 0;
            // Tasks
            foreach (Task t in m.MissionTasks)
            {
                Missions[i].transform.GetChild(1).GetChild(j).gameObject.SetActive(true);
                // In a task row, child 1 is the done bar, child 2 the name text and child 3 the
                // location icon.
                Missions[i].transform.GetChild(1).GetChild(j).GetChild(2).GetComponent<Text>().text = " " + t.TaskName;
                Missions[i].transform.GetChild(1).GetChild(j).GetChild(3).GetComponent<Image>().sprite = t.TaskLocation.LocationSprite;
                if (t.TaskDone)
                {
                    // Done rows get the full 180-wide bar, and open rows get width 0.
                    Missions[i].transform.GetChild(1).GetChild(j).GetChild(1).GetComponent<RectTransform>().sizeDelta = new Vector2(180f, 20f);
                }
                else
                {
                    Missions[i].transform.GetChild(1).GetChild(j).GetChild(1).GetComponent<RectTransform>().sizeDelta = new Vector2(0.0f, 20f);
                }

                j++;
            }
            // Rows after the mission's last task, up to the fourth, are hidden so that rows left
            // from a mission with more tasks do not remain.
            for (int z = j; z < 4; z++)
            {
                Missions[i].transform.GetChild(1).GetChild(z).gameObject.SetActive(false);
            }
            //Tiempo
            float progre = 200 * m.MissionSecondsPassed / m.MissionTime;
            Missions[i].transform.GetChild(2).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(progre, 30f);

            i++;
        }
        // Panels past the unfinished missions are hidden until a new mission fills them.
        for (int z = i; z < Missions.Length; z++)
        {
            Missions[z].SetActive(false);
        }
        pointText.GetComponent<Text>().text = " Puntos: " + _GC.GamePoints;

        i = 0;
        // Estados de las localizaciones
        foreach (KeyValuePair<string, Location> entry in _GC.GameLocations)
        {
            if(entry.Value.LocationBusy)
            {
                // Location panel children must be in the order GameLocations enumerates, because
                // child i is matched to the i-th entry.
                LocationsPanel.transform.GetChild(i).GetComponent<Image>().color = Color.red;
            }
            else
            {
                LocationsPanel.transform.GetChild(i).GetComponent<Image>().color = Color.green;
            }
            i++;
        }
    }

    public void PauseGame()
    {
        pausedGO.SetActive(true);
        paused = true;
        // timeScale 0 makes Time.deltaTime 0 and stretches WaitForSeconds, which pauses
        // MissionControl timers and IAmovement.
        Time.timeScale = 0f;
    }

    public void ContinueGame()
    {
        pausedGO.SetActive(false);
        paused = false;
        Time.timeScale = 1f;
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
