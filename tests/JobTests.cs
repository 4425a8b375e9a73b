// One test a job of JOBS.md, each through the host's scenes as the program starts them.
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

/// <summary>
/// The tests share Engine's static state. Game turns off parallel runs, and each test restarts the
/// game through Host.Start.
/// </summary>
public class JobTests
{
    [Fact]
    public void MenuButtonsLoadTheirScenesAndExitQuits()
    {
        Host.Start();
        Assert.Equal(0, Engine.Scene);
        // The buttons go from scene 0 to 2, back to 0, to 3 and then to 1, each click running one
        // frame in its new scene.
        foreach ((string button, int scene) in new[] { ("instructions", 2), ("entry", 0), ("credits", 3), ("newGame", 1) })
        {
            Host.Command("click " + button);
            Assert.Equal(scene, Engine.Scene);
        }
        // The loop ended in the house scene, so a fresh start returns to scene 0, where exitGame
        // is.
        Host.Start();
        Assert.True(Game.Quits("exitGame"));
    }

    [Fact]
    public void GameStartsWithItsPlacesMissionsAndThreeRunning()
    {
        GameControl gc = Game.NewGame();
        // 0.1 s is five frames, enough for the new game's Starts and first Updates.
        Host.Command("wait 0.1");
        Assert.Equal(new[] { "Frigo", "Micro", "MesaCocina", "Sofa", "Armario", "WC", "Cuarto", "Cama", "Secreto" }, gc.GameLocations.Keys);
        Assert.Equal(7, gc.GameMissions.Count);
        Assert.Equal("VerPelicula", gc.activeMissions[0].MissionName);
        Assert.Equal(3, gc.getNotCompletedMissions().Count);
    }

    [Fact]
    public void ACompletedMissionEndsAddsItsScoreAndIsReplaced()
    {
        GameControl gc = Game.NewGame();
        // 50 frames of 0.02 s at timeScale 1 give about one second. The range absorbs float drift.
        Host.Command("wait 1");
        Mission peli = gc.activeMissions[0];
        Assert.InRange(peli.MissiontimePassed, 0.9f, 1.1f);
        foreach (Task t in peli.MissionTasks)
        {
            t.TaskDone = true;
        }
        // Five frames give the game time to mark the mission done, add its points and start
        // another.
        Host.Command("wait 0.1");
        Assert.True(peli.MissionDone);
        Assert.Equal(100, gc.GamePoints);
        Assert.Equal(3, gc.getNotCompletedMissions().Count);
    }

    [Fact]
    public void PlayerEnteringAPlaceDoesItsChoresAndCannotWalkMeanwhile()
    {
        GameControl gc = Game.NewGame();
        Task[] peli = gc.activeMissions[0].MissionTasks;
        // The Player is the default entrant, so this fires the Frigo trigger with the Player's
        // Collider.
        Host.Command("enter Frigo");
        Assert.True(peli[0].TaskDone);
        Assert.Equal(10, Game.Status(Game.Player.gameObject));
        Assert.False(gc.movementAllowed);
        // The times add up from the entry: status is checked after 2.5 s and again after 3.5 s.
        Host.Command("wait 2.5");
        Assert.Equal(12, Game.Status(Game.Player.gameObject));
        Host.Command("wait 1");
        Assert.Equal(1, Game.Status(Game.Player.gameObject));
        Assert.True(gc.movementAllowed);
        Host.Command("enter Micro");
        Assert.True(peli[1].TaskDone);
        Assert.Equal(9, Game.Status(Game.Player.gameObject));
    }

    [Fact]
    public void DoorsMoveThePlayerAndCameraAndTheSecretRoomPlaysGandalf()
    {
        Game.NewGame();
        Transform camera = GameObject.Find("cameraTarget").transform;
        VideoPlayer gandalf = GameObject.Find("_SCRIPTS_").GetComponent<VideoPlayer>();
        Host.Command("enter Kitchen_Door");
        // Assert.Equal calls Vector3.Equals, which uses the 1e-5 tolerance of ==, so small float
        // drift still passes.
        Assert.Equal(new MapPoint(MapPoint.MAP_POS.PASILLO_PUERTA_COCINA).point, Game.Player.position);
        Assert.Equal(new Vector3(31f, 6f, 10f), camera.position);
        Host.Command("enter Hall_Secret_Door");
        Assert.Equal(new MapPoint(MapPoint.MAP_POS.SECRET_PUERTA).point, Game.Player.position);
        Assert.Equal(new Vector3(36f, 6f, 46f), camera.position);
        Assert.True(gandalf.isPlaying);
        Host.Command("enter Secret_Door");
        Assert.False(gandalf.isPlaying);
    }

    [Fact]
    public void HousemateWalksToAPlaceKeepsItBusyThenGoesOn()
    {
        GameControl gc = Game.NewGame(true);
        Host.Command("wait 0.1");
        Assert.Equal(5, Game.Status(Game.Housemate));
        Location reached = null;
        // Frames run one by one, up to 5000 frames or 100 s of game time, so the first busy place
        // is caught in the frame it turns busy.
        for (int i = 0; i < 5000 && reached == null; i++)
        {
            Engine.Frame(Host.FrameTime);
            reached = gc.GameLocations.Values.FirstOrDefault(l => l.LocationBusy);
        }
        Assert.NotNull(reached);
        // The housemate is checked at the place's x and z but at height 2.5.
        Assert.Equal(new Vector3(reached.LocationPosition.x, 2.5f, reached.LocationPosition.z), Game.Housemate.transform.position);
        Host.Command("wait 0.1");
        Assert.Equal(1, Game.Status(Game.Housemate));
        Host.Command("wait " + reached.LocationTime);
        Assert.False(reached.LocationBusy);
        Assert.Equal(5, Game.Status(Game.Housemate));
    }

    [Fact]
    public void ArrowKeysWalkThePlayerOnlyWhileMovementIsAllowed()
    {
        GameControl gc = Game.NewGame();
        float x = Game.Player.position.x;
        // 50 frames × 0.02 s × speed 3 moves the player 3 units along x. The range allows float
        // drift.
        Host.Command("hold RightArrow 1");
        Assert.InRange(Game.Player.position.x - x, 2.9f, 3.1f);
        Assert.Equal(4, Game.Status(Game.Player.gameObject));
        // One frame with no key held lets PJMovement switch to the idle state.
        Host.Command("wait 0.02");
        Assert.Equal(0, Game.Status(Game.Player.gameObject));
        // With movement blocked, PJMovement returns before reading keys, so neither position nor
        // status changes.
        gc.movementAllowed = false;
        Vector3 here = Game.Player.position;
        Host.Command("hold UpArrow 1");
        Assert.Equal(here, Game.Player.position);
        Assert.Equal(0, Game.Status(Game.Player.gameObject));
    }

    [Fact]
    public void HudShowsMissionsPointsAndPlacesAndEscapePauses()
    {
        GameControl gc = Game.NewGame();
        UI_Script ui = GameObject.Find("Canvas").GetComponent<UI_Script>();
        Host.Command("enter Frigo");
        // Marking Sofa busy should turn its light, index 3 in Places, red.
        gc.GameLocations["Sofa"].LocationBusy = true;
        Host.Command("wait 4.5");
        Transform panel = ui.Missions[0].transform;
        Assert.Equal("VerPelicula", panel.GetChild(0).GetComponent<Text>().text);
        Transform row = panel.GetChild(1).GetChild(0);
        Assert.Equal(" Ir al Frigo", row.GetChild(2).GetComponent<Text>().text);
        Assert.Equal("Fridge", row.GetChild(3).GetComponent<Image>().sprite.name);
        Assert.Equal(180f, row.GetChild(1).GetComponent<RectTransform>().sizeDelta.x);
        Assert.Equal(0f, panel.GetChild(1).GetChild(1).GetChild(1).GetComponent<RectTransform>().sizeDelta.x);
        Assert.False(panel.GetChild(1).GetChild(3).gameObject.activeSelf);
        // The expected width is 200 × 4 / 45, about 17.78, compared to three decimals.
        Assert.Equal(200f * 4 / 45, panel.GetChild(2).GetChild(0).GetComponent<RectTransform>().sizeDelta.x, 3);
        Assert.Equal(" Puntos: 0", ui.pointText.GetComponent<Text>().text);
        Assert.Equal(Color.red, ui.LocationsPanel.transform.GetChild(3).GetComponent<Image>().color);
        Assert.Equal(Color.green, ui.LocationsPanel.transform.GetChild(0).GetComponent<Image>().color);
        foreach (Task t in gc.getNotCompletedMissions()[2].MissionTasks)
        {
            t.TaskDone = true;
        }
        // The first frame hides the finished mission's panel, and the next frame shows it again,
        // checked separately.
        Engine.Frame(Host.FrameTime);
        Assert.False(ui.Missions[2].activeSelf);
        Engine.Frame(Host.FrameTime);
        Assert.True(ui.Missions[2].activeSelf);

        // One frame runs with Escape pressed. The pause then lasts through the one-second wait,
        // during which mission time must not grow.
        Host.Command("key Escape");
        float passed = gc.activeMissions[0].MissiontimePassed;
        Host.Command("wait 1");
        Assert.True(ui.pausedGO.activeSelf);
        Assert.Equal(passed, gc.activeMissions[0].MissiontimePassed);
        Host.Command("key Escape");
        Assert.False(ui.pausedGO.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Game.Quits("QuitGame"));
    }

    [Fact]
    public void MusicPlaysTheClipsInTurnAndStartsAgain()
    {
        Game.NewGame();
        GameObject music = GameObject.Find("Music");
        AudioClip[] clips = music.GetComponent<MusicControl>().music;
        AudioSource source = music.transform.GetChild(0).GetComponent<AudioSource>();
        // This checks the second and third clips and then the first again. Each wait is 20.1 s, or
        // 1005 frames, just past the clip's 20 s length.
        foreach (AudioClip clip in clips.Skip(1).Append(clips[0]))
        {
            Host.Command("wait " + (clip.length + 0.1f).ToString(CultureInfo.InvariantCulture));
            Assert.Same(clip, source.clip);
        }
    }
}
