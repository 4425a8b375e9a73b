/*
 * Holds one route point and whether it is reached by movement; GetVector returns the vector from
 * whichever of the two fields the constructor filled.
 */
using UnityEngine;

public class Step 
{
    public bool isMovement;
    private Vector3 movement, teleport;

    public Step(Vector3 vec, bool isMov)
    {
        isMovement = isMov;
        if (isMov)
        {
            movement = vec;
        }
        else
        {
            teleport = vec;
        }
    }

    public Vector3 GetVector()
    {
        if (isMovement)
        {
            return movement;
        }
        else
        {
            return teleport;
        }
    }

}
