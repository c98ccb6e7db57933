/*
 * Checks that a click on a dog's alert icon in TepmUI reaches only that dog's alert. Alert creates
 * a dog with the given id and registers a 40 by 40 icon under it.
 */
using UnityEngine;
using Xunit;

public class TepmUITests
{
    private static GUITexture Alert(string dogId, float x)
    {
        GameObject dog = new GameObject(dogId);
        dog.AddComponent<BaseDogScript>().dogId = dogId;
        GUITexture tt = Tool.BldGuiTt(x, 300, 40, 40, TepmUI.i);
        // Every alert gets depth 1500, so the click test depends on position and not on draw
        // order.
        Tool.DepthComp(1500, tt);
        TepmUI.i.AddGUITt(dogId, tt);
        return tt;
    }

    [Fact]
    public void AClickOnADogsAlertReachesThatDogOnly()
    {
        TestHost.Login("5001");
        GUITexture first = Alert("d1", 300);
        GUITexture second = Alert("d2", 400);
        // The icons must be drawn once before a click can hit them.
        Player.Frame();

        // x 420 falls inside the second icon, which spans 400 to 440, and outside the first, which
        // spans 300 to 340. Only the second alert is hidden and removed from guiTtDict.
        Player.Click(420, 320);
        Assert.False(second.gameObject.active);
        Assert.False(TepmUI.i.guiTtDict.ContainsKey("d2"));
        Assert.True(first.gameObject.active);
        Assert.True(TepmUI.i.guiTtDict.ContainsKey("d1"));
    }
}
