// Test helper: starts the game as the host does and reads what the tests look at.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    public static GameObject Housemate;

    /// <summary>
    /// Scene 0, then newGame with a fixed random seed; the housemate is stopped unless asked for.
    /// </summary>
    public static GameControl NewGame(bool withHousemate = false)
    {
        Host.Start();
        UnityEngine.Random.InitState(7);
        Host.Command("click newGame");
        Housemate = GameObject.Find("IA");
        Housemate.SetActive(withHousemate);
        return GameObject.Find("_SCRIPTS_").GetComponent<GameControl>();
    }

    public static int Status(GameObject character)
    {
        return character.GetComponent<Animator>().GetInteger("status");
    }

    public static Transform Player
    {
        get { return GameObject.Find("Player").transform; }
    }

    public static bool Quits(string button)
    {
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Host.Command("click " + button);
        Application.quitting -= onQuit;
        return quit;
    }

    public static void CompleteRunningMissions(GameControl gc)
    {
        foreach (Mission m in gc.getNotCompletedMissions())
        {
            foreach (Task t in m.MissionTasks)
            {
                t.TaskDone = true;
            }
        }
        Host.Command("wait 0.1");
    }
}
