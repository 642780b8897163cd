// The host's part, as the Unity editor and player would do it: builds the five scenes, runs the frames and turns typed commands into input.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Game
{
    /// <summary>
    /// Starts at the splash scene and runs each console line until Application.Quit sets hasQuit or
    /// input ends.
    /// </summary>
    public static void Main()
    {
        Start("splash");
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    public static void Start(string scene)
    {
        // LoadScene(int) indexes this build order, and Engine.Frame calls Build to fill a scene
        // once its load is due.
        SceneManager.scenes = new string[] { "splash", "menuutama", "option", "credit", "GamePlay" };
        SceneManager.builder = Build;
        Time.time = 0;
        // LoadScene only records the name, so the scene is built only by the frame that follows.
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    public static void Command(string line)
    {
        string[] words = line.Split(' ');
        if (words[0] == "wait")
        {
            // Seconds become whole frames, parsed with the invariant culture so the dot is the
            // decimal mark: wait 0.1 at a deltaTime of 0.02 gives 5 frames, and wait 3.5 gives
            // 175.
            for (int n = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Time.deltaTime); n > 0; n--)
            {
                Engine.Frame();
            }
        }
        else if (words[0] == "key")
        {
            // The key lasts this one frame, since Frame clears Input.keys at its end; an unknown
            // key name throws.
            Input.keys.Add(Enum.Parse<KeyCode>(words[1]));
            Engine.Frame();
        }
        else if (words[0] == "swipe")
        {
            // Any word but left swipes right: the touch starts at x 500 and moves 50 either way,
            // one frame per phase.
            float x = words[1] == "left" ? 450 : 550;
            Touch(TouchPhase.Began, 500);
            Touch(TouchPhase.Moved, x);
            Touch(TouchPhase.Ended, x);
        }
        else if (words[0] == "click")
        {
            // Click runs in the frame's events slot, after Update and before physics.
            Engine.Frame(() => Click(words[1]));
        }
    }

    static void Click(string method)
    {
        // Every MonoBehaviour with a public method of that name is invoked without arguments, so
        // all scripts sharing the name run; the copied list keeps the loop valid while the call
        // adds or removes objects.
        foreach (GameObject g in GameObject.scene.ToArray())
        {
            foreach (Component c in g.components)
            {
                MethodInfo m = c.GetType().GetMethod(method);
                if (m != null && c is MonoBehaviour)
                {
                    m.Invoke(c, null);
                }
            }
        }
    }

    static void Touch(TouchPhase phase, float x)
    {
        Input.touches = new Touch[] { new Touch { phase = phase, position = new Vector2(x, 500) } };
        Engine.Frame();
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static void Box(string tag, float x, float y, float width, float height)
    {
        BoxCollider2D box = Add<BoxCollider2D>(tag);
        box.gameObject.tag = tag;
        box.transform.position = new Vector3(x, y, 0);
        box.size = new Vector2(width, height);
    }

    static void Build(string scene)
    {
        aspect camera = Add<aspect>("Main Camera");
        camera.gameObject.AddComponent<Camera>();
        camera.width = 9;
        camera.height = 16;
        if (scene == "splash")
        {
            Add<splash>("splash");
            return;
        }
        // The menu scenes share the click sound and the music; only the main menu adds
        // soundManager, and only option gets the sound image and its sprites.
        if (scene != "GamePlay")
        {
            Add<tombol>("tombol").xclip = Add<AudioSource>("xclip");
            AudioSource music = Add<AudioSource>("audioSource");
            Add<bgsound>("bgsound").audioSource = music;
            if (scene == "menuutama")
            {
                Add<soundManager>("soundManager");
            }
            if (scene == "option")
            {
                option o = Add<option>("option");
                o.imageSound = Add<Image>("imageSound");
                o.soundOn = new Sprite { name = "soundOn" };
                o.soundOff = new Sprite { name = "soundOff" };
                o.audioSource = music;
            }
            return;
        }

        Add<GameTime>("GamePlay").xTime = Add<Text>("xTime");
        Manager m = Add<Manager>("Manager");
        charaterMovement cm = m.gameObject.AddComponent<charaterMovement>();
        scoreManager sm = m.gameObject.AddComponent<scoreManager>();
        m.gameObject.AddComponent<button>();
        m.QuestionBox = Add<Text>("QuestionBox");
        m.ImageBox = Add<Image>("ImageBox");
        m.benar = Add<AudioSource>("benar");
        m.salah = Add<AudioSource>("salah");
        m.pertanyaan = new string[] { "Ibu kota Indonesia? kiri Jakarta, kanan Bandung", "5 x 3? kiri 12, kanan 15", "Warna langit di gambar? kiri hijau, kanan biru" };
        // 0 marks the left choice correct and 1 the right choice: Jakarta is on the left, while 15
        // and biru are on the right.
        m.jawaban = new int[] { 0, 1, 1 };
        m.image = new Sprite[] { null, null, new Sprite { name = "langit" } };
        cm.mati = Add<AudioSource>("mati");
        cm.gameplay = Add<AudioSource>("gameplay");
        cm.GameOver = new GameObject("GameOver");
        cm.playGame = new GameObject("playGame");
        // Each character is taken out of GameObject.scene so frames neither update nor collide it,
        // and it is kept in OriCharGame as a prefab.
        for (int i = 0; i < cm.OriCharGame.Length; i++)
        {
            CollisionDitection chara = Add<CollisionDitection>("chara" + (i + 1));
            chara.gameObject.tag = "Player";
            chara.gameObject.AddComponent<BoxCollider2D>();
            chara.gameObject.AddComponent<AudioSource>();
            GameObject.scene.Remove(chara.gameObject);
            cm.OriCharGame[i] = chara.gameObject;
        }
        sm.TextScore = Add<Text>("TextScore");
        sm.TextHighscore = Add<Text>("TextHighscore");
        sm.textscoreEnd = Add<Text>("textscoreEnd");
        // Positions are centres and sizes are full widths, so Stop spans x -0.5 to 0.5 and y 2.5
        // to 3.5.
        Box("Stop", 0, 3, 1, 1);
        Box("Batas", -3, 3, 1, 4);
        Box("Batas", 3, 3, 1, 4);
        Box("Finis", 0, 7, 20, 1);
    }
}
