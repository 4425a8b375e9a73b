// The host: does Unity's part for the game's scripts. It builds the scenes' objects, runs frames,
// passes on typed keys, button clicks and trigger contacts, and prints what the screen shows.
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Main, the tests and their Game helper all drive the game through Start, Command and Screen, and
/// all state lives in Engine's static lists. Start must run before any Command, because it installs
/// Build and loads the first scene.
/// </summary>
public static class Host
{
    /// <summary>
    /// Each frame advances game time by 0.02 s, so one second of a wait or hold is 50 frames.
    /// </summary>
    public const float FrameTime = 0.02f;
    /// <summary>
    /// The order matters: Build adds one light per place in this order, and Screen reads light i of
    /// LocationsPanel as Places[i].
    /// </summary>
    static readonly string[] Places = { "Frigo", "Micro", "MesaCocina", "Sofa", "Armario", "WC", "Cuarto", "Cama", "Secreto" };
    /// <summary>
    /// Build gives each name its own object with a DoorTrigger whose TriggerName is that same name,
    /// so "enter Kitchen_Door" finds it by name.
    /// </summary>
    static readonly string[] Doors = { "Kitchen_Door", "Wc_Door", "Salon_Door", "Room_Door", "Secret_Door", "Hall_Kitchen_Door", "Hall_Wc_Door", "Hall_Salon_Door", "Hall_Room_Door", "Hall_Secret_Door" };
    /// <summary>
    /// This is set through Application.quitting, so a quit raised by any script during a frame or a
    /// click stops the input loop.
    /// </summary>
    static bool quit;

    public static void Main()
    {
        // The subscription comes before Start, so a quit raised in the very first frame is not
        // missed.
        Application.quitting += () => quit = true;
        Start();
        Console.WriteLine(Screen());
        string line;
        // The loop ends at the end of input, when ReadLine gives null, or once a command has quit.
        while (!quit && (line = Console.ReadLine()) != null)
        {
            string screen = Command(line);
            // A command that quits still returns a screen, but it is not printed.
            if (!quit)
            {
                Console.WriteLine(screen);
            }
        }
    }

    /// <summary>
    /// Starts the game as Unity does: scene 0, then its first frame.
    /// </summary>
    public static void Start()
    {
        // Engine.LoadScene calls BuildScene, so this must be set before the first LoadScene.
        Engine.BuildScene = Build;
        // Time.timeScale is static and LoadScene does not touch it, so every start resets it to
        // normal speed.
        Time.timeScale = 1f;
        SceneManager.LoadScene(0);
        // The first frame runs every Start of the new scene and then one Update each.
        Engine.Frame(FrameTime);
    }

    /// <summary>
    /// Carries out one typed command and gives the screen after it, or what was wrong with it.
    /// </summary>
    public static string Command(string line)
    {
        // Repeated spaces collapse. An empty line gives no words and falls to the default case.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // When only the verb is given, name is empty, so the click, key or enter lookups fail with
        // their own messages.
        string name = words.Length > 1 ? words[1] : "";
        // Unless a wait or hold changes it, each command is followed by one frame.
        float seconds = FrameTime;
        switch (words.Length > 0 ? words[0] : "")
        {
            case "click":
                // This takes the first behaviour, in Behaviours order, whose own class declares a
                // public method of that name with no parameters.
                MonoBehaviour button = Engine.Behaviours.Find(b => Button(b, name) != null);
                if (button == null)
                {
                    return "no button calls " + name;
                }
                // The method is called outside any frame. If it loads a scene, the Starts of that
                // scene run in the frame at the end of Command.
                Button(button, name).Invoke(button, null);
                break;
            case "key":
            case "hold":
                // For hold, the last word is the duration, so "hold RightArrow 1" keeps the key
                // down for 50 frames. For key, the press lasts one frame.
                if (!Enum.TryParse(name, out KeyCode key) || (words[0] == "hold" && !Seconds(words, out seconds)))
                {
                    return "unknown key or time: " + line;
                }
                // Engine.Frame clears Pressed after the first frame, so GetKeyDown sees the key
                // once, while GetKey sees it through the whole run.
                Engine.Pressed.Add(key);
                Engine.Held.Add(key);
                Run(seconds);
                Engine.Held.Remove(key);
                return Screen();
            case "enter":
                GameObject trigger = GameObject.Find(name);
                // With no third word, the object entering is the Player, so "enter Frigo" means
                // the Player touches the Frigo trigger.
                GameObject other = GameObject.Find(words.Length > 2 ? words[2] : "Player");
                if (trigger == null || other == null)
                {
                    return "no such object: " + line;
                }
                // OnTriggerEnter receives the other object's Collider. Both characters get one in
                // Character.
                Engine.Enter(trigger, other);
                break;
            case "wait":
                // The time is the last word, so "wait" alone tries to parse "wait" itself and is
                // rejected.
                if (!Seconds(words, out seconds))
                {
                    return "unknown time: " + line;
                }
                break;
            default:
                return "unknown command: " + line;
        }
        // Once a click has quit, no more frames are run.
        if (!quit)
        {
            Run(seconds);
        }
        return Screen();
    }

    /// <summary>
    /// Requiring the declaring type to be the behaviour's own class keeps out inherited public
    /// methods, such as ToString, that every behaviour would otherwise match.
    /// </summary>
    static MethodInfo Button(MonoBehaviour behaviour, string name)
    {
        MethodInfo method = behaviour.GetType().GetMethod(name, Type.EmptyTypes);
        return method != null && method.DeclaringType == behaviour.GetType() ? method : null;
    }

    /// <summary>
    /// The invariant culture makes "0.1" parse the same under any locale. NumberStyles.Float also
    /// allows a sign and an exponent.
    /// </summary>
    static bool Seconds(string[] words, out float seconds)
    {
        return float.TryParse(words[words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds);
    }

    /// <summary>
    /// The half-frame margin stops float drift from adding or dropping a frame, so the count rounds
    /// to the nearest whole frame. 1 s gives 50 frames, 0.1 s gives 5, and 0.01 s gives none, since
    /// 0 &lt; 0 fails.
    /// </summary>
    static void Run(float seconds)
    {
        for (float t = 0f; t < seconds - FrameTime / 2; t += FrameTime)
        {
            Engine.Frame(FrameTime);
        }
    }

    /// <summary>
    /// The screen as text: the scene, and in the game the HUD, the characters, camera, music and video.
    /// </summary>
    public static string Screen()
    {
        // Scenes other than the house show only their number.
        StringBuilder s = new StringBuilder("scene " + Engine.Scene + "\n");
        if (Engine.Scene != 1)
        {
            return s.ToString();
        }
        UI_Script ui = GameObject.Find("Canvas").GetComponent<UI_Script>();
        s.Append(ui.pointText.GetComponent<Text>().text.Trim() + "\n");
        foreach (GameObject panel in ui.Missions)
        {
            // The children are indexed in the order Build adds them. A mission has Name, Tasks and
            // Time; a row has Background, DoneBar, Text and Icon.
            string mission = panel.transform.GetChild(0).GetComponent<Text>().text;
            // A panel whose name text was never set, or that is hidden, is left out.
            if (mission == null || !panel.activeSelf)
            {
                continue;
            }
            s.Append("mission " + mission + ", time bar " + Width(panel.transform.GetChild(2).GetChild(0)) + "\n");
            // Build makes exactly four rows per mission. Hidden rows are skipped.
            for (int j = 0; j < 4; j++)
            {
                Transform row = panel.transform.GetChild(1).GetChild(j);
                if (row.gameObject.activeSelf)
                {
                    Sprite icon = row.GetChild(3).GetComponent<Image>().sprite;
                    s.Append("  task " + row.GetChild(2).GetComponent<Text>().text.Trim() + ", icon " + (icon == null ? "none" : icon.name) + ", done bar " + Width(row.GetChild(1)) + "\n");
                }
            }
        }
        s.Append("places");
        for (int i = 0; i < Places.Length; i++)
        {
            // Color equality is exact per channel, so only exactly Color.red prints red. Any other
            // colour, including one never set, prints green.
            s.Append(" " + Places[i] + (ui.LocationsPanel.transform.GetChild(i).GetComponent<Image>().color.Equals(Color.red) ? " red" : " green"));
        }
        s.Append("\npause panel " + (ui.pausedGO.activeSelf ? "shown" : "hidden") + "\n");
        foreach (string character in new[] { "Player", "IA" })
        {
            GameObject o = GameObject.Find(character);
            if (o != null)
            {
                // GameObject.Find skips inactive objects, so a deactivated housemate simply has no
                // line here.
                s.Append(character + " " + o.transform.position + " status " + o.GetComponent<Animator>().GetInteger("status") + "\n");
            }
        }
        s.Append("camera " + GameObject.Find("cameraTarget").transform.position + "\n");
        s.Append("music " + GameObject.Find("Music").transform.GetChild(0).GetComponent<AudioSource>().clip.name + "\n");
        s.Append("gandalf video " + (GameObject.Find("_SCRIPTS_").GetComponent<VideoPlayer>().isPlaying ? "playing" : "stopped") + "\n");
        return s.ToString();
    }

    static string Width(Transform bar)
    {
        // The format "0.#" prints at most one decimal: 17.777 prints "17.8" and 180 prints "180".
        return bar.GetComponent<RectTransform>().sizeDelta.x.ToString("0.#", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Builds a scene's objects and inspector values: 0, 2 and 3 are menus, 1 is the house.
    /// </summary>
    static void Build(int scene)
    {
        // Scenes 0, 2 and 3 share this build. Their menu buttons are the public methods of
        // entrySceneScript, which "click" calls by name.
        if (scene != 1)
        {
            new GameObject("Canvas").AddComponent<entrySceneScript>();
            return;
        }
        // Other scripts look this object up by the name _SCRIPTS_, as PJMovement does to reach
        // GameControl.
        GameObject scripts = new GameObject("_SCRIPTS_");
        GameControl gc = scripts.AddComponent<GameControl>();
        scripts.AddComponent<MissionControl>();
        // gandalf is assigned at build time, so it is already set when the first frame runs Start.
        gc.gandalf = scripts.AddComponent<VideoPlayer>();
        new GameObject("cameraTarget").AddComponent<CameraControl>();

        GameObject player = Character("Player");
        player.tag = "Player";
        player.transform.position = new MapPoint(MapPoint.MAP_POS.COCHINA_MEDIO).point;
        player.AddComponent<PJMovement>();
        player.AddComponent<PJAnimation>();
        GameObject housemate = Character("IA");
        housemate.AddComponent<IAAnimation>();
        housemate.AddComponent<IAmovement>();
        // Each trigger object is named after its place and carries the same TriggerName, so
        // "enter" finds the objects by place name.
        foreach (string place in Places)
        {
            new GameObject(place).AddComponent<PositionTrigger>().TriggerName = place;
        }
        foreach (string door in Doors)
        {
            new GameObject(door).AddComponent<DoorTrigger>().TriggerName = door;
        }

        GameObject canvas = new GameObject("Canvas");
        UI_Script ui = canvas.AddComponent<UI_Script>();
        ui.pointText = Child(canvas, "Points");
        ui.pointText.AddComponent<Text>();
        ui.MissionPanel = Child(canvas, "MissionPanel");
        ui.Missions = new GameObject[3];
        // Three mission panels with four task rows each. Screen and the tests index these by
        // number, so the counts and child order must stay.
        for (int i = 0; i < 3; i++)
        {
            GameObject mission = ui.Missions[i] = Child(ui.MissionPanel, "Mission" + i);
            Child(mission, "Name").AddComponent<Text>();
            GameObject tasks = Child(mission, "Tasks");
            for (int j = 0; j < 4; j++)
            {
                GameObject row = Child(tasks, "Task" + j);
                Child(row, "Background");
                // A bar's width is the x of the sizeDelta on this RectTransform, which Screen
                // prints through Width.
                Child(row, "DoneBar").AddComponent<RectTransform>();
                Child(row, "Text").AddComponent<Text>();
                Child(row, "Icon").AddComponent<Image>();
            }
            Child(Child(mission, "Time"), "TimeBar").AddComponent<RectTransform>();
        }
        ui.LocationsPanel = Child(canvas, "LocationsPanel");
        foreach (string place in Places)
        {
            Child(ui.LocationsPanel, place + "Light").AddComponent<Image>();
        }
        ui.pausedGO = Child(canvas, "PausePanel");
        // The pause panel starts hidden.
        ui.pausedGO.SetActive(false);

        GameObject music = new GameObject("Music");
        // Placeholder clips: the music itself is not part of the project.
        music.AddComponent<MusicControl>().music = new[] { new AudioClip { name = "Tema1", length = 20f }, new AudioClip { name = "Tema2", length = 20f }, new AudioClip { name = "Tema3", length = 20f } };
        // The AudioSource must be child 0 of Music, because Screen and the music test read it
        // there.
        Child(music, "Source").AddComponent<AudioSource>();
    }

    /// <summary>
    /// The Collider is what Enter passes to a trigger, and the Animator holds the "status" integer
    /// that Screen prints.
    /// </summary>
    static GameObject Character(string name)
    {
        GameObject o = new GameObject(name);
        o.AddComponent<Collider>();
        o.AddComponent<Animator>();
        return o;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }
}
