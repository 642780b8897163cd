using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Type(params string[] lines)
    {
        StringWriter screen = new StringWriter();
        System.Console.SetOut(screen);
        foreach (string line in lines)
        {
            Game.Command(line);
        }
        return screen.ToString();
    }

    [Fact]
    public void SplashOpensMainMenuAfterThreeAndAHalfSeconds()
    {
        Game.Start("splash");
        Assert.DoesNotContain("menuutama", Type("wait 3"));
        Assert.Contains("scene menuutama", Type("wait 0.6"));
    }

    [Theory]
    [InlineData("menuutama", "click play", "scene GamePlay")]
    [InlineData("menuutama", "click pengaturan", "scene option")]
    [InlineData("menuutama", "click credit", "scene credit")]
    [InlineData("option", "click Menu", "scene menuutama")]
    [InlineData("credit", "click Menu", "scene menuutama")]
    [InlineData("menuutama", "click keluar", "quit")]
    [InlineData("menuutama", "key Escape", "quit")]
    public void MainMenuButtonsOpenTheirScenesWithTheClickSound(string scene, string command, string shown)
    {
        Game.Start(scene);
        string screen = Type("wait 0.1", command);
        Assert.Contains(shown, screen);
        Assert.Contains("plays xclip", screen);
    }

    [Fact]
    public void SoundButtonTurnsMusicOffAndOnForTheNextScene()
    {
        Game.Start("option");
        string screen = Type("wait 0.1", "click btn_sound");
        Assert.Contains("imageSound: soundOff\nstops audioSource", screen);
        Assert.Equal(0, PlayerPrefs.GetInt("soundisOn"));
        Assert.False(soundManager.soundGame);
        Assert.DoesNotContain("plays audioSource", Type("click Menu", "wait 0.1"));

        Game.Start("option");
        screen = Type("wait 0.1", "click btn_sound");
        Assert.Contains("imageSound: soundOff\nimageSound: soundOn\nplays audioSource", screen);
        Assert.Equal(1, PlayerPrefs.GetInt("soundisOn"));
        Assert.True(soundManager.soundGame);
        Assert.Contains("plays audioSource", Type("click Menu", "wait 0.1"));
    }

    [Fact]
    public void CameraAspectIsWidthByHeight()
    {
        Game.Start("credit");
        Type("wait 0.1");
        Assert.Equal(9f / 16f, Camera.main.aspect);
    }
}
