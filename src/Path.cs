/*
 * Builds a route as an array of steps from an origin Location to a destination Location. The route
 * kind picks a fixed list of MapPoint waypoints; the first step is always the origin's position
 * and the last the destination's, with the waypoints between them. Most steps are marked as
 * movement, while a step flagged false carries the jump across a doorway, from a room's door point
 * to the matching corridor point or back. Callers read the result from steps and destination.
 */
using UnityEngine;

public class Path
{

    /// <summary>
    /// Writes the waypoint for mapPos into slot i of the caller's array; a fresh MapPoint is made
    /// on each call only to read its point. i must lie inside the array, or an
    /// IndexOutOfRangeException is thrown.
    /// </summary>
    private void addToPath(Step[] steps, MapPoint.MAP_POS mapPos, bool isMovement, int i)
    {
        steps[i] =new Step(new MapPoint(mapPos).point, isMovement);
    }

    /// <summary>
    /// Null until a case below fills it; its length depends on the route, from 2 to 9.
    /// </summary>
    public Step[] steps;
    /// <summary>
    /// Set to the dest argument in every handled case and left null for any other value.
    /// </summary>
    public Location destination;

    /// <summary>
    /// Each name chooses only the intermediate waypoints. Origin and dest come from the caller as
    /// given and are not checked against the name.
    /// </summary>
    public enum PATH_TYPE{FRIGO_TO_MESACOCINA, FRIGO_TO_SOFA, 
    MESACOCINA_TO_BATH, MESACOCINA_TO_MESACOMEDOR, SOFA_FRIGO, SOFA_CUARTO,
    CUARTO_TO_CAMA, CUARTO_TO_SOFA, CAMA_TO_BATH, CAMA_TO_FRIGO, 
    BATH_TO_FRIGO,BATH_TO_CAMA, MESACOMEDOR_TO_SOFA, MESACOMEDOR_TO_MICRO,
    MICRO_TO_FRIGO, MICRO_TO_MESACUARTO};

    public Path(PATH_TYPE pathName, Location origin, Location dest)
    {
        // origin and dest are dereferenced in every case, so neither may be null. A value outside
        // the enum leaves steps and destination null.
        switch (pathName)
        {
            // Direct two-step route with no waypoints between the two positions.
            case PATH_TYPE.FRIGO_TO_MESACOCINA: 
                steps = new Step[]
                {
                    new Step(origin.LocationPosition,true),
                    new Step(dest.LocationPosition,true)
                };
                destination = dest;
                break;

            case PATH_TYPE.FRIGO_TO_SOFA: 
                // Eight slots: 0 is the origin, 1 to 6 the waypoints from COCHINA_MEDIO to
                // SALON_MEDIO, 7 the destination. Slots 3 and 5 are the doorway jumps, to
                // PASILLO_PUERTA_COCINA and to SALON_PUERTA.
                steps = new Step[8];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_MEDIO, true, 1);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_PUERTA, true, 2);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_COCINA, false, 3);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_SALON, true, 4);
                addToPath(steps, MapPoint.MAP_POS.SALON_PUERTA, false, 5);
                addToPath(steps, MapPoint.MAP_POS.SALON_MEDIO, true, 6);

                // The last slot holds the destination position, written directly rather than
                // through addToPath.
                steps[7] = new Step(dest.LocationPosition,true);
                destination = dest;
                break;

            case PATH_TYPE.MESACOCINA_TO_BATH: 
                // Nine slots; the corridor leg goes from PASILLO_PUERTA_COCINA through
                // PASILLO_MEDIO_IZDA to PASILLO_PUERTA_BATH, so z rises 0.35, 3.5, 6.5 before the
                // jump to BANIO_PUERTA.
                steps = new Step[9];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_MEDIO, true, 1);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_PUERTA, true, 2);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_COCINA, false, 3);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_MEDIO_IZDA, true, 4);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_BATH, true, 5);
                addToPath(steps, MapPoint.MAP_POS.BANIO_PUERTA, false, 6);
                addToPath(steps, MapPoint.MAP_POS.BANIO_MEDIO, true, 7);

                steps[8] = new Step(dest.LocationPosition,true);
                destination = dest;
                break;

            case PATH_TYPE.MESACOCINA_TO_MESACOMEDOR: 
                // Same waypoints and flags as FRIGO_TO_SOFA; only origin and dest differ.
                steps = new Step[8];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_MEDIO, true, 1);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_PUERTA, true, 2);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_COCINA, false, 3);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_SALON, true, 4);
                addToPath(steps, MapPoint.MAP_POS.SALON_PUERTA, false, 5);
                addToPath(steps, MapPoint.MAP_POS.SALON_MEDIO, true, 6);

                steps[7] = new Step(dest.LocationPosition,true);
                destination = dest;break;

            case PATH_TYPE.SOFA_FRIGO: 
                // The FRIGO_TO_SOFA waypoints in reverse order, with the doorway jumps again at
                // slots 3 and 5.
                steps = new Step[8];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.SALON_MEDIO, true, 1);
                addToPath(steps, MapPoint.MAP_POS.SALON_PUERTA, true, 2);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_SALON, false, 3);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_COCINA, true, 4);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_PUERTA, false, 5);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_MEDIO, true, 6);

                steps[7] = new Step(dest.LocationPosition,true);
                destination = dest;
                break;
            
            case PATH_TYPE.SOFA_CUARTO: 
                // Ends at HABITACION_PUERTA and goes straight to the destination from there
                // without HABITACION_MEDIO, so slot 6 is both the doorway jump and the last
                // waypoint.
                steps = new Step[8];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.SALON_MEDIO, true, 1);
                addToPath(steps, MapPoint.MAP_POS.SALON_PUERTA, true, 2);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_SALON, false, 3);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_MEDIO_DERECHA, true, 4);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_HAB, true, 5);
                addToPath(steps, MapPoint.MAP_POS.HABITACION_PUERTA, false, 6);

                steps[7] = new Step(dest.LocationPosition,true);
                destination = dest;
                break;

            case PATH_TYPE.CUARTO_TO_CAMA: 
                // Three slots: origin, HABITACION_MEDIO, destination; no door is crossed, so every
                // step is movement.
                steps = new Step[3];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.HABITACION_MEDIO, true, 1);

                steps[2] = new Step(dest.LocationPosition,true);
                destination = dest;break;

                case PATH_TYPE.CUARTO_TO_SOFA: 
                    // Nine slots: out through HABITACION_PUERTA, along the x 26.75 side of the
                    // corridor (z 6.5, 3.5, 0.35), then across into SALON_PUERTA.
                    steps = new Step[9];
                    steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.HABITACION_MEDIO, true, 1);
                addToPath(steps, MapPoint.MAP_POS.HABITACION_PUERTA, true, 2);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_HAB, false, 3);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_MEDIO_DERECHA, true, 4);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_SALON, true, 5);
                addToPath(steps, MapPoint.MAP_POS.SALON_PUERTA, false, 6);
                addToPath(steps, MapPoint.MAP_POS.SALON_MEDIO, true, 7);

                steps[8] = new Step(dest.LocationPosition,true);
                destination = dest;break;

            case PATH_TYPE.CAMA_TO_BATH: 
                // From PASILLO_PUERTA_HAB (26.75, 6.5) the route moves straight across to
                // PASILLO_PUERTA_BATH (28, 6.5), with no middle corridor point.
                steps = new Step[8];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.HABITACION_MEDIO, true, 1);
                addToPath(steps, MapPoint.MAP_POS.HABITACION_PUERTA, true, 2);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_HAB, false, 3);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_BATH, true, 4);
                addToPath(steps, MapPoint.MAP_POS.BANIO_PUERTA, false, 5);
                addToPath(steps, MapPoint.MAP_POS.BANIO_MEDIO, true, 6);

                steps[7] = new Step(dest.LocationPosition,true);
                destination = dest;break;
            case PATH_TYPE.CAMA_TO_FRIGO: 
                // Crosses the corridor diagonally: PASILLO_PUERTA_HAB (26.75, 6.5),
                // PASILLO_MEDIO_DERECHA (26.75, 3.5), then PASILLO_PUERTA_COCINA (28, 0.35).
                steps = new Step[9];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.HABITACION_MEDIO, true, 1);
                addToPath(steps, MapPoint.MAP_POS.HABITACION_PUERTA, true, 2);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_HAB, false, 3);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_MEDIO_DERECHA, true, 4);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_COCINA, true, 5);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_PUERTA, false, 6);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_MEDIO, true, 7);

                steps[8] = new Step(dest.LocationPosition,true);
                destination = dest;break;
            case PATH_TYPE.BATH_TO_CAMA: 
                // The CAMA_TO_BATH waypoints in reverse order, with doorway jumps at slots 3 and
                // 5.
                steps = new Step[8];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.BANIO_MEDIO, true, 1);
                addToPath(steps, MapPoint.MAP_POS.BANIO_PUERTA, true, 2);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_BATH, false, 3);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_HAB, true, 4);
                addToPath(steps, MapPoint.MAP_POS.HABITACION_PUERTA, false, 5);
                addToPath(steps, MapPoint.MAP_POS.HABITACION_MEDIO, true, 6);

                steps[7] = new Step(dest.LocationPosition,true);
                destination = dest;break;
            case PATH_TYPE.BATH_TO_FRIGO: 
                // Leaves PASILLO_PUERTA_BATH (28, 6.5) through PASILLO_MEDIO_DERECHA at x 26.75
                // before reaching PASILLO_PUERTA_COCINA back at x 28.
                steps = new Step[9];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.BANIO_MEDIO, true, 1);
                addToPath(steps, MapPoint.MAP_POS.BANIO_PUERTA, true, 2);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_BATH, false, 3);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_MEDIO_DERECHA, true, 4);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_COCINA, true, 5);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_PUERTA, false, 6);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_MEDIO, true, 7);

                steps[8] = new Step(dest.LocationPosition,true);
                destination = dest;break;

            case PATH_TYPE.MESACOMEDOR_TO_SOFA: 
                // Three slots with only SALON_MEDIO between origin and destination, all movement.
                steps = new Step[3];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.SALON_MEDIO, true, 1);

                steps[2] = new Step(dest.LocationPosition,true);
                destination = dest;break;

            case PATH_TYPE.MESACOMEDOR_TO_MICRO: 
                // Same waypoints and flags as SOFA_FRIGO.
                steps = new Step[8];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.SALON_MEDIO, true, 1);
                addToPath(steps, MapPoint.MAP_POS.SALON_PUERTA, true, 2);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_SALON, false, 3);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_COCINA, true, 4);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_PUERTA, false, 5);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_MEDIO, true, 6);

                steps[7] = new Step(dest.LocationPosition,true);
                destination = dest;break;
            case PATH_TYPE.MICRO_TO_FRIGO: 
                // Three slots with only COCHINA_MEDIO between origin and destination.
                steps = new Step[3];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_MEDIO, true, 1);

                steps[2] = new Step(dest.LocationPosition,true);
                destination = dest;break;
            case PATH_TYPE.MICRO_TO_MESACUARTO: 
                // Nine slots; like MESACOCINA_TO_BATH it climbs the corridor through
                // PASILLO_MEDIO_IZDA (x 28), but then moves to PASILLO_PUERTA_HAB (x 26.75) and
                // jumps to HABITACION_PUERTA.
                steps = new Step[9];
                steps[0] = new Step(origin.LocationPosition,true);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_MEDIO, true, 1);
                addToPath(steps, MapPoint.MAP_POS.COCHINA_PUERTA, true, 2);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_COCINA, false, 3);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_MEDIO_IZDA, true, 4);
                addToPath(steps, MapPoint.MAP_POS.PASILLO_PUERTA_HAB, true, 5);
                addToPath(steps, MapPoint.MAP_POS.HABITACION_PUERTA, false, 6);
                addToPath(steps, MapPoint.MAP_POS.HABITACION_MEDIO, true, 7);

                steps[8] = new Step(dest.LocationPosition,true);
                destination = dest;break;
        }
    }

}
