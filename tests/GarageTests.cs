/*
 * Checks the Garage_Begin menu level: the intro camera's flight toward Pos2, the menu fading in,
 * then the Start and Exit buttons. The checks read the loaded level name, Host.quit and the log
 * Play writes to Output.
 */
using UnityEngine;
using Xunit;
using static Game;

public class GarageTests
{
    [Fact]
    public void IntroCameraFliesTowardPos2LookingAtGovdeAndFadesInTheMenu()
    {
        Start();
        var camera = GameObject.Find("Main Camera").transform;
        var pos2 = GameObject.Find("Pos2").transform.position;
        var govde = GameObject.Find("Govde").transform.position;
        float before = (camera.position - pos2).magnitude;
        Input("*400");
        Assert.True((camera.position - pos2).magnitude < before / 2);
        var toGovde = (govde - camera.position).normalized;
        var facing = camera.forward;
        // A dot product above 0.9 between unit vectors means the camera looks within about 26
        // degrees of Govde.
        Assert.True(facing.x * toGovde.x + facing.y * toGovde.y + facing.z * toGovde.z > 0.9f);
        foreach (var name in new[] { "Desert_Hunter_GuiTexture", "Start_GuiTexture", "Exit_GuiTexture" })
            Assert.True(Get<GUITexture>(name).color.a > 0.1f);
    }

    [Fact]
    public void MenuStartLoadsTerrain1AndExitQuits()
    {
        Start();
        Input("Stationary:Start_GuiTexture");
        // A held touch does not start the game; only a Began touch loads Terrain1.
        Assert.Equal("Garage_Begin", Application.loadedLevelName);
        Input("Began:Start_GuiTexture");
        Assert.Equal("Terrain1", Application.loadedLevelName);
        Assert.Contains("level Terrain1", Output.ToString());

        Start();
        Input("Began:Exit_GuiTexture", "");
        Assert.True(Host.quit);
        // Carriage returns are stripped so the check holds with either line ending.
        Assert.EndsWith("quit\n", Output.ToString().Replace("\r", ""));
    }
}
