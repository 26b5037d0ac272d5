using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Job01_LoadingResetsGameOverCountAndLoadsMenuAfterItsTime()
    {
        PlayerPrefs.SetInt("ContGameOver", 3);
        Make<Loading>().time = 2;
        Frames();
        Assert.Equal(0, PlayerPrefs.GetInt("ContGameOver"));
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Host.Run(1.9f);
        Assert.Empty(Loaded);
        Host.Run(0.2f);
        Assert.Equal(new[] { "Menu" }, Loaded);
    }

    [Fact]
    public void Job02_MenuPlayLoadsSelectCharacterCloseQuitsElsewhereNothing()
    {
        Menu menu = Make<Menu>();
        menu.play = Gui("play", 100, 100);
        menu.close = Gui("close", 300, 100);
        Click(500, 400);
        Assert.Empty(Loaded);
        Assert.False(Host.QuitRequested);
        Click(320, 120);
        Assert.True(Host.QuitRequested);
        Assert.Empty(Loaded);
        Click(120, 120);
        Assert.Equal(new[] { "SelectCharacter" }, Loaded);
    }
}
