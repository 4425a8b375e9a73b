/*
 * Walks an NPC around a graph of GameControl locations. Start builds an array of outgoing Paths
 * for each location, picks a random start location and path, and places the NPC on that path's
 * first step. Update walks toward the current step and advances through the steps. On reaching the
 * path's destination it starts esperar, which marks the location busy, waits, then picks a random
 * next path leading out of that location. The waiting flag stops Update from moving or starting
 * another wait while a wait runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IAmovement : MonoBehaviour
{
    // Control de velocidad
    float speed = 2f;
    /// <summary>
    /// Not read.
    /// </summary>
    Vector3 destination;

    // Variables para el camino, damos hasta 4 blancos o giros posibles
    Vector3[] path = new Vector3[4];

    // Variable para el control de los caminos
    int step = 0;
    System.Random rnd = new System.Random();

    // Localizaciones y caminos
    Dictionary<Location, Path[]> destinations = new Dictionary<Location, Path[]>();
    Location startLocation;

    // game control
    GameControl gc;

    // steps
    Vector3 stepNext;
    /// <summary>
    /// The current path, replaced only by chooseNextPath.
    /// </summary>
    Path selectedPath;
    /// <summary>
    /// Index into selectedPath.steps of the step whose point is held in stepNext.
    /// </summary>
    int currentStepNum;
    /// <summary>
    /// True from the start of esperar until its wait ends.
    /// </summary>
    bool waiting;

    // Start is called before the first frame update
    void Start()
    {
        // Balanceo de localizaciones
        gc = GameObject.Find("_SCRIPTS_").GetComponent<GameControl>();
        // Needs gc already set and GameControl's dictionaries filled, because it reads locations
        // by key.
        initDestinations();
        startLocation = getRandomFirstLocation();
        chooseNextPath(startLocation);
        // Every target has its y fixed at 2.5, so movement stays at one height whatever the step
        // vectors hold.
        transform.position = new Vector3(selectedPath.steps[currentStepNum].GetVector().x, 2.5f, selectedPath.steps[currentStepNum].GetVector().z);
    }

    // Update is called once per frame
    void Update()
    {
        if (!waiting)
        {
            GetComponent<IAAnimation>().setStatus("walkDown");
            // Moves at most speed × deltaTime per frame, for example 2 × 0.02 s = 0.04 units. It
            // lands exactly on stepNext once within that distance, which lets the equality test
            // below succeed.
            transform.position = Vector3.MoveTowards(transform.position, stepNext, speed * Time.deltaTime);
            if (transform.position == stepNext && currentStepNum < selectedPath.steps.Length - 1)
            {
                currentStepNum++;
                // A movement step becomes the next walk target. Any other step places the NPC
                // directly on its point, and the step after it becomes the target.
                if (selectedPath.steps[currentStepNum].isMovement)
                {
                    stepNext = selectedPath.steps[currentStepNum].GetVector();
                    stepNext = new Vector3(stepNext.x, 2.5f, stepNext.z);
                }
                else
                {
                    transform.position = new Vector3(selectedPath.steps[currentStepNum].GetVector().x, 2.5f, selectedPath.steps[currentStepNum].GetVector().z);
                    currentStepNum++;
                    stepNext = selectedPath.steps[currentStepNum].GetVector();
                    stepNext = new Vector3(stepNext.x, 2.5f, stepNext.z);
                }
            }
            // Compared at the same 2.5 height as the steps. The coroutine sets waiting before its
            // first yield, so no second wait starts on the next frame.
            if (transform.position == new Vector3(selectedPath.destination.LocationPosition.x, 2.5f, selectedPath.destination.LocationPosition.z))
            {
                StartCoroutine(esperar(selectedPath.destination.LocationTime));
            }
        }
    }
    
    /// <summary>
    /// Resets the step index to 0, so every path is walked from its first step.
    /// </summary>
    private void chooseNextPath(Location location)
    {
        // random extraido de los caminos de la localizacion
        selectedPath = getNextPath(location);
        currentStepNum = 0;
        stepNext = selectedPath.steps[currentStepNum].GetVector();
        stepNext = new Vector3(stepNext.x, 2.5f, stepNext.z);
    }

    private Path getNextPath(Location currentLocation)
    {
        try
        {
            Path[] paths = destinations[currentLocation];
            // The int overload excludes its upper bound, so index runs from 0 to Length - 1.
            int index = UnityEngine.Random.Range(0, paths.Length);
            return paths[index];
        }
        catch(Exception e)
        {
            Debug.Log(e.Message);
            Debug.Log("No se ha encontrado ningun camino, por defecto camino a...?");
            return null;
        }
    }

    /// <summary>
    /// Eight of the nine GameControl locations get two outgoing paths each. Secreto has no entry,
    /// so getNextPath finds no path from it.
    /// </summary>
    private void initDestinations()
    {
        destinations = new Dictionary<Location, Path[]>();
        
        Location frigo = gc.GameLocations["Frigo"];
        Location mesacocina = gc.GameLocations["MesaCocina"];
        Location micro = gc.GameLocations["Micro"];
        Location sofa = gc.GameLocations["Sofa"];
        Location armario = gc.GameLocations["Armario"];
        Location wc = gc.GameLocations["WC"];
        Location cuarto = gc.GameLocations["Cuarto"];
        Location cama = gc.GameLocations["Cama"];

        // Frigo

        destinations[frigo] = new Path[]
        {
            new Path(Path.PATH_TYPE.FRIGO_TO_MESACOCINA, frigo, mesacocina),
            new Path(Path.PATH_TYPE.FRIGO_TO_SOFA, frigo, sofa)
        };

        // Mesa Cocina

        destinations[mesacocina] = new Path[]
        {
            new Path(Path.PATH_TYPE.MESACOCINA_TO_MESACOMEDOR, mesacocina, armario),
            new Path(Path.PATH_TYPE.MESACOCINA_TO_BATH, mesacocina, wc)
        };

        // Micro

        destinations[micro] = new Path[]
        {
            new Path(Path.PATH_TYPE.MICRO_TO_FRIGO, micro, frigo),
            new Path(Path.PATH_TYPE.MICRO_TO_MESACUARTO, micro, cuarto)
        };

        // Sofa

        destinations[sofa] = new Path[]
        {
            new Path(Path.PATH_TYPE.SOFA_FRIGO, sofa, frigo),
            new Path(Path.PATH_TYPE.SOFA_CUARTO, sofa, cuarto)
        };

        // Mesa Comedor

        destinations[armario] = new Path[]
        {
            new Path(Path.PATH_TYPE.MESACOMEDOR_TO_MICRO, armario, micro),
            new Path(Path.PATH_TYPE.MESACOMEDOR_TO_SOFA, armario, sofa)
        };

        // Cuarto

        destinations[cuarto] = new Path[]
        {
            new Path(Path.PATH_TYPE.CUARTO_TO_CAMA, cuarto, cama),
            new Path(Path.PATH_TYPE.CUARTO_TO_SOFA, cuarto, sofa)
        };

        // Cama

        destinations[cama] = new Path[]
        {
            new Path(Path.PATH_TYPE.CAMA_TO_BATH, cama, wc),
            new Path(Path.PATH_TYPE.CAMA_TO_FRIGO, cama, frigo)
        };
    
        // BAth

        destinations[wc] = new Path[]
        {
            new Path(Path.PATH_TYPE.BATH_TO_CAMA, wc, cama),
            new Path(Path.PATH_TYPE.BATH_TO_FRIGO, wc, frigo)
        };
    }

    /// <summary>
    /// The order of steps matters. The busy flag is cleared on the finished destination before
    /// chooseNextPath replaces selectedPath. waiting is cleared last, so Update resumes only once
    /// the new path and target are set. WaitForSeconds uses scaled time, so a pause with timeScale
    /// 0 stretches the wait.
    /// </summary>
    private IEnumerator esperar(float f)
    {
        waiting = true;
        selectedPath.destination.LocationBusy = true;
        GetComponent<IAAnimation>().setStatus("idleDown");
        yield return new WaitForSeconds(f);
        selectedPath.destination.LocationBusy = false;
        GetComponent<IAAnimation>().setStatus("walkDown");
        chooseNextPath(selectedPath.destination);
        waiting = false;
    }

    private Location getRandomFirstLocation()
    {
        // Range excludes its upper bound, so only indices 0 to Count - 2 come out. With nine
        // locations that is 0 to 7, and the entry enumerated last is never picked.
        int randomPointIndex = UnityEngine.Random.Range(0, gc.GameLocations.Count-1);
        int i = 0;
        
        // Fallback kept if the loop reaches no entry at the chosen index.
        Location location = gc.GameLocations["Frigo"];
        foreach(KeyValuePair<string, Location> entry in gc.GameLocations)
        {
            if (i == randomPointIndex)
            {
                location = entry.Value;
                break;
            }
            i++;
        }
        return location;
    }
}
