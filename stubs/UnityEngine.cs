// Stand-in for the Unity engine: only the members the menu calls; example/Program.cs runs the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Base of the engine's objects: true when it exists.</summary>
    public class Object
    {
        public string name;
        public static implicit operator bool(Object o) => o != null;
    }

    /// <summary>A scene object that is shown or hidden.</summary>
    public class GameObject : Object
    {
        public bool activeSelf;
        public GameObject gameObject => this;
        public void SetActive(bool value) => activeSelf = value;
    }

    /// <summary>Base of the scripts; the engine calls their methods by name.</summary>
    public class MonoBehaviour : Object
    {
        public void Invoke(string methodName, float time) => Time.At(time, () => SendMessage(methodName));
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    /// <summary>The engine's clock: Invoke waits on it, and Advance runs what has come due.</summary>
    public static class Time
    {
        static float time;
        static readonly List<(float due, Action call)> pending = new();
        internal static void At(float delay, Action call) => pending.Add((time + delay, call));

        public static void Advance(float seconds)
        {
            time += seconds;
            var due = pending.FindAll(p => p.due <= time);
            pending.RemoveAll(p => p.due <= time);
            due.ForEach(p => p.call());
        }
    }

    /// <summary>Saved ints, one key=value a line in PlayerPrefs.txt in the working folder.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> Read() => !File.Exists(FileName) ? new() : File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
        public static bool HasKey(string key) => Read().ContainsKey(key);
        public static int GetInt(string key) => Read().TryGetValue(key, out var value) ? int.Parse(value) : 0;

        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value.ToString();
            File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public enum KeyCode { Escape }

    /// <summary>The keys: the start sets the one pressed in its frame.</summary>
    public static class Input
    {
        public static KeyCode? pressed;
        public static bool GetKeyDown(KeyCode key) => pressed == key;
    }

    /// <summary>The log, on standard output.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>The phone: opening a URL only says which.</summary>
    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL: " + url);
    }

    /// <summary>A sound: playing says which plays.</summary>
    public class AudioSource : Object
    {
        public void Play() => Console.WriteLine("AudioSource plays: " + name);
    }
}

namespace UnityEngine.UI
{
    /// <summary>A text label.</summary>
    public class Text : Object
    {
        public string text;
    }
}
