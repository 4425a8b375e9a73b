/*
 * Holds the shared game state that the other scripts read every frame: locations and missions
 * keyed by name, the list of missions spawned so far, the score and a video player. Start fills
 * both dictionaries and creates activeMissions. Scripts that read these in their own Start, such
 * as the mission spawner and the NPC path setup, need this Start to have run first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;

public class GameControl : MonoBehaviour
{
    /// <summary>
    /// Each key equals the name passed to its Location. IAmovement reads entries by key, and
    /// UI_Script colours location panels in this dictionary's enumeration order.
    /// </summary>
    public Dictionary<string, Location> GameLocations;
    public Dictionary<string, Mission> GameMissions;
    /// <summary>
    /// The shown code only adds to this list. Finished missions stay in it with MissionDone set, so
    /// Count is the total spawned so far.
    /// </summary>
    public List<Mission> activeMissions;

    // Points
    public int GamePoints;

    // Gandalf
    public VideoPlayer gandalf;

    /// <summary>
    /// Read by PJMovement; PositionTrigger turns it off while a chore runs.
    /// </summary>
    public bool movementAllowed = true;

    // Start is called before the first frame update
    void Start()
    {
        createLocations();
        createMissions();
        activeMissions = new List<Mission>();
    }

    void Update()
    {

    }

    public bool isLocationBusy(string locationName)
    {
        Debug.Log("IsLocationBusy " + locationName);
        // An unknown name throws KeyNotFoundException from the dictionary indexer.
        return GameLocations[locationName].LocationBusy;
    }

    private void createLocations()
    {
        GameLocations = new Dictionary<string, Location>();
        GameLocations["Frigo"] = new Location("Frigo");
        GameLocations["Micro"] = new Location("Micro");
        GameLocations["MesaCocina"] = new Location("MesaCocina");
        GameLocations["Sofa"] = new Location("Sofa");
        GameLocations["Armario"] = new Location("Armario");
        GameLocations["WC"] = new Location("WC");
        GameLocations["Cuarto"] = new Location("Cuarto");
        GameLocations["Cama"] = new Location("Cama");
        GameLocations["Secreto"] = new Location("Secreto");
    }

    private void createMissions()
    {
        GameMissions = new Dictionary<string, Mission>();
        GameMissions["VerPelicula"] = new Mission("VerPelicula");
        GameMissions["IrWC"] = new Mission("IrWC");
        GameMissions["LeerLibro"] = new Mission("LeerLibro");
        GameMissions["Comer"] = new Mission("Comer");
        GameMissions["Dormir"] = new Mission("Dormir");
        GameMissions["JugarHomeOverflow"] = new Mission("JugarHomeOverflow");
        GameMissions["ComprarAmazon"] = new Mission("ComprarAmazon");
        
    }

    /// <summary>
    /// Returns a new list on each call, so callers can mark missions done or add to activeMissions
    /// while iterating the result.
    /// </summary>
    public List<Mission> getNotCompletedMissions()
    {
        List<Mission> activeM = new List<Mission>();

        foreach (Mission mis in activeMissions)
        {
            if (!mis.MissionDone)
            {
                activeM.Add(mis);
            }
        }

        return activeM;
    }

    /// <summary>
    /// true plays the video and false stops it. DoorTrigger calls this as the player passes the
    /// secret door in either direction.
    /// </summary>
    public void setGandalf(bool b)
    {
        if (b)
        {
            this.gandalf.Play();
        }
        else
        {
            this.gandalf.Stop();
        }
    }

}
