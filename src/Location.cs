/*
 * Describes one spot where a task is carried out: its world position, the sprite shown for it, how
 * long it takes and whether it holds the player in place. All of these are fixed by the key string
 * given to the constructor. LocationBusy starts false and is not changed here.
 */
using UnityEngine;

public class Location 
{
    public Vector3 LocationPosition;
    public float LocationTime;
    /// <summary>
    /// Set true only for MesaCocina, Sofa, WC, Cuarto, Cama and Secreto; Frigo, Micro and Armario
    /// keep false.
    /// </summary>
    public bool LocationBlockPlayer=false;
    public bool LocationBusy=false;
    public string LocationName;
    public Sprite LocationSprite;


    public Location(string t)
    {
        // Each key sets position, sprite and time together. Sprites load from a Resources folder
        // through Resources.Load, which returns null when no asset exists at that path. An unknown
        // key leaves position at the default vector, sprite null and time 0.
        switch (t)
        {
            case "Frigo":
                LocationPosition =new Vector3(40.5f, 1.5f,0.45f);
                LocationSprite =Resources.Load<Sprite>("Sprites/locations/Fridge");
                LocationTime =2f;
                break;
            case "Micro":
                LocationPosition =new Vector3(37.22f, 1.5f,0.14f);
                LocationSprite =Resources.Load<Sprite>("Sprites/locations/micro");
                LocationTime =5f;
                break;
            case "MesaCocina":
                LocationPosition =new Vector3(40f, 1.5f,-2.5f);
                LocationSprite =Resources.Load<Sprite>("Sprites/locations/eat");
                LocationTime =4f;
                LocationBlockPlayer =true;
                break;
            case "Sofa":
                LocationPosition =new Vector3(18.06f, 1.5f,-2.38f);
                LocationSprite =Resources.Load<Sprite>("Sprites/locations/sofa");
                LocationTime =1f;
                LocationBlockPlayer =true;
                break;
            case "Armario":
                LocationPosition =new Vector3(16.38f, 1.5f,0.41f);
                LocationSprite =Resources.Load<Sprite>("Sprites/locations/bookshelf");
                LocationTime =1f;
                break;
            case "WC":
                LocationPosition =new Vector3(40.19f, 1.5f,13.36f);
                LocationSprite =Resources.Load<Sprite>("Sprites/locations/WC");
                LocationTime =2f;
                LocationBlockPlayer =true;
                break;
            case "Cuarto":
                LocationPosition =new Vector3(17.3f, 1.7f,14.84f);
                LocationSprite =Resources.Load<Sprite>("Sprites/locations/desktop");
                LocationTime =6f;
                LocationBlockPlayer =true;
                break;
            case "Cama":
                LocationPosition =new Vector3(16f, 1.7f,16.5f);
                LocationSprite =Resources.Load<Sprite>("Sprites/locations/bed");
                LocationTime =4f;
                LocationBlockPlayer =true;
                break;
            case "Secreto":
                LocationPosition =new Vector3(31f, 1.7f,40f);
                LocationSprite =Resources.Load<Sprite>("Sprites/locations/Secret");
                LocationTime =4f;
                LocationBlockPlayer =true;
                break;
            default:
            break;
        }
        // Assigned after the switch, so the name is stored even for an unrecognized key.
        LocationName =t;
    }

    
}
