// Stand-in for the Unity player: the frame loop, box physics, input, time, saved settings and scene loading.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

        // One frame: Awake, Start, Update, the UI's events (a button's click), physics; then input is cleared, time goes on and an asked-for scene loads.
        public static void Frame(Action events = null)
        {
            string[] messages = { "Awake", "Start", "Update" };
            for (int p = 0; p < messages.Length; p++)
            {
                foreach (GameObject g in GameObject.scene.ToArray())
                {
                    foreach (Component c in g.components.ToArray())
                    {
                        if (c.step == p && g.activeSelf)
                        {
                            // Awake runs here on the first frame after a component is added,
                            // whereas Unity calls it when the object is created.
                            c.step = Math.Min(p + 1, 2);
                            Send(c, messages[p]);
                        }
                    }
                }
            }
            events?.Invoke();

            HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
            GameObject[] all = GameObject.scene.ToArray();
            for (int i = 0; i < all.Length; i++)
            {
                for (int j = i + 1; j < all.Length; j++)
                {
                    // Overlapping boxes get OnCollisionEnter2D once, when they start to touch,
                    // with no Rigidbody2D needed, unlike Unity, which needs one on either of them.
                    if (Overlap(all[i], all[j]) && now.Add((all[i], all[j])) && !touching.Contains((all[i], all[j])))
                    {
                        Hit(all[i], all[j]);
                        Hit(all[j], all[i]);
                    }
                }
            }
            touching = now;

            Input.keys.Clear();
            Input.touches = new Touch[0];
            Time.time += Time.deltaTime;

            string next = SceneManager.next;
            if (next != null)
            {
                SceneManager.next = null;
                foreach (GameObject g in GameObject.scene.ToArray())
                {
                    if (!g.kept)
                    {
                        Object.Destroy(g);
                    }
                }
                Console.WriteLine("scene " + next);
                SceneManager.builder(next);
            }
        }

        static bool Overlap(GameObject a, GameObject b)
        {
            BoxCollider2D ba = a.GetComponent<BoxCollider2D>();
            BoxCollider2D bb = b.GetComponent<BoxCollider2D>();
            if (ba == null || bb == null)
            {
                return false;
            }
            Vector3 pa = a.transform.position, pb = b.transform.position;
            return Math.Abs(pa.x - pb.x) * 2 < ba.size.x + bb.size.x && Math.Abs(pa.y - pb.y) * 2 < ba.size.y + bb.size.y;
        }

        static void Hit(GameObject g, GameObject other)
        {
            foreach (Component c in g.components.ToArray())
            {
                Send(c, "OnCollisionEnter2D", new Collision2D { gameObject = other });
            }
        }

        static void Send(Component c, string message, params object[] args)
        {
            MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
            {
                m.Invoke(c, args);
            }
        }
    }

    public enum KeyCode
    {
        LeftArrow,
        RightArrow,
        Escape
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Ended
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    // What the host puts in holds for one frame.
    public static class Input
    {
        public static List<KeyCode> keys = new List<KeyCode>();
        public static Touch[] touches = new Touch[0];

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            // Same as GetKey here, because keys last one frame; in Unity, GetKey stays true while
            // the key is held.
            return keys.Contains(key);
        }
    }

    public static class Time
    {
        public static float time;
        /// <summary>
        /// Fixed at 0.02 s per frame, whereas Unity's deltaTime follows the real frame time.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Mathf
    {
        public static float Sqrt(float f)
        {
            return (float)Math.Sqrt(f);
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.GetValueOrDefault(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Application
    {
        public static bool hasQuit;

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        public static void LoadLevel(int index)
        {
            SceneManager.LoadScene(index);
        }

        public static void Quit()
        {
            hasQuit = true;
            Console.WriteLine("quit");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The build order and the host's builder of each scene.
        public static string[] scenes;
        public static Action<string> builder;
        internal static string next;

        public static void LoadScene(string name)
        {
            next = name;
        }

        public static void LoadScene(int index)
        {
            next = scenes[index];
        }
    }
}
