// Stand-in for the Unity engine's player loop, level loading, time, input and PlayerPrefs.
// Engine is the host's side: the program that plays the engine's part registers the levels in
// build order and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static (string name, Action build)[] levels = new (string, Action)[0];
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double resumeAt)> routines = new();
        static double time;

        /// <summary>Registers the levels in build order, replacing any registered before.</summary>
        public static void SetLevels(params (string name, Action build)[] buildOrder) => levels = buildOrder;

        internal static void Load(int index)
        {
            Object.scene.Clear();
            routines.Clear();
            Application.loadedLevel = index;
            levels[index].build();
        }

        internal static int IndexOf(string name) => Array.FindIndex(levels, level => level.name == name);

        /// <summary>
        /// One frame: Start once on each behaviour that has not started, then Update, on the enabled
        /// behaviours of active objects; then the coroutines whose wait is over.
        /// </summary>
        public static void Frame(float deltaTime = 0.1f)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            foreach (var behaviour in Running().Where(b => !b.started).ToList())
            {
                if (Runs(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (var behaviour in Running().Where(b => b.started).ToList())
            {
                if (Runs(behaviour))
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (var entry in routines.ToList())
            {
                if (!entry.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(entry);
                }
                else if (time >= entry.resumeAt - 1e-6)
                {
                    routines.Remove(entry);
                    StartCoroutine(entry.owner, entry.routine);
                }
            }
        }

        public static void Frames(int count, float deltaTime = 0.1f)
        {
            for (int i = 0; i < count; i++)
            {
                Frame(deltaTime);
            }
        }

        /// <summary>Runs the routine to its next yield and keeps it until its wait is over.</summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
                routines.Add((owner, routine, time + wait));
            }
        }

        static IEnumerable<MonoBehaviour> Running() => Object.scene.SelectMany(go => go.components).OfType<MonoBehaviour>();

        static bool Runs(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        static void Call(MonoBehaviour behaviour, string message)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            behaviour.GetType().GetMethod(message, flags, Type.EmptyTypes)?.Invoke(behaviour, flags | BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(string name) => Engine.Load(Engine.IndexOf(name));

        public static void LoadLevel(int index) => Engine.Load(index);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        /// <summary>The device tilt; set by the host.</summary>
        public static Vector3 acceleration { get; set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>Kept for the process, as a player's saved preferences are.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }
}
