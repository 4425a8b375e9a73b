/*
 * Moves the player between rooms when it walks into a door's trigger volume. Each door object
 * carries a TriggerName. When an object tagged Player enters, the matching case teleports it to a
 * fixed MapPoint and passes the same name to the CameraControl on the object named cameraTarget.
 * The two secret-door cases also start or stop the GameControl video through setGandalf, so gc
 * must be set in Start before any trigger fires.
 */
using UnityEngine;


public class DoorTrigger : MonoBehaviour
{
    
    /// <summary>
    /// Set per door object, and it must equal one of the case labels in OnTriggerEnter exactly; any
    /// other value makes entering the trigger do nothing.
    /// </summary>
    public string TriggerName;
    private GameControl gc;
    private CameraControl cc;

    void Start()
    {
        // Looks up GameControl by the object name _SCRIPTS_. If no such object exists, Find
        // returns null and the GetComponent call throws, so the scene must contain it.
        gc = GameObject.Find("_SCRIPTS_").GetComponent<GameControl>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Unity calls this when a collider enters this object's trigger collider. Colliders not tagged
    /// Player are ignored.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Every case has the same shape: log, teleport the player to the MapPoint's point,
            // then hand the trigger name to the camera target. The teleport always comes before
            // the camera update, and the camera object is looked up again on each entry.
            switch (TriggerName)
            {
                case "Kitchen_Door":
                    Debug.Log("Kitchen to hall door Trigger");
                    Debug.Log("Position: " + transform.position);
                    // The Kitchen_Door case sends the player to a PASILLO point, matching its log
                    // text. The Hall_ cases below send the player the other way.
                    other.gameObject.transform.position = new MapPoint(MapPoint.MAP_POS.PASILLO_PUERTA_COCINA).point;
                    GameObject.Find("cameraTarget").GetComponent<CameraControl>().setPosition("Kitchen_Door");
                    break;
                case "Wc_Door":
                    Debug.Log("WC to hall door Trigger");
                    Debug.Log("Position: " + transform.position);
                    other.gameObject.transform.position = new MapPoint(MapPoint.MAP_POS.PASILLO_PUERTA_BATH).point;
                    GameObject.Find("cameraTarget").GetComponent<CameraControl>().setPosition("Wc_Door");
                    break;
                case "Salon_Door":
                    Debug.Log("Salon to hall door Trigger");
                    Debug.Log("Position: " + transform.position);
                    other.gameObject.transform.position = new MapPoint(MapPoint.MAP_POS.PASILLO_PUERTA_SALON).point;
                    GameObject.Find("cameraTarget").GetComponent<CameraControl>().setPosition("Salon_Door");
                    break;
                case "Room_Door":
                    Debug.Log("Room to hall door Trigger");
                    Debug.Log("Position: " + transform.position);
                    other.gameObject.transform.position = new MapPoint(MapPoint.MAP_POS.PASILLO_PUERTA_HAB).point;
                    GameObject.Find("cameraTarget").GetComponent<CameraControl>().setPosition("Room_Door");
                    break;
                case "Secret_Door":
                    Debug.Log("Secret to hall door Trigger");
                    Debug.Log("Position: " + transform.position);
                    other.gameObject.transform.position = new MapPoint(MapPoint.MAP_POS.PASILLO_SECRET).point;
                    GameObject.Find("cameraTarget").GetComponent<CameraControl>().setPosition("Secret_Door");
                    // Leaving through this door stops the video that the Hall_Secret_Door case
                    // started.
                    gc.setGandalf(false);
                    break;
                case "Hall_Kitchen_Door":
                    Debug.Log("Hall to kitchen door Trigger");
                    Debug.Log("Position: " + transform.position);
                    other.gameObject.transform.position = new MapPoint(MapPoint.MAP_POS.COCHINA_PUERTA).point;
                    GameObject.Find("cameraTarget").GetComponent<CameraControl>().setPosition("Hall_Kitchen_Door");
                    break;
                case "Hall_Wc_Door":
                    Debug.Log("Hall to wc door Trigger");
                    Debug.Log("Position: " + transform.position);
                    other.gameObject.transform.position = new MapPoint(MapPoint.MAP_POS.BANIO_PUERTA).point;
                    GameObject.Find("cameraTarget").GetComponent<CameraControl>().setPosition("Hall_Wc_Door");
                    break;
                case "Hall_Salon_Door":
                    Debug.Log("Hall to salon door Trigger");
                    Debug.Log("Position: " + transform.position);
                    other.gameObject.transform.position = new MapPoint(MapPoint.MAP_POS.SALON_PUERTA).point;
                    GameObject.Find("cameraTarget").GetComponent<CameraControl>().setPosition("Hall_Salon_Door");
                    break;
                case "Hall_Room_Door":
                    Debug.Log("Hall to room door Trigger");
                    Debug.Log("Position: " + transform.position);
                    other.gameObject.transform.position = new MapPoint(MapPoint.MAP_POS.HABITACION_PUERTA).point;
                    GameObject.Find("cameraTarget").GetComponent<CameraControl>().setPosition("Hall_Room_Door");
                    break;
                case "Hall_Secret_Door":
                    Debug.Log("Hall to secret door Trigger");
                    Debug.Log("Position: " + transform.position);
                    other.gameObject.transform.position = new MapPoint(MapPoint.MAP_POS.SECRET_PUERTA).point;
                    GameObject.Find("cameraTarget").GetComponent<CameraControl>().setPosition("Hall_Secret_Door");
                    // Only the two secret-door cases in this switch touch the video, so it stays
                    // playing until the Secret_Door case stops it.
                    gc.setGandalf(true);
                    break;

            }
            
        }
    }
}
