// Stand-in for the Unity engine's objects, components and maths: only the members that the game's scripts and its host call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            if (a is null || a.destroyed)
            {
                return b is null || b.destroyed;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static void Destroy(Object obj)
        {
            // Only a GameObject can be passed, since anything else fails the cast, and it leaves
            // the scene at once; Unity also destroys a single component, and does so at the end of
            // the frame.
            GameObject g = (GameObject)obj;
            g.destroyed = true;
            g.activeSelf = false;
            foreach (Component c in g.components)
            {
                c.destroyed = true;
            }
            GameObject.scene.Remove(g);
        }

        public static Object Instantiate(Object original)
        {
            // The copy keeps the name unchanged and gets a new Transform at the origin, whereas
            // Unity adds (Clone) to the name and copies the position.
            GameObject o = (GameObject)original;
            GameObject g = new GameObject(o.name);
            g.tag = o.tag;
            foreach (Component c in o.components)
            {
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = g;
                g.components.Add(k);
            }
            return g;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((Component)target).gameObject.kept = true;
        }
    }

    public class GameObject : Object
    {
        // The objects of the loaded scene; the host takes a prefab out of it.
        public static List<GameObject> scene = new List<GameObject>();
        public List<Component> components = new List<Component>();
        public Transform transform = new Transform();
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public void SetActive(bool value)
        {
            if (value != activeSelf)
            {
                activeSelf = value;
                Console.WriteLine(name + (value ? " shown" : " hidden"));
            }
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)c;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject g in scene)
            {
                if (g.activeSelf && g.name == name)
                {
                    return g;
                }
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject g in scene)
            {
                if (g.activeSelf && g.tag == tag)
                {
                    return g;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal int step;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public static Vector3 up = new Vector3(0, 1, 0);
        public static Vector3 forward = new Vector3(0, 0, 1);
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }
    }

    // A turn about the z axis only, as the game turns its characters.
    public struct Quaternion
    {
        float angle;

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            return new Quaternion { angle = angle };
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            double a = q.angle * Math.PI / 180;
            return new Vector3((float)(v.x * Math.Cos(a) - v.y * Math.Sin(a)), (float)(v.x * Math.Sin(a) + v.y * Math.Cos(a)), v.z);
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
    }

    public class BoxCollider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Camera : Component
    {
        public static Camera main;
        public float aspect;

        /// <summary>
        /// Camera.main is the last Camera built, while Unity finds the camera tagged MainCamera.
        /// </summary>
        public Camera()
        {
            main = this;
        }
    }

    public class AudioSource : Component
    {
        public void Play()
        {
            Console.WriteLine("plays " + gameObject.name);
        }

        public void Stop()
        {
            Console.WriteLine("stops " + gameObject.name);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string value;

        public string text
        {
            get { return value; }
            set
            {
                if (value != this.value)
                {
                    this.value = value;
                    Console.WriteLine(gameObject.name + ": " + value);
                }
            }
        }
    }

    public class Image : Component
    {
        Sprite picture;

        public Sprite sprite
        {
            get { return picture; }
            set
            {
                if (value != picture)
                {
                    picture = value;
                    Console.WriteLine(gameObject.name + ": " + value.name);
                }
            }
        }
    }
}
