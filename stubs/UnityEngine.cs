// A plain stand-in for the Unity engine, which is not rebuilt here: only the types and members that
// the game's scripts and the host program use. The host plays the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        public static T Instantiate<T>(T original) where T : Component
        {
            // Unlike Unity, which copies the whole object with its components and transform, this
            // copies only the one component. It goes into a new object at the origin that starts
            // active even when the original is off, and no Awake runs.
            var copy = (T)original.MemberwiseClone();
            copy.gameObject = new GameObject(original.gameObject.name + "(Clone)") { tag = original.gameObject.tag };
            copy.gameObject.components.Add(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        private static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string name;
        public string tag = "Untagged";
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // Unity throws for a tag that is not defined; this stub returns an empty array.
            return all.Where(o => o.activeSelf && o.tag == tag).ToArray();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        // Does not call Awake: the host sets the fields first, then sends Awake.
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the method on each MonoBehaviour that has it, and runs a returned IEnumerator as a coroutine to its end.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                var routine = method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value }) as IEnumerator;
                while (routine != null && routine.MoveNext())
                {
                    if (routine.Current is WaitForSeconds wait)
                    {
                        // A WaitForSeconds blocks the thread for that long, and any other yielded
                        // value resumes at once, where Unity would wait a frame.
                        Thread.Sleep((int)(wait.seconds * 1000));
                    }
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }
    }

    public class MonoBehaviour : Component { }

    public class Collider2D : Component { }

    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public class Sprite
    {
        public string name;
        public float width, height;
    }

    public class TextAsset
    {
        public string text;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    // Reads Unity's Resources folder, copied beside the built program.
    public static class Resources
    {
        public static T Load<T>(string path) where T : TextAsset, new()
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            return File.Exists(file) ? new T { text = File.ReadAllText(file) } : null;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager { }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public float width, height;

        public void SetNativeSize()
        {
            width = sprite.width;
            height = sprite.height;
        }
    }

    public class Text : Component
    {
        public string text;
    }
}
