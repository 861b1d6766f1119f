// Stand-in for the Unity engine, which can't be had here: only the members that the scripts and the
// example call. Where the engine would show something, one line goes to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Component> live = new List<Component>();

        public static T FindObjectOfType<T>() where T : Object => live.OfType<T>().FirstOrDefault();

        // Nothing to do: no scene is ever unloaded here.
        public static void DontDestroyOnLoad(Object target) { }
    }

    /// <summary>The engine's part that the host plays, since no scene file is loaded here.</summary>
    public static class Host
    {
        /// <summary>Forgets every object and stored pref, as a new start of the game does.</summary>
        public static void Reset()
        {
            Object.live.Clear();
            PlayerPrefs.values.Clear();
        }

        /// <summary>Runs Start once on each component that has not started, as before the first frame.</summary>
        public static void StartAll()
        {
            foreach (Component component in Object.live.Where(c => !c.started).ToArray())
            {
                component.started = true;
                Send(component, "Start");
            }
        }

        internal static void Send(Component component, string message) => component.GetType()
            .GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(component, null);
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        public string name;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        /// <summary>Runs the new component's Awake at once, as the engine does.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            live.Add(component);
            Host.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) => Console.WriteLine(name + (value ? " shown" : " hidden"));
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    /// <summary>A foreach walks the children in the order they were parented.</summary>
    public class Transform : Component, IEnumerable
    {
        private readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent) => parent.children.Add(this);

        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }

    public class RectTransform : Transform { }

    public class Animator : Behaviour
    {
        public void Play(string stateName) => Console.WriteLine(gameObject.name + " plays " + stateName);
    }

    public class CanvasGroup : Behaviour { }

    public class AnimationCurve { }

    public struct Vector3 { }

    public struct Color
    {
        private readonly string name;

        private Color(string name) => this.name = name;

        public static Color white => new Color("white");
        public static Color grey => new Color("grey");
        public static Color gray => grey;

        public override string ToString() => name;
    }

    /// <summary>Kept in memory only.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static int GetInt(string key) => values.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Console.WriteLine("quit");
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>There are no scene files: loading one only reports it.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => System.Console.WriteLine("scene " + sceneName + " loaded");
    }
}

namespace UnityEngine.SocialPlatforms { }

namespace UnityEngine.UI
{
    public class Text : Behaviour { }

    public class Image : Behaviour
    {
        public Color color;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public ClickEvent onClick = new ClickEvent();

        public class ClickEvent
        {
            private Action listeners;

            public void AddListener(Action listener) => listeners += listener;

            public void Invoke() => listeners?.Invoke();
        }
    }
}
