// Stand-in's own host part (not Unity API): the player loop that runs one frame a call, the touches and keys of the coming frame, and a reset between runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace StandIn
{
    public static class Host
    {
        /// <summary>Game time of one frame.</summary>
        public const float FrameTime = 1 / 60f;
        /// <summary>Where PlayerPrefs are kept; a setting, read again at Reset.</summary>
        public static string PrefsFile = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";
        /// <summary>Set once the game has called Application.Quit.</summary>
        public static bool Quitting { get; internal set; }
        /// <summary>Every address the game asked Application.OpenURL to open.</summary>
        public static readonly List<string> OpenedUrls = new List<string>();
        /// <summary>Exceptions thrown by the game's methods; as in Unity, each is logged and the frame goes on.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> pendingDestroy = new List<GameObject>();
        internal static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static int? pendingLevel;
        static readonly List<Touch> comingTouches = new List<Touch>();
        static readonly HashSet<KeyCode> comingKeysUp = new HashSet<KeyCode>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>Sets a touch of the coming frame (in screen pixels); touches are listed in the order given.</summary>
        public static void Touch(TouchPhase phase, Vector2 screenPosition) =>
            comingTouches.Add(new Touch { phase = phase, position = screenPosition });

        /// <summary>The key is released in the coming frame.</summary>
        public static void ReleaseKey(KeyCode key) => comingKeysUp.Add(key);

        /// <summary>Runs one frame: Start, physics triggers, Update, due Invokes, then destroys and the level load.</summary>
        public static void Frame()
        {
            Time.time += FrameTime;
            Input.NextFrame(comingTouches.ToArray(), comingKeysUp.ToArray());
            comingTouches.Clear();
            comingKeysUp.Clear();

            List<MonoBehaviour> live = Live<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in live.Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            Physics2D.SendTriggers();
            foreach (MonoBehaviour b in live.Where(Runs))
                Call(b, "Update");
            foreach (var due in invokes.Where(i => i.due <= Time.time + 1e-4f).ToList())
            {
                invokes.Remove(due);
                if (due.behaviour) Call(due.behaviour, due.method);
            }

            foreach (GameObject go in pendingDestroy.ToList()) DestroyNow(go);
            pendingDestroy.Clear();
            if (pendingLevel is int level)
            {
                pendingLevel = null;
                foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keepOnLoad).ToList()) DestroyNow(go);
                Application.loadedLevel = level;
            }
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        /// <summary>Clears the whole scene, input, time and the quit and URL records, and reads PlayerPrefs again from PrefsFile.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects) go.destroyed = true;
            objects.Clear();
            pendingDestroy.Clear();
            invokes.Clear();
            pendingLevel = null;
            comingTouches.Clear();
            comingKeysUp.Clear();
            Input.Reset();
            Time.time = 0;
            Quitting = false;
            OpenedUrls.Clear();
            Exceptions.Clear();
            Application.loadedLevel = 0;
            PlayerPrefs.Load();
        }

        static bool Runs(MonoBehaviour b) => b && b.isActiveAndEnabled;

        internal static IEnumerable<T> Live<T>() where T : Behaviour =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).Where(c => c.enabled);

        /// <summary>Awake once, then OnEnable when enabled.</summary>
        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awake)
            {
                b.awake = true;
                Call(b, "Awake");
            }
            if (b.isActiveAndEnabled) Call(b, "OnEnable");
        }

        /// <summary>An object and those of its children that follow it became active or inactive in the hierarchy.</summary>
        internal static void HierarchyChanged(GameObject go, bool nowActive)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (nowActive) Wake(b);
                else if (b.awake && b.enabled) Call(b, "OnDisable");
            }
            foreach (Transform child in go.transform.Children.ToList())
                if (child.gameObject.activeSelf) HierarchyChanged(child.gameObject, nowActive);
        }

        static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            if (go.activeInHierarchy) HierarchyChanged(go, false);
            foreach (Transform child in go.transform.Children.ToList()) DestroyNow(child.gameObject);
            go.transform.Detach();
            go.destroyed = true;
            objects.Remove(go);
        }

        /// <summary>Calls a method by name on every behaviour of the object that has one.</summary>
        internal static void CallAll(GameObject go, string name, params object[] args)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Call(b, name, args);
        }

        /// <summary>Calls a method by name on a behaviour, public or private, if it has one.</summary>
        internal static void Call(MonoBehaviour b, string name, params object[] args)
        {
            MethodInfo method = Method(b.GetType(), name, args.Length);
            if (method == null) return;
            try
            {
                method.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Exceptions.Add(e.InnerException);
                Console.Error.WriteLine(e.InnerException);
            }
        }

        static MethodInfo Method(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name, parameters), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
            return methods[(type, name, parameters)] = found;
        }
    }
}
