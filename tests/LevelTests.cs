using System.IO;
using Xunit;

public class LevelCheckpointAndCreditsTests : GameTest
{
    [Fact]
    public void NextLevelAsksForItsLevel()
    {
        Enter(Scripted<NextLevel>());
        Assert.Equal(3, UnityEngine.Application.requestedLevel);
    }

    [Fact]
    public void SaveWritesTheCheckpointAndReadGetsItBack()
    {
        Write.WriteData(config.configName, "false");
        Enter(Scripted<Save>());
        Read.ReadData(config.configName);
        Assert.Equal("true", Read.fileData);
        Assert.ThrowsAny<IOException>(() => Read.ReadData("Missing.txt"));
    }

    [Fact]
    public void TitleShowsQuitAfterTenSeconds()
    {
        Scripted<Title>();
        Run(9.9f);
        Assert.False(Shows("Quit"));
        Run(0.2f);
        Click("Quit");
        Assert.True(UnityEngine.Application.quitRequested);
    }
}
