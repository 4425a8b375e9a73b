/*
 * Drives the NPC's Animator from a small state value. setStatus maps a name to a state, and Update
 * pushes the matching integer to the Animator's status parameter every frame. Only idleDown and
 * walkDown are handled, with the same numbers PJAnimation uses, 1 and 5.
 */
using UnityEngine;

public class IAAnimation : MonoBehaviour
{

    private enum IAStatus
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

    private IAStatus status;
    private Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        status = IAStatus.idleDown;
    }

    // Update is called once per frame
    void Update()
    {
        switch (status)
        {
            case IAStatus.idleDown: anim.SetInteger("status", 1);
                break;
            case IAStatus.walkDown: anim.SetInteger("status", 5);
                break;
        }
    }

    /// <summary>
    /// Unrecognised names leave the current state unchanged. IAmovement only passes walkDown and
    /// idleDown.
    /// </summary>
    public void setStatus(string s)
    {
        switch (s)
        {
            case "walkDown": status = IAStatus.walkDown;
                break;
            case "idleDown": status = IAStatus.idleDown;
                break;
        }
    }
}
