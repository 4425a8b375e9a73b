/*
 * Turns a named player animation state into the integer status parameter of the Animator on the
 * same object. setStatus stores one of thirteen states by name, and Update sends that state's
 * number every frame. The numbers run 0 to 12: idle directions 0 to 3, walk directions 4 to 7,
 * task states 8 to 12.
 */
using UnityEngine;

public class PJAnimation : MonoBehaviour
{
    /// <summary>
    /// Each number Update sends equals the member's position in this enum, so reordering members
    /// while keeping Update's numbers would break that match.
    /// </summary>
    private enum PlayerStatus
    {
        idleRight,
        idleDown,
        idleUp,
        idleLeft,
        walkRight,
        walkDown,
        walkUp,
        walkLeft,
        taskInicio,
        taskBucle,
        taskFrigo,
        taskPee,
        taskWin
    }

    private PlayerStatus status;
    private Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        // Starts idle facing down, so status 1 is sent from the first frame.
        status = PlayerStatus.idleDown;
    }

    // Update is called once per frame
    void Update()
    {
        // The value is sent every frame, not only on change, so a state set by setStatus reaches
        // the Animator on the next Update.
        switch (status)
        {
            case PlayerStatus.idleRight: anim.SetInteger("status", 0);
                break;
            case PlayerStatus.idleDown: anim.SetInteger("status", 1);
                break;
            case PlayerStatus.idleUp: anim.SetInteger("status", 2);
                break;
            case PlayerStatus.idleLeft: anim.SetInteger("status", 3);
                break;
            case PlayerStatus.walkRight: anim.SetInteger("status", 4);
                break;
            case PlayerStatus.walkDown: anim.SetInteger("status", 5);
                break;
            case PlayerStatus.walkUp: anim.SetInteger("status", 6);
                break;
            case PlayerStatus.walkLeft: anim.SetInteger("status", 7);
                break;
            case PlayerStatus.taskInicio: anim.SetInteger("status", 8);
                break;
            case PlayerStatus.taskBucle: anim.SetInteger("status", 9);
                break;
            case PlayerStatus.taskFrigo: anim.SetInteger("status", 10);
                break;
            case PlayerStatus.taskPee: anim.SetInteger("status", 11);
                break;
            case PlayerStatus.taskWin: anim.SetInteger("status", 12);
                break;
        }
    }

    /// <summary>
    /// The strings match the enum member names exactly. Any other string, including one with
    /// different casing, leaves status as it was.
    /// </summary>
    public void setStatus(string s)
    {
        switch (s)
        {
            case "walkRight": status = PlayerStatus.walkRight;
                break;
            case "walkDown": status = PlayerStatus.walkDown;
                break;
            case "walkUp": status = PlayerStatus.walkUp;
                break;
            case "walkLeft": status = PlayerStatus.walkLeft;
                break;
            case "idleRight": status = PlayerStatus.idleRight;
                break;
            case "idleDown": status = PlayerStatus.idleDown;
                break;
            case "idleUp": status = PlayerStatus.idleUp;
                break;
            case "idleLeft": status = PlayerStatus.idleLeft;
                break;
            // These task states map to taskInicio 8, taskBucle 9, taskFrigo 10, taskPee 11 and
            // taskWin 12 in Update.
            case "taskInicio": status = PlayerStatus.taskInicio;
                break;
            case "taskBucle": status = PlayerStatus.taskBucle;
                break;
            case "taskFrigo": status = PlayerStatus.taskFrigo;
                break;
            case "taskPee": status = PlayerStatus.taskPee;
                break;
            case "taskWin": status = PlayerStatus.taskWin;
                break;
        }
    }
}
