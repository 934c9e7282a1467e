/*
 * Drives the driving scene through Player.Run and checks the debug text and the hidden mesh; each
 * test reloads the scene first.
 */
using UnityEngine;
using Xunit;

public class GameTests : Launches
{
    // The wheel's centre is at (200, 200); screen y grows upward.
    [Fact]
    public void AQuarterTurnShowsItsAngleAndInput()
    {
        Scenes.Load("Game");
        // From the centre, the pointer goes from (100, 0) to (0, -100), a 90-degree clockwise
        // turn, so the input is 90 / 200 = 0.45.
        Player.Run("down 300 200");
        Player.Run("drag 200 100");
        Assert.Equal("Input value: 0.45  Angle value: 90", TextAt("DebugText"));
    }

    [Fact]
    public void ADragPastTheMaximumStopsAtIt()
    {
        Scenes.Load("Game");
        // The clockwise quarter turns give 90, 180, then 270 and 290, each clamped to 200.
        foreach (var command in new[] { "down 300 200", "drag 200 100", "drag 100 200", "drag 200 300", "drag 300 200" }) Player.Run(command);
        Assert.Equal("Input value: 1.00  Angle value: 200", TextAt("DebugText"));
    }

    [Fact]
    public void AReleasedWheelTurnsBackToTheCentre()
    {
        Scenes.Load("Game");
        foreach (var command in new[] { "down 200 100", "drag 100 200", "up", "wait 1" }) Player.Run(command);
        Assert.Equal("Input value: 0.00  Angle value: 0", TextAt("DebugText"));
    }

    [Fact]
    public void RendererDisablerHidesTheMeshWhenTheSceneStarts()
    {
        Scenes.Load("Game");
        Assert.False(At("HiddenMesh").GetComponent<MeshRenderer>().enabled);
    }
}
