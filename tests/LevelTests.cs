/*
 * Checks that the level exit requests level 3, that the checkpoint file round-trips, and that the
 * title's quit button waits ten seconds. Each test drives the scene through the shared GameTest
 * harness.
 */
using System.IO;
using Xunit;

public class LevelCheckpointAndCreditsTests : GameTest
{
    [Fact]
    public void NextLevelAsksForItsLevelOnEntryAndOnAimedUse()
    {
        Level1();
        var exit = Scripted<NextLevel>();
        exit.gameObject.tag = "LoadLevel";
        exit.gameObject.AddComponent<UnityEngine.Collider>().size = new UnityEngine.Vector3(0.3f, 0.3f, 0.3f);
        exit.transform.position = new UnityEngine.Vector3(1, 0.8f, 1);
        Press("Use");
        // The first Use comes before the turn, so nothing is aimed at and the requested level
        // stays at -1.
        Assert.Equal(-1, UnityEngine.Application.requestedLevel);
        Turn(45);
        Press("Use");
        Assert.Equal(3, UnityEngine.Application.requestedLevel);
        // Resetting to -1 lets the trigger entry show that it requests level 3 by itself.
        UnityEngine.Application.requestedLevel = -1;
        Enter(exit);
        Assert.Equal(3, UnityEngine.Application.requestedLevel);
    }

    [Fact]
    public void SaveWritesTheCheckpointAndReadGetsItBack()
    {
        Write.WriteData(config.configName, "false");
        Enter(Scripted<Save>());
        Read.ReadData(config.configName);
        Assert.Equal("true", Read.fileData);
        // Reading a file that does not exist throws an IOException.
        Assert.ThrowsAny<IOException>(() => Read.ReadData("Missing.txt"));
    }

    [Fact]
    public void TitleShowsQuitAfterTenSeconds()
    {
        Scripted<Title>();
        // Running 9.9 and then 0.2 seconds puts the button's appearance between those two points,
        // around the ten-second mark.
        Run(9.9f);
        Assert.False(Shows("Quit"));
        Run(0.2f);
        Click("Quit");
        Assert.True(UnityEngine.Application.quitRequested);
    }
}
