using UnityEngine;

/// <summary>
/// Moves the player with the arrow keys while GameControl allows it, and sets PJAnimation's walk
/// state of that direction, then its idle state when the keys are released.
/// </summary>
public class PJMovement : MonoBehaviour
{
    public float speed = 3f;
    private GameControl gc;
    private PJAnimation anim;
    private string direction = "Down";
    private bool walking;

    // Start is called before the first frame update
    void Start()
    {
        gc = GameObject.Find("_SCRIPTS_").GetComponent<GameControl>();
        anim = GetComponent<PJAnimation>();
    }

    // Update is called once per frame
    void Update()
    {
        // While a chore runs the player stays put and keeps the chore's animation.
        if (!gc.movementAllowed)
        {
            walking = false;
            return;
        }
        float x = 0f, z = 0f;
        if (Input.GetKey(KeyCode.RightArrow))
        {
            x = 1f;
            direction = "Right";
        }
        else if (Input.GetKey(KeyCode.LeftArrow))
        {
            x = -1f;
            direction = "Left";
        }
        if (Input.GetKey(KeyCode.UpArrow))
        {
            z = 1f;
            direction = "Up";
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            z = -1f;
            direction = "Down";
        }

        if (x != 0f || z != 0f)
        {
            transform.position = new Vector3(transform.position.x + x * speed * Time.deltaTime, transform.position.y, transform.position.z + z * speed * Time.deltaTime);
            anim.setStatus("walk" + direction);
            walking = true;
        }
        else if (walking)
        {
            anim.setStatus("idle" + direction);
            walking = false;
        }
    }
}
