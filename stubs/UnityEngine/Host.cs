// Stand-in for the part of the Unity engine that runs a level: the live objects, the frame step
// (Awake, Start, Update, physics, LateUpdate), messages by name, level loading and the input of the
// current frame. Not part of Unity's API: it is what the example host in play/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal static bool building;
        internal static string pendingLevel;
        internal static float time;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Builds the named level's objects; set by the host.
        public static Action<string> BuildLevel;

        // What the host sets for this frame.
        public static Touch[] touches = new Touch[0];
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();

        // Set by Application.Quit.
        public static bool quit;

        // Removes every live object, then builds the level and wakes its objects.
        public static void Load(string level)
        {
            foreach (var gameObject in live.ToArray()) Object.Destroy(gameObject);
            Physics.touching.Clear();
            Application.loadedLevelName = level;
            building = true;
            try { BuildLevel?.Invoke(level); }
            finally { building = false; }
            foreach (var gameObject in live.ToArray())
                if (gameObject.active) Wake(gameObject);
        }

        public static void Step()
        {
            foreach (var behaviour in Running())
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            foreach (var behaviour in Running())
                if (behaviour.started) Call(behaviour, "Update");
            Physics.Step();
            foreach (var behaviour in Running())
                if (behaviour.started) Call(behaviour, "LateUpdate");
            time += Time.deltaTime;
            if (pendingLevel != null)
            {
                var level = pendingLevel;
                pendingLevel = null;
                Load(level);
            }
        }

        // The enabled behaviours of active objects, each checked again as it is reached.
        static IEnumerable<MonoBehaviour> Running() =>
            live.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray())
                .Where(b => b && b.enabled && b.gameObject && b.gameObject.active);

        internal static void Wake(GameObject gameObject)
        {
            foreach (var component in gameObject.components.ToArray()) Wake(component);
        }

        internal static void Wake(Component component)
        {
            if (component.awake || !component) return;
            component.awake = true;
            component.OnWake();
        }

        // Sends a physics message to the enabled behaviours of an active object.
        internal static void Message(GameObject gameObject, string method, Collider other)
        {
            if (!gameObject || !gameObject.active) return;
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
                if (behaviour && behaviour.enabled) Call(behaviour, method, other);
        }

        // Calls a method found by name, public or not, with or without its one argument; an
        // exception goes to the log and the frame goes on.
        internal static void Call(Component target, string method, object argument = null)
        {
            var type = target.GetType();
            if (!methods.TryGetValue((type, method), out var info))
                methods[(type, method)] = info = type
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == method && m.GetParameters().Length <= 1);
            if (info == null || !target) return;
            try { info.Invoke(target, info.GetParameters().Length == 0 ? null : new[] { argument }); }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + type.Name + "." + method);
            }
        }
    }
}
