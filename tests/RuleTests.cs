// The rules that the jobs rest on: chore conditions, mission scoring and spawning, and the paths.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The first two tests start from a new game made by Game.NewGame and drive it through Host
/// commands or Engine frames; the path test builds its Locations itself.
/// </summary>
public class RuleTests
{
    [Fact]
    public void AChoreWaitsForItsRequiredTaskAndAFreePlaceAndOnlyForThePlayer()
    {
        GameControl gc = Game.NewGame();
        Task[] peli = gc.activeMissions[0].MissionTasks;
        Host.Command("enter Micro");
        // Entering Micro before any other chore must leave the second task undone.
        Assert.False(peli[1].TaskDone);
        // With Frigo marked busy, the player's entry must not complete the first task.
        gc.GameLocations["Frigo"].LocationBusy = true;
        Host.Command("enter Frigo");
        Assert.False(peli[0].TaskDone);
        // Frigo is freed again, so below only the housemate, not the player, does the entering.
        gc.GameLocations["Frigo"].LocationBusy = false;
        // The housemate's position is recorded before its two Enter calls, and after 0.1 seconds
        // of waiting it must be unchanged.
        Vector3 housemate = Game.Housemate.transform.position;
        Engine.Enter(GameObject.Find("Frigo"), Game.Housemate);
        Engine.Enter(GameObject.Find("Hall_Kitchen_Door"), Game.Housemate);
        Host.Command("wait 0.1");
        Assert.False(peli[0].TaskDone);
        Assert.Equal(housemate, Game.Housemate.transform.position);
        Assert.Equal(1, Game.Status(Game.Player.gameObject));
    }

    [Fact]
    public void EveryFifthMissionIsComprarAmazonAndRunningOutOfTimeTakesItsScoreOff()
    {
        GameControl gc = Game.NewGame();
        // The indexing below needs three rounds of completions to fill the list past index 10.
        for (int round = 0; round < 3; round++)
        {
            Game.CompleteRunningMissions(gc);
        }
        Assert.Equal("ComprarAmazon", gc.activeMissions[5].MissionName);
        Assert.Equal("ComprarAmazon", gc.activeMissions[10].MissionName);
        Mission amazon = gc.activeMissions[10];
        int before = gc.GamePoints;
        // before is refreshed ahead of each frame, so when the loop stops it holds the points from
        // just before the frame that ended the mission; 4000 frames caps the wait.
        for (int i = 0; i < 4000 && !amazon.MissionDone; i++)
        {
            before = gc.GamePoints;
            Engine.Frame(Host.FrameTime);
        }
        Assert.True(amazon.MissionDone);
        Assert.InRange(amazon.MissiontimePassed, 70f, 70.1f);
        // The ending frame must take exactly 520 points off, e.g. 1000 before leaves 480.
        Assert.Equal(before - 520, gc.GamePoints);
    }

    [Fact]
    public void EveryPathRunsFromItsOriginToItsDestinationJumpsThroughDoorsAndEndsWalking()
    {
        Location origin = new Location("Frigo"), destination = new Location("Cama");
        // A jump goes through one door, from the point on its one side to the point on its other.
        var doors = new[] { (MapPoint.MAP_POS.COCHINA_PUERTA, MapPoint.MAP_POS.PASILLO_PUERTA_COCINA), (MapPoint.MAP_POS.SALON_PUERTA, MapPoint.MAP_POS.PASILLO_PUERTA_SALON), (MapPoint.MAP_POS.BANIO_PUERTA, MapPoint.MAP_POS.PASILLO_PUERTA_BATH), (MapPoint.MAP_POS.HABITACION_PUERTA, MapPoint.MAP_POS.PASILLO_PUERTA_HAB) }
            .SelectMany(d => new[] { (new MapPoint(d.Item1).point, new MapPoint(d.Item2).point), (new MapPoint(d.Item2).point, new MapPoint(d.Item1).point) }).ToArray();
        // Every PATH_TYPE value is built between the same two locations.
        foreach (Path.PATH_TYPE type in Enum.GetValues<Path.PATH_TYPE>())
        {
            Path path = new Path(type, origin, destination);
            Assert.All(path.steps, Assert.NotNull);
            Assert.Equal(origin.LocationPosition, path.steps[0].GetVector());
            Assert.Equal(destination.LocationPosition, path.steps[path.steps.Length - 1].GetVector());
            Assert.True(path.steps[path.steps.Length - 1].isMovement);
            Assert.Same(destination, path.destination);
            for (int k = 1; k < path.steps.Length; k++)
            {
                if (!path.steps[k].isMovement)
                {
                    // doors holds each pair both ways, so a jump may cross a door in either
                    // direction.
                    Assert.Contains((path.steps[k - 1].GetVector(), path.steps[k].GetVector()), doors);
                }
            }
        }
    }
}
