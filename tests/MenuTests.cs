/*
 * Covers the main menu scene, its settings tabs and the in-game pause menu. OpenMenu sets both
 * menu event flags, loads scene 0, runs two frames and returns the single Menu2; each settings
 * test starts from it. The tests click labels and then check requested levels, screen and quality
 * state, config values, audio sources and language texts. Pause sets quality 2, loads level one
 * and presses escape, then hands back the MenuPause and the player.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    internal static Menu2 OpenMenu()
    {
        // With both flags set, the tests below use the menu straight away, while the intro test
        // clears both flags and waits for the title first.
        Events.eventMenuTitle = Events.eventMenuScene = true;
        Scenes.Load(0);
        Frame();
        Frame();
        return One<Menu2>();
    }

    [Fact]
    public void TitleThenAKeyRunsTheIntroAndPlayAsksForLevelOne()
    {
        Events.eventMenuTitle = Events.eventMenuScene = false;
        Scenes.Load(0);
        // Running 34.9 and then 0.2 seconds places the "Press any key" prompt between 34.9 and
        // 35.1 seconds; the frame rate is already 60 at that point.
        Run(34.9f);
        Assert.False(Shows("Press any key"));
        Assert.Equal(60, Application.targetFrameRate);
        Run(0.2f);
        Assert.True(Shows("Press any key"));
        Input.Press("space");
        Run(0.1f);
        Input.Release("space");
        var menu = One<Menu2>();
        Assert.Equal(-145.6016f, menu.myCamera.position.x, 3);
        Assert.False(Shows("Play"));
        // After the key, Play is not yet shown; after 4.5 seconds both lights and the background
        // are on and both clips have played in order.
        Run(4.5f);
        Assert.True(menu.light1.enabled && menu.light2.enabled && menu.bgMenu.enabled);
        Assert.Equal(new[] { menu.aClip1, menu.aClip2 }, menu.source.played);
        Click("Play");
        Assert.Equal(1, Application.requestedLevel);
    }

    [Fact]
    public void QuitQuits()
    {
        OpenMenu();
        Click("Quit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void MenuDoorPlaysItsClipAfterTheIntro()
    {
        Events.eventMenuScene = true;
        var door = Scripted<MenuDoorB>();
        // Running 1.65 and then 0.2 seconds places the door's single clip between 1.65 and 1.85
        // seconds.
        Run(1.65f);
        Assert.Empty(door.audio.played);
        Run(0.2f);
        Assert.Equal(door.sound, door.audio.played.Single());
    }
}

public class MainMenuSettingsTests : GameTest
{
    [Fact]
    public void PickedResolutionWaitsForSaveAndQualityAppliesAtOnce()
    {
        config.screenWidth = 1024;
        config.screenHeight = 768;
        MainMenuTests.OpenMenu();
        Click("Settings");
        // The current resolution's label is clicked first, then 1280x720, yet the width stays 1024
        // until Save applies the pick.
        Click("1024x768");
        Click("1280x720");
        Assert.Equal(1024, Screen.width);
        Click("High");
        Click("Low");
        Frame();
        // Quality does not wait for Save: after one frame, Low gives QualityLevel.Fast and
        // config.quality 0.
        Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
        Assert.Equal(0, config.quality);
        Click("Save");
        Assert.Equal((1280, 720), (Screen.width, Screen.height));
    }

    [Fact]
    public void VolumeSliderSetsTheSources()
    {
        MainMenuTests.OpenMenu();
        Click("Settings");
        Click("Audio");
        Click("slider", 0.25f);
        // A slider value of 0.25 goes straight into config.gameVolume and into every Menu2 sound
        // source, with no Save.
        Assert.Equal(0.25f, config.gameVolume, 2);
        Assert.All(One<Menu2>().sound, s => Assert.Equal(0.25f, s.volume, 2));
    }

    [Fact]
    public void LanguageChoiceSwitchesTheTextsAndWritesTheFile()
    {
        MainMenuTests.OpenMenu();
        Click("Settings");
        Click("Game");
        Click(config.language);
        Click("Русский");
        Frame();
        Assert.True(Shows("Графика"));
        Read.ReadData(Language.fileName);
        // The language file holds the short code "Ru", not the display name.
        Assert.Equal("Ru", Read.fileData);
    }
}

public class PauseMenuTests : GameTest
{
    static MenuPause Pause(out GameObject player)
    {
        config.quality = 2;
        player = Level1();
        Press("escape");
        return One<MenuPause>();
    }

    [Fact]
    public void EscapeFreezesAndMutesAndContinueOrEscapeUndoesIt()
    {
        var pause = Pause(out var player);
        // The sources are gathered after pausing, so the mute check covers every AudioSource
        // present then.
        var sources = UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().ToList();
        Assert.Equal(0, Time.timeScale);
        Assert.False(player.GetComponent<MouseLook>().enabled || pause.GetComponent<MouseLook>().enabled);
        Assert.All(sources, s => Assert.True(s.mute));
        Assert.False(pause.gameAudio.isPlaying);
        Click("Continue");
        Assert.Equal(1, Time.timeScale);
        Assert.True(player.GetComponent<MouseLook>().enabled && pause.GetComponent<MouseLook>().enabled);
        Assert.All(sources, s => Assert.False(s.mute));
        Assert.True(pause.gameAudio.isPlaying);
        Press("escape");
        // A second escape undoes the pause just as Continue does, so time runs at 1 and Continue
        // is no longer shown.
        Press("escape");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shows("Continue"));
    }

    [Fact]
    public void SaveAppliesTheOpenTab()
    {
        var pause = Pause(out var player);
        Click("Settings");
        Click(config.screenWidth + "x" + config.screenHeight);
        Click("1280x1024");
        Click("High");
        Click("Low");
        // The new resolution is still only picked, so the width stays 1024 until Save.
        Assert.Equal(1024, Screen.width);
        Click("Save");
        // Save on the Graphics tab applies both the picked resolution and the Low quality.
        Assert.Equal((1280, 1024, QualityLevel.Fast), (Screen.width, Screen.height, QualitySettings.currentLevel));
        Frame();
        Click("Audio");
        Click("slider", 0.5f);
        Click("Save");
        // A slider at 0.5 gives the game audio a volume of 0.05, a tenth of the slider value.
        Assert.Equal(0.05f, pause.gameAudio.volume, 2);
        Click("Game");
        Click("slider", 0.5f);
        Click("Save");
        // The Game tab slider at 0.5 gives a mouse speed of 5.5, and Save copies it to the
        // player's X sensitivity and to the pause object's Y sensitivity.
        Assert.Equal(5.5f, config.mouseSpeed, 1);
        Assert.Equal(config.mouseSpeed, player.GetComponent<MouseLook>().sensitivityX);
        Assert.Equal(config.mouseSpeed, pause.GetComponent<MouseLook>().sensitivityY);
    }

    [Fact]
    public void LanguageChoiceSwitchesTextsAndConfig()
    {
        Pause(out _);
        Click("Settings");
        Click("Game");
        Click(config.language);
        Click("Русский");
        // Picking Russian changes the language code, config's display name and the Continue text
        // together, with no Save.
        Assert.Equal(("Ru", "Русский", "Продолжить"), (Language.thisLanguage, config.language, Language.APContinueGame));
        Frame();
        Click("Русский");
        Click("English");
        Assert.Equal(("En", "English"), (Language.thisLanguage, config.language));
    }
}
