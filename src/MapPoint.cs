/*
 * Maps each named waypoint to a fixed world position that routes use between their two end
 * locations. Every point shares the height yPJ, so waypoints sit above the 1.5 to 1.7 height of
 * Location positions.
 */
using UnityEngine;

public class MapPoint
{
    public Vector3 point;
    /// <summary>
    /// Field initializers run before the constructor body, so every point gets y = 2.5 unless this
    /// default changes.
    /// </summary>
    public float yPJ =2.5f;

    public enum MAP_POS{
        COCHINA_MEDIO,
        COCHINA_PUERTA,
        SALON_PUERTA,
        SALON_MEDIO,
        PASILLO_MEDIO_DERECHA,
        PASILLO_MEDIO_IZDA,
        PASILLO_PUERTA_COCINA,
        PASILLO_PUERTA_SALON,
        PASILLO_PUERTA_BATH,
        PASILLO_PUERTA_HAB,
        BANIO_PUERTA,
        BANIO_MEDIO,
        HABITACION_PUERTA,
        HABITACION_MEDIO,
        SECRET_PUERTA,
        PASILLO_SECRET
    };

    public MapPoint(MAP_POS mapPos)
    {
        // All sixteen enum values have a case; an integer cast to MAP_POS outside them leaves
        // point at its default. Corridor points form a grid of x 26.75 or 28 by z 0.35, 3.5 or
        // 6.5, e.g. PASILLO_PUERTA_BATH is (28, 2.5, 6.5).
        switch (mapPos){
            // Room points come in pairs, a door point and a middle point, e.g. COCHINA_PUERTA
            // (35.6, -1.65) and COCHINA_MEDIO (38, -1.7).
            case MAP_POS.COCHINA_MEDIO: 
                point = new Vector3(38f, yPJ, -1.7f);break;
            case MAP_POS.COCHINA_PUERTA: 
                point = new Vector3(35.6f, yPJ, -1.65f);break;
           case MAP_POS.SALON_PUERTA: 
                point = new Vector3(20f, yPJ, 0f);break;
            case MAP_POS.SALON_MEDIO: 
                point = new Vector3(17.25f, yPJ, 0f);break;
            case MAP_POS.PASILLO_PUERTA_COCINA: 
                point = new Vector3(28f, yPJ, 0.35f);break;
            case MAP_POS.PASILLO_PUERTA_SALON: 
                point = new Vector3(26.75f, yPJ, 0.35f);break;
            case MAP_POS.PASILLO_PUERTA_BATH: 
                point = new Vector3(28f, yPJ, 6.5f);break;
            case MAP_POS.PASILLO_PUERTA_HAB: 
                point = new Vector3(26.75f, yPJ, 6.5f);break;
            case MAP_POS.PASILLO_MEDIO_DERECHA: 
                point = new Vector3(26.75f, yPJ, 3.5f);break;
            case MAP_POS.PASILLO_MEDIO_IZDA: 
                point = new Vector3(28f, yPJ, 3.5f);break;
            case MAP_POS.BANIO_PUERTA: 
                point = new Vector3(35.75f, yPJ, 12.4f);break;
            case MAP_POS.BANIO_MEDIO: 
                point = new Vector3(37.33f, yPJ, 12.4f);break;
            case MAP_POS.HABITACION_PUERTA: 
                point = new Vector3(20f, yPJ, 15.6f);break;
            case MAP_POS.HABITACION_MEDIO: 
                point = new Vector3(17.5f, yPJ, 15.6f);break;
            case MAP_POS.PASILLO_SECRET: 
                point = new Vector3(27f, yPJ, 8f);break;
            case MAP_POS.SECRET_PUERTA: 
                // SECRET_PUERTA lies far from the rest of the house (z 37.74), and none of the
                // routes use it or PASILLO_SECRET.
                point = new Vector3(33.6f, yPJ, 37.74f);break;
                
        }
    }
}
