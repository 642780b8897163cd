/*
 * Drives the game the way a player would, through Game.Start and Game.Command. Each test checks
 * the lines the stubs print (scene loads, sounds played or stopped, text and image changes,
 * objects shown or hidden) along with static state of the game scripts and PlayerPrefs. Type
 * captures what its commands print, Play opens a fresh gameplay round and returns its Manager, and
 * Answer reads the shown question and presses the correct or wrong arrow. Statics and PlayerPrefs
 * persist between tests in one run, so each test opens its scene with Game.Start.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Type(params string[] lines)
    {
        StringWriter screen = new StringWriter();
        // Console.Out is swapped for a fresh writer, so the result holds only what these commands
        // printed.
        System.Console.SetOut(screen);
        foreach (string line in lines)
        {
            Game.Command(line);
        }
        return screen.ToString();
    }

    static Manager Play()
    {
        Game.Start("GamePlay");
        // The restart click loads GamePlay anew, as the restart test's scene GamePlay line shows,
        // and the 0.1 s wait of five frames lets the rebuilt scene run its first frames.
        Type("click restart", "wait 0.1");
        return GameObject.Find("Manager").GetComponent<Manager>();
    }

    // Answers the question shown, right or wrong, and waits for the next wave.
    static string Answer(Manager m, bool right)
    {
        string question = m.QuestionBox.text;
        int i = System.Array.IndexOf(m.pertanyaan, question);
        Assert.Equal(m.image[i] != null, m.ImageBox.gameObject.activeSelf);
        // An answer of 0 means left, so a right answer to the Jakarta question presses LeftArrow;
        // for 5 x 3, with answer 1, false == true fails and RightArrow is pressed.
        string screen = Type((m.jawaban[i] == 0) == right ? "key LeftArrow" : "key RightArrow");
        // Waits frame by frame, at most 500 frames or 10 s, until another question's text is
        // shown.
        for (int n = 0; n < 500 && m.QuestionBox.text == question; n++)
        {
            screen += Type("wait 0.02");
        }
        return screen;
    }

    static float X(Manager m, int chara)
    {
        return m.GetComponent<charaterMovement>().charGame[chara].transform.position.x;
    }

    [Fact]
    public void SplashOpensMainMenuAfterThreeAndAHalfSeconds()
    {
        Game.Start("splash");
        // Start's frame plus 150 frames is 3.02 s, before the switch; 30 more frames bring the
        // time to 3.62 s.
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
        // The newline fixes the order: the image changes to soundOff before the music stops,
        // within one click.
        Assert.Contains("imageSound: soundOff\nstops audioSource", screen);
        Assert.Equal(0, PlayerPrefs.GetInt("soundisOn"));
        Assert.False(soundManager.soundGame);
        Assert.DoesNotContain("plays audioSource", Type("click Menu", "wait 0.1"));

        Game.Start("option");
        screen = Type("wait 0.1", "click btn_sound");
        // The second option scene opens with the stored off setting, so soundOff shows first and
        // the click then turns the sound back on.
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

    [Fact]
    public void RightAnswerScoresAndWrongAnswerCostsACharacter()
    {
        Manager m = Play();
        Assert.Contains("xTime: 5", Type("wait 1.5"));
        Assert.False(Manager.CanMove);
        string question = m.QuestionBox.text;
        string screen = Answer(m, true);
        Assert.Contains("plays benar", screen);
        Assert.Contains("TextScore: 1", screen);
        Assert.NotEqual(question, m.QuestionBox.text);
        Assert.Contains("plays salah", Answer(m, false));
        // The prefabs were taken out of GameObject.scene, so only characters in play are counted.
        Assert.Equal(4, GameObject.scene.FindAll(g => g.tag == "Player").Count);
    }

    [Fact]
    public void SwipesTurnTheLineAndLaterInputChangesNothing()
    {
        Manager m = Play();
        Type("wait 1.5", "swipe left", "key RightArrow", "wait 3");
        Assert.Equal(90, Manager.Angle);
        Assert.True(Manager.CanMove);
        Assert.True(X(m, 1) < -0.5f);

        m = Play();
        Type("wait 1.5");
        // A touch moved 150 to the left but never ended does not free movement; only the later
        // full swipe right turns the line.
        Input.touches = new Touch[] { new Touch { phase = TouchPhase.Began, position = new Vector2(500, 500) } };
        Engine.Frame();
        Input.touches = new Touch[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(350, 500) } };
        Engine.Frame();
        Assert.False(Manager.CanMove);
        Type("swipe right", "wait 0.5");
        Assert.Equal(-90, Manager.Angle);
        Assert.True(X(m, 0) > 0.5f);
    }

    [Fact]
    public void CountdownRunsFiveToOneThenTheGameIsOver()
    {
        Play();
        Assert.Contains("xTime: 5\nxTime: 4\nxTime: 3\nxTime: 2\nxTime: 1\n", Type("wait 6"));
        Assert.True(Manager.die);
    }

    [Fact]
    public void LosingTheLastLifeEndsTheGame()
    {
        Manager m = Play();
        for (int i = 0; i < 5; i++)
        {
            Assert.False(Manager.die);
            Answer(m, false);
        }
        Assert.Contains("GameOver shown", Type("wait 0.1"));
        Assert.True(Manager.die);
    }

    [Fact]
    public void GameOverShowsThePanelStopsTheMusicAndRemovesTheCharacters()
    {
        Play();
        string screen = Type("wait 6", "wait 2");
        Assert.Contains("GameOver shown\nplayGame hidden", screen);
        Assert.Contains("stops gameplay", screen);
        // Two pieces mean the mati sound played exactly once.
        Assert.Equal(2, screen.Split("plays mati").Length);
        Assert.Null(GameObject.FindWithTag("Player"));
    }

    [Fact]
    public void ScoreAndHighScoreAreShownAndTheHighScoreIsKept()
    {
        Manager m = Play();
        // One above whatever best an earlier test stored, so the new score must raise it.
        int best = PlayerPrefs.GetInt("Hs") + 1;
        string screen = "";
        for (int i = 0; i < best; i++)
        {
            screen += Answer(m, true);
        }
        Assert.Contains("TextScore: " + best + "\nTextHighscore: " + best + "\ntextscoreEnd: " + best, screen);
        Assert.Equal(best, PlayerPrefs.GetInt("Hs"));
        screen = Type("click restart", "wait 0.1");
        Assert.DoesNotContain("plays benar", screen);
        Assert.Contains("TextScore: 0\nTextHighscore: " + best + "\ntextscoreEnd: 0", screen);
        Assert.Equal(best, PlayerPrefs.GetInt("Hs"));
    }

    [Fact]
    public void AfterTheGameRestartAndMenuStartAGameThatIsNotOver()
    {
        Play();
        Type("wait 6");
        Assert.Contains("scene GamePlay", Type("click restart", "wait 0.1"));
        Assert.False(Manager.die);
        Type("wait 6");
        Assert.Contains("scene menuutama", Type("click Menu"));
        Assert.False(Manager.die);
        Type("click play", "wait 6");
        Assert.Contains("scene menuutama", Type("key Escape"));
        Type("click play", "wait 0.5");
        Assert.False(Manager.die);
        // Find skips inactive objects, so null means no active object named GameOver remains.
        Assert.Null(GameObject.Find("GameOver"));
    }
}
