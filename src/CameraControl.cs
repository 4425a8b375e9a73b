/*
 * Moves the object this component is attached to between six fixed world positions. Start fills
 * the table and places the object at entry 0; setPosition later picks an entry from a door name.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour
{
    private GameObject player;
    private Vector3[] posiciones;

    // Start is called before the first frame update
    void Start()
    {
        posiciones = new Vector3[6];
        posiciones[0] = new Vector3(44f,6f,4.5f);
        posiciones[1] = new Vector3(44f,23f,-17f);
        posiciones[2] = new Vector3(31f,6f,10f);
        posiciones[3] = new Vector3(44.5f,6f,18f);
        posiciones[4] = new Vector3(24f,6f,20f);
        posiciones[5] = new Vector3(36f,6f,46f);

        transform.position = posiciones[0];

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void setPosition(string door)
    {
        // Table indices do not follow case order: Salon uses 1, Wc 3, Room 4 and Secret 5. Any
        // other name, including null, falls to entry 2. The switch reads posiciones, so Start must
        // already have filled it.
        switch (door)
        {
            case "Hall_Kitchen_Door":
                transform.position = posiciones[0];
                break;
            case "Hall_Wc_Door":
                transform.position = posiciones[3];
                break;
            case "Hall_Salon_Door":
                transform.position = posiciones[1];
                break;
             case "Hall_Room_Door":
                transform.position = posiciones[4];
                break;
            case "Hall_Secret_Door":
                transform.position = posiciones[5];
                break;
            default:
                transform.position = posiciones[2];
                break;
        }

    }
}
