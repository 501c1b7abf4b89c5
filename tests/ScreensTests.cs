using UnityEngine;
using Xunit;

public class ScreensTests
{
    [Fact]
    public void J01_SplashShowsTitlesThenLoadsMainMenu()
    {
        Play.Load("splash");
        Host.Step();
        Assert.True(Play.Shows("texRebirth"));
        Assert.True(Play.Shows("1280x720"));
        Animation animation = Play.Find<SplashScreen>().animation;
        Host.Step(55);
        Assert.False(animation["intro"].time > 0);
        Assert.True(animation["titles"].time > 0);
        Assert.Equal("splash", Application.loadedLevelName);
        Host.Step(50);
        Assert.Equal("mainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void J02_MainMenuLoadsOnlyUnlockedLevels()
    {
        Play.Load("mainMenu");
        PlayerPrefs.SetInt("numSpheres", 4);
        Host.Step();
        Play.Click("Level 4 (locked)");
        Assert.Equal("mainMenu", Application.loadedLevelName);
        Play.Click("Level 3");
        Assert.Equal("3", Application.loadedLevelName);
    }
}
