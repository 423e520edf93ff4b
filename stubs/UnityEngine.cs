// Stand-in for the Unity engine (UnityEngine), which no registry serves: a plain replacement with
// only what the scene script and its start use. It draws nothing; one scene is loaded at a time, and
// the engine clock moves only when the host calls Time.advance, so runs and tests never sleep.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Only the loaded scene's GameObjects are looked up.</summary>
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object =>
            GameObject.scene.Where(o => includeInactive || o.activeSelf).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            components.Add(component);
            return component;
        }

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Calls the method of that name, private ones too, on each MonoBehaviour of the object, and
        /// starts it as a coroutine when it returns IEnumerator.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>())
            {
                var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null) continue;
                received = true;
                var result = method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) behaviour.StartCoroutine(routine);
            }
            if (!received) Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object { }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Time.resume(routine);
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

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
    }

    public class Transform : Component
    {
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public bool enabled { get; set; } = true;
    }

    public class Animator : Behaviour
    {
        /// <summary>The state it plays; "default" until Play names another, and again after Rebind.</summary>
        public string state { get; private set; } = "default";

        public void Play(string stateName) => state = stateName;

        public void Rebind() => state = "default";
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float time { get; private set; }
        static readonly List<(float due, IEnumerator routine)> waiting = new List<(float, IEnumerator)>();

        /// <summary>Runs the coroutine up to its next yield, and has it wait there.</summary>
        internal static void resume(IEnumerator routine)
        {
            if (routine.MoveNext()) waiting.Add((time + ((WaitForSeconds)routine.Current).seconds, routine));
        }

        /// <summary>The host's call: moves the clock on, resuming what falls due on the way, in time order.</summary>
        public static void advance(float seconds)
        {
            float end = time + seconds;
            while (waiting.Count > 0)
            {
                var next = waiting.OrderBy(w => w.due).First();
                if (next.due > end) break;
                waiting.Remove(next);
                time = next.due;
                resume(next.routine);
            }
            time = end;
        }

        internal static void unload() => waiting.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }

        /// <summary>Unloads the current scene's objects and their coroutines; the level's own objects come from its scene.</summary>
        public static void LoadLevel(string name)
        {
            GameObject.scene.Clear();
            Time.unload();
            loadedLevelName = name;
        }
    }
}

namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Advertisements { }
