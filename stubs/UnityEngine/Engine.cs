// Stand-in for the Unity engine's player loop, scenes, time and saved preferences (not the engine).
// The host registers a builder for each scene, loads the first one and calls Frame once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(GameObject obj, float at)> destroys = new List<(GameObject, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator body, float at, int frame)> routines = new List<(MonoBehaviour, IEnumerator, float, int)>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static float clock;
        internal static int pending = -1, loaded = -1;
        static int frame;

        /// <summary>Starts afresh: no scenes, no objects, time running, and the saved preferences read from that file (none when null).</summary>
        public static void Reset(string prefsFile)
        {
            Unload();
            scenes.Clear();
            clock = frame = 0;
            pending = loaded = -1;
            Time.timeScale = 1;
            PlayerPrefs.Open(prefsFile);
        }

        /// <summary>Registers the builder of the next scene in build order.</summary>
        public static void AddScene(string name, Action build)
        {
            scenes.Add((name, build));
        }

        internal static int SceneIndex(string name)
        {
            return scenes.FindIndex(s => s.name == name);
        }

        internal static string SceneName(int index)
        {
            return index < 0 ? null : scenes[index].name;
        }

        /// <summary>Takes an object out of the scene, as an asset that Instantiate copies.</summary>
        public static GameObject Prefab(GameObject obj)
        {
            objects.Remove(obj);
            obj.inScene = false;
            return obj;
        }

        /// <summary>The objects of the loaded scene.</summary>
        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>
        /// One frame: Start, Update, coroutines whose wait is over, NavMeshAgent moves, due destroys,
        /// then a pending scene load. Returns whether a scene was loaded.
        /// </summary>
        public static bool Frame(float step)
        {
            frame++;
            Time.deltaTime = step * Time.timeScale;
            clock += Time.deltaTime;
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => Live(b) && !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => Live(b) && b.started))
            {
                Call(behaviour, "Update");
            }
            foreach (var routine in routines.ToList())
            {
                if (!routine.owner.gameObject.inScene || !routine.owner.gameObject.activeSelf)
                {
                    routines.Remove(routine);
                }
                else if (clock >= routine.at && routine.frame < frame)
                {
                    routines.Remove(routine);
                    Resume(routine.owner, routine.body);
                }
            }
            foreach (AI.NavMeshAgent agent in objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<AI.NavMeshAgent>()).ToList())
            {
                if (agent.enabled)
                {
                    agent.Move(Time.deltaTime);
                }
            }
            foreach (var destroy in destroys.Where(d => clock >= d.at).ToList())
            {
                destroys.Remove(destroy);
                objects.Remove(destroy.obj);
                destroy.obj.inScene = false;
            }
            if (pending < 0)
            {
                return false;
            }
            Unload();
            loaded = pending;
            pending = -1;
            scenes[loaded].build();
            return true;
        }

        static void Unload()
        {
            objects.ForEach(o => o.inScene = false);
            objects.Clear();
            routines.Clear();
            destroys.Clear();
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.inScene && behaviour.gameObject.activeSelf;
        }

        static void Call(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            Catch(() => method?.Invoke(behaviour, null));
        }

        /// <summary>Runs a coroutine to its next yield and schedules the rest: after a WaitForSeconds in game time, else next frame.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator body)
        {
            bool more = false;
            Catch(() => more = body.MoveNext());
            if (more)
            {
                routines.Add((owner, body, clock + (body.Current is WaitForSeconds wait ? wait.seconds : 0), frame));
            }
        }

        /// <summary>As in the engine, a script's exception is logged and the frame goes on.</summary>
        static void Catch(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine((e as TargetInvocationException)?.InnerException ?? e);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        public static int loadedLevel => Engine.loaded;

        public static string loadedLevelName => Engine.SceneName(Engine.loaded);

        /// <summary>The scene is loaded at the end of this frame; an unregistered name loads nothing.</summary>
        public static void LoadLevel(string name)
        {
            LoadLevelAsync(Engine.SceneIndex(name));
        }

        public static void LoadLevelAsync(string name)
        {
            LoadLevelAsync(Engine.SceneIndex(name));
        }

        public static void LoadLevelAsync(int index)
        {
            if (index >= 0)
            {
                Engine.pending = index;
            }
        }

        /// <summary>Prints the address; opens nothing.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("open: " + url);
        }
    }

    /// <summary>Ints and strings by key; an int and a string under one key replace each other. Kept in the file that Engine.Reset names.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        internal static void Open(string path)
        {
            values.Clear();
            file = path;
            if (path != null && File.Exists(path))
            {
                foreach (string[] cols in File.ReadAllLines(path).Select(l => l.Split('\t')))
                {
                    values[cols[0]] = cols[1] == "i" ? int.Parse(cols[2]) : cols[2];
                }
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string s ? s : "";
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        static void Set(string key, object value)
        {
            values[key] = value;
            if (file != null)
            {
                File.WriteAllLines(file, values.Select(p => p.Key + "\t" + (p.Value is int ? "i" : "s") + "\t" + p.Value));
            }
        }
    }
}
