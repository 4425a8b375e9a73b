/*
 * Defines a timed mission as a list of tasks with a time limit and a score, all chosen by the key
 * passed to the constructor. A task may name an earlier one that must come first, forming chains
 * such as Frigo, then Micro, then Comer. Each Task builds its own Location, so the same place in
 * two missions is two separate objects. The progress fields start at zero or false and are left
 * for other code to update.
 */
using UnityEngine;

public class Mission 
{
     public string MissionName;
    
    public Task[] MissionTasks;
    public float MissionTime;
    public float MissiontimePassed;
    public int MissionSecondsPassed;
    public bool MissionDone = false;

    public int MissionScore;

    /// <summary>
    /// Task texts are appended with no separator; for IrWC the result is "mission: IrWCTask: Ir a
    /// hacer pipi seconds: 2".
    /// </summary>
    public override string ToString()
    {
        string s = "mission: " + MissionName;
        if (MissionTasks != null)
        {
            foreach (Task t in MissionTasks)
            {
                s += t.ToString();
            }
        }
        return s;
    }
    public Mission(string m)
    {
        MissionName = m;
        // An unknown key leaves MissionTasks null and time and score at 0, which ToString
        // tolerates.
        switch (m)
        {
            case "Comer":
                    MissionTime = 40f;
                    MissionScore = 80;
                    MissionTasks = new Task[4];
                    MissionTasks[0] = new Task("Frigo");
                    MissionTasks[1] = new Task("Micro", MissionTasks[0]);
                    MissionTasks[2] = new Task("Comer", MissionTasks[1]);
                    // The WC task names no prerequisite, so it is not tied to the chain before it.
                    MissionTasks[3] = new Task("WC");
                    break;
            case "LeerLibro":
                    MissionTime = 60f;
                    MissionScore = 60;
                    MissionTasks = new Task[2];
                    MissionTasks[0] = new Task("Armario");
                    MissionTasks[1] = new Task("Cuarto", MissionTasks[0]);
                    break;
            case "VerPelicula":
                    MissionTime = 45f;
                    MissionScore = 100;
                    MissionTasks = new Task[3];
                    MissionTasks[0] = new Task("Frigo");
                    MissionTasks[1] = new Task("Micro", MissionTasks[0]);
                    MissionTasks[2] = new Task("Peli", MissionTasks[1]);
                    break;
            case "JugarHomeOverflow":
                    MissionTime = 80f;
                    MissionScore = 120;
                    MissionTasks = new Task[4];
                    MissionTasks[0] = new Task("Frigo");
                    MissionTasks[1] = new Task("Micro", MissionTasks[0]);
                    MissionTasks[2] = new Task("WC", MissionTasks[1]);
                    MissionTasks[3] = new Task("Cuarto", MissionTasks[2]);
                    break;
            case "ComprarAmazon":
                    MissionTime = 70f;
                    MissionScore = 520;
                    MissionTasks = new Task[2];
                    MissionTasks[0] = new Task("Frigo");
                    MissionTasks[1] = new Task("Secreto", MissionTasks[0]);
                    break;
            case "IrWC":
                    MissionTime = 25f;
                    MissionScore = 45;
                    MissionTasks = new Task[1];
                    MissionTasks[0] = new Task("WC");
                    break;
            case "Dormir":
                    MissionTime = 50f;
                    MissionScore = 80;
                    MissionTasks = new Task[2];
                    MissionTasks[0] = new Task("WC");
                    // Neither task here names the other as required.
                    MissionTasks[1] = new Task("Dormir");
                    break;
        }
    }

}
