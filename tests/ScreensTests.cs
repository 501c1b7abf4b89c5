/*
 * Loads the splash, main menu and level scenes and checks the screens drawn with GUI: titles,
 * level locks read from the saved numSpheres total, the HUD with catch spheres and time, the pause
 * menu, and the win and game-over screens. Buttons are pressed with Play.Click, which finds a GUI
 * line by its ending text, clicks the centre of its box and runs a frame. Saved values are written
 * through PlayerPrefs before the frame that reads them. A reload is recognised by a new script
 * instance from Play.Find or by Application.loadedLevelName.
 */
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
        // The GUI must show the title texture and the screen size 1280x720.
        Assert.True(Play.Shows("1280x720"));
        Animation animation = Play.Find<SplashScreen>().animation;
        // After 55 more frames the intro clip has ended and titles plays while the level is still
        // splash; 50 frames later the main menu has loaded.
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
        // With 4 spheres saved, level 3, which needs 4, is open and level 4, which needs 8, is
        // locked, so clicking it keeps the menu.
        PlayerPrefs.SetInt("numSpheres", 4);
        Host.Step();
        Play.Click("Level 4 (locked)");
        Assert.Equal("mainMenu", Application.loadedLevelName);
        Play.Click("Level 3");
        Assert.Equal("3", Application.loadedLevelName);
    }

    [Fact]
    public void UnlockThresholdsFollowTheSavedTotal()
    {
        // thresholds[level - 2] is the total needed for levels 2 to 8; for example level 5 needs
        // 12, so it shows locked at 11 and unlocked at 12.
        int[] thresholds = { 1, 4, 8, 12, 14, 17, 21 };
        for (int level = 2; level <= 8; level++)
        {
            int need = thresholds[level - 2];
            Play.Load("mainMenu");
            // The total changes between two frames of the same menu, so the menu must read it
            // again on each frame.
            PlayerPrefs.SetInt("numSpheres", need - 1);
            Host.Step();
            Assert.True(Play.Shows("Level " + level + " (locked)"));
            PlayerPrefs.SetInt("numSpheres", need);
            Host.Step();
            Assert.True(Play.Shows("Level " + level));
            Assert.False(Play.Shows("Level " + level + " (locked)"));
        }
    }

    [Fact]
    public void J10_CatchSpheresFillTheHudAndAreSavedOnWin()
    {
        Play.Load("1");
        // Level 1 starts with a saved total of 5 and a stored best of 1 catch sphere.
        PlayerPrefs.SetInt("numSpheres", 5);
        PlayerPrefs.SetInt("catchSpheres_1", 1);
        Host.Step(2);
        GUIGameplay gameplay = Play.Find<GUIGameplay>();
        // Spheres at z 3 and 6 give catchNumber 2, remove catchSphere1 and show two filled HUD
        // icons.
        Play.MoveSphere(0.25f, 3);
        Play.MoveSphere(0.25f, 6);
        Assert.Equal(2, gameplay.catchNumber);
        Assert.Null(GameObject.Find("catchSphere1"));
        Assert.Equal(2, Host.GuiLines.FindAll(l => l.EndsWith("textureSobirat_get")).Count);
        // A catchNumber of 5 is brought back to 3 in the next frame.
        gameplay.catchNumber = 5;
        Host.Step();
        Assert.Equal(3, gameplay.catchNumber);
        // Finishing at z 30 saves 3 as the level's catch count and raises the total to 7, which is
        // 5 plus the 2 above the stored 1.
        Play.MoveSphere(0.25f, 30);
        Host.Step();
        Assert.Equal(3, PlayerPrefs.GetInt("catchSpheres_1"));
        Assert.Equal(7, PlayerPrefs.GetInt("numSpheres"));
    }

    [Fact]
    public void J11_HudShowsTimeAmmoPauseAndLockedScreen()
    {
        Play.StartLevel("1");
        // The time text is minutes, seconds and tenths, so the expected 00:05:2 after 263 frames
        // means between 5.2 and 5.3 seconds.
        Host.Step(261);
        Assert.True(Play.Shows("Time: 00:05:2"));
        Assert.True(Play.Shows("Ammo: 0"));
        Assert.True(Play.Shows("textureShowBarUnfocuse"));
        Play.Find<GUIGameplay>().isLockedScreen = true;
        Host.Step();
        Assert.True(Play.Shows("Level is not complited!"));
        Play.Click("Change level");
        Assert.Equal("mainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void TimeTextPadsSecondsAndMinutes()
    {
        Play.StartLevel("1");
        GUIGameplay gameplay = Play.Find<GUIGameplay>();
        // 12.3 gives 00:12:3; 125.1 is 2 minutes 5.1 seconds, so 02:05:1; 600.5 gives 10:00:5.
        gameplay.currentTime = 12.3f;
        Host.Step();
        Assert.Equal("Time: 00:12:3", gameplay.textOfTime);
        gameplay.currentTime = 125.1f;
        Host.Step();
        Assert.Equal("Time: 02:05:1", gameplay.textOfTime);
        gameplay.currentTime = 600.5f;
        Host.Step();
        Assert.Equal("Time: 10:00:5", gameplay.textOfTime);
    }

    [Fact]
    public void J12_PauseMenuStopsTheSphereAndOffersItsButtons()
    {
        Play.StartLevel("1");
        // MenuBackground is added by hand and filled with the placeholder textures, whose names
        // the test reads back.
        GameObject backdrop = Scenes.Make("backdrop", new Vector3(0, 0, 0), 1);
        backdrop.AddComponent<Renderer>();
        MenuBackground menuBackground = backdrop.AddComponent<MenuBackground>();
        Scenes.Fill(menuBackground);
        Pause_menu pause = Play.Find<Pause_menu>();
        CharacterSphere character = Play.Find<CharacterSphere>();
        // After 20 frames of D, Escape and a frame pause the game: the sphere cannot move, its z
        // velocity is 0 and the backdrop shows backTex; a second Escape restores a speed above 1
        // and null_backTex.
        Play.Hold(KeyCode.D, 20);
        Play.Press(KeyCode.Escape);
        Host.Step();
        Assert.True(pause.isPause);
        Assert.Empty(Host.Errors);
        Assert.False(character.canMove);
        Assert.Equal(0, Play.Sphere.rigidbody.velocity.z);
        Assert.Equal("backTex", backdrop.renderer.material.mainTexture.name);
        Play.Press(KeyCode.Escape);
        Assert.False(pause.isPause);
        Assert.True(Play.Sphere.rigidbody.velocity.z > 1);
        Assert.Equal("null_backTex", backdrop.renderer.material.mainTexture.name);

        // The HUD bar opens the pause menu, Resume closes it, and Hide menu clears both isPause
        // and isPressPause.
        Play.Click("textureShowBarUnfocuse");
        Host.Step();
        Assert.True(pause.isPause);
        Play.Click("textureResume_unfocuse");
        Assert.False(pause.isPause);
        Play.Press(KeyCode.Escape);
        Play.Press(KeyCode.Escape);
        Host.Step();
        Play.Click("textureHideMenu_unfocuse");
        Assert.False(pause.isPause || pause.isPressPause);
        Play.Press(KeyCode.Escape);
        Host.Step();
        // Restart reloads level 1, seen as a new Pause_menu instance.
        Play.Click("textureRestart_unfocuse");
        Assert.NotSame(pause, Play.Find<Pause_menu>());
        Assert.Equal("1", Application.loadedLevelName);
        Host.Step();
        Play.Press(KeyCode.Escape);
        Host.Step();
        // Exit only sets the host's QuitRequested, which is cleared before Change loads the main
        // menu.
        Play.Click("textureExit_unfocuse");
        Assert.True(Host.QuitRequested);
        Host.QuitRequested = false;
        Play.Click("textureChange_unfocuse");
        Assert.Equal("mainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void J13_FinishShowsWinScreenAndNextLoadsUnlockedLevel()
    {
        Play.StartLevel("1");
        GameObject fader = Scenes.Make("fader", new Vector3(0, 0, 0), 1);
        AnimationInOutBlack inOut = fader.AddComponent<AnimationInOutBlack>();
        Scenes.Fill(inOut);
        WINgui win = Play.Find<WINgui>();
        // Catching the sphere at z 3 before finishing at z 30 shows one bright circle on the win
        // screen, plays the win sound, lowers the soundtrack and starts the fade clip.
        Play.MoveSphere(0.25f, 3);
        Play.MoveSphere(0.25f, 30);
        Host.Step();
        Assert.True(win.isWin);
        Assert.True(Play.Shows("Your time: 0:00:0"));
        Assert.Single(Host.GuiLines.FindAll(l => l.EndsWith("textureCircle_bright")));
        Assert.True(win.sound_Win.isPlaying);
        Assert.True(win.soundTrack.volume < 1);
        Assert.True(fader.animation["AnimationInOutBlack.animClip1"].time > 0);
        Play.Click("textureRestart_unfocuse");
        Assert.NotSame(win, Play.Find<WINgui>());
        Host.Step();
        // After the restart the finish is reached without the catch sphere, yet Next loads level
        // 2, so the catch from the first run stays counted.
        Play.MoveSphere(0.25f, 30);
        Host.Step();
        Play.Click("textureNext_unfocuse");
        Assert.Equal("2", Application.loadedLevelName);
    }

    [Fact]
    public void NextIsRefusedWithoutEnoughSpheres()
    {
        Play.StartLevel("1");
        // Finishing without a catch leaves too few spheres for level 2, which needs 1: Next keeps
        // level 1 and shows the refusal.
        Play.MoveSphere(0.25f, 30);
        Host.Step();
        Play.Click("textureNext_unfocuse");
        Host.Step();
        Assert.Equal("1", Application.loadedLevelName);
        Assert.True(Play.Shows("Not enough spheres"));
        Play.Click("textureChange_unfocuse");
        Assert.Equal("mainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void J14_GameOverScreenOffersRestartAndChangeLevel()
    {
        Play.StartLevel("2");
        gameOverGUI gameOver = Play.Find<gameOverGUI>();
        // Setting isGameOver by hand shows the screen and makes the sphere kinematic; Restart
        // reloads level 2 with a new script instance.
        gameOver.isGameOver = true;
        Host.Step();
        Assert.True(Play.Shows("textureGameOver"));
        Assert.True(Play.Shows("Your time: 0:00:0"));
        Assert.True(Play.Sphere.rigidbody.isKinematic);
        Play.Click("textureRestart_unfocuse");
        Assert.NotSame(gameOver, Play.Find<gameOverGUI>());
        Assert.Equal("2", Application.loadedLevelName);
        Host.Step();
        Play.Find<gameOverGUI>().isGameOver = true;
        Host.Step();
        Play.Click("textureChange_unfocuse");
        Assert.Equal("mainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void EscapeDoesNotPauseOverWinOrGameOver()
    {
        Play.StartLevel("1");
        // Escape is ignored while the win screen or the game-over screen is up; level 1 is
        // reloaded between the two cases.
        Play.Find<WINgui>().isWin = true;
        Play.Press(KeyCode.Escape);
        Assert.False(Play.Find<Pause_menu>().isPause);
        Play.StartLevel("1");
        Play.Find<gameOverGUI>().isGameOver = true;
        Play.Press(KeyCode.Escape);
        Assert.False(Play.Find<Pause_menu>().isPause);
    }
}
