// Stand-in for the Unity player loop, for the host (the example) alone: scene builders registered
// by build index, scene loads and one frame at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static int requested = -1;
        static long frames;

        /// <summary>Set by Application.Quit: the host ends.</summary>
        public static bool quit;

        /// <summary>Build index of the loaded scene.</summary>
        public static int scene { get; private set; } = -1;

        /// <summary>The loaded scene's objects, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        internal static double time => frames * (double)Time.deltaTime;

        public static void Register(int buildIndex, Action build) => scenes[buildIndex] = build;

        internal static void Request(int buildIndex) => requested = buildIndex;

        /// <summary>Destroys the loaded scene, builds the one with this build index, then wakes and starts it.</summary>
        public static void Load(int buildIndex)
        {
            requested = -1;
            foreach (var component in Components()) Call(component, "OnDestroy");
            objects.Clear();
            scene = buildIndex;
            scenes[buildIndex]();
            var components = Components();
            foreach (var component in components) Call(component, "Awake");
            Start(components);
        }

        /// <summary>One frame: Start where it is due, Update, due Invokes, then a requested load.</summary>
        public static void Frame(int touches = 0, KeyCode key = KeyCode.None)
        {
            Input.Set(touches, key);
            var components = Components();
            Start(components);
            foreach (var component in components) if (component.started && Runs(component)) Call(component, "Update");
            frames++;
            foreach (var component in components.OfType<MonoBehaviour>()) component.RunInvokes();
            Input.Set(0, KeyCode.None);
            if (requested >= 0) Load(requested);
        }

        /// <summary>Start on the active, enabled components that have not started.</summary>
        static void Start(List<Component> components)
        {
            foreach (var component in components.Where(c => Runs(c) && !c.started))
            {
                component.started = true;
                Call(component, "Start");
            }
        }

        static List<Component> Components() => objects.SelectMany(o => o.components).ToList();

        static bool Runs(Component c) => c.gameObject.activeSelf && (!(c is Behaviour b) || b.enabled);

        /// <summary>Calls a method without parameters by name, at any access level, if the type has it.</summary>
        internal static void Call(object target, string name)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
