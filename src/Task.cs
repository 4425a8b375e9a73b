/*
 * Describes one unit of work in a mission: a display name, the Location where it happens and,
 * optionally, a task that must be done before it. Both constructors run initTask, which maps a
 * short key to the name and a new Location; the two-argument form then records the prerequisite.
 */
using UnityEngine;

public class Task 
{
    public string TaskName;
    public Location TaskLocation;
    public Task TaskRequired;
    public bool TaskDone = false;

    public override string ToString()
    {
        // Reads TaskLocation.LocationTime, so it throws if initTask left TaskLocation null for an
        // unknown key.
        string s =  "Task: " + TaskName + " seconds: "+TaskLocation.LocationTime;
        if (TaskRequired != null)
            s += " (previous " + TaskRequired.TaskName + ")";
        return s;
    }

    public Task(string t, Task prevTask)
    {
        initTask(t);
        TaskRequired =prevTask;
    }
    
    public Task(string t){
        initTask(t);
    }
    private void initTask(string t){
        // Keys do not always match Location keys: Comer uses MesaCocina, Peli uses Sofa and Dormir
        // uses Cama. An unknown key leaves both name and location null.
        switch (t)
        {
            case "Frigo":
                TaskName = "Ir al Frigo";
                TaskLocation = new Location("Frigo");
                break;
            case "Micro":
                TaskName = "Poner Microondas";
                TaskLocation = new Location("Micro");
                break;
            case "Comer":
                TaskName = "Comer en la cocina";
                TaskLocation = new Location("MesaCocina");
                break;
            case "Peli":
                TaskName = "Sentarse en el Sofa";
                TaskLocation = new Location("Sofa");
                break;
            case "Armario":
                TaskName = "Armario Cuarto";
                TaskLocation = new Location("Armario");
                break;
            case "WC":
                TaskName = "Ir a hacer pipi";
                TaskLocation = new Location("WC");
                break;
            case "Cuarto":
                TaskName = "Mesa Dormitorio";
                TaskLocation = new Location("Cuarto");
                break;
            case "Dormir":
                TaskName = "Ve a Dormir";
                TaskLocation = new Location("Cama");
                break;
            case "Secreto":
                TaskName = "Habitacion Secreta!!";
                TaskLocation = new Location("Secreto");
                break;
            default:
            break;
        }
    }

    

}
