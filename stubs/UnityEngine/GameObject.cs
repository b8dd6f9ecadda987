// Stand-in for the Unity engine's objects and components: only the members the game calls.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; }

        public bool active { get => activeSelf; set => activeSelf = value; }

        public Transform transform => GetComponent<Transform>();

        /// <summary>
        /// Only sets the flag; unlike Unity, no OnEnable or OnDisable runs.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            // A RectTransform takes the place of the plain Transform, as in Unity.
            if (typeof(Transform).IsAssignableFrom(typeof(T))) components.RemoveAll(c => c is Transform);
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>An active object of the loaded scene with this name, else null.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public AudioSource audio => GetComponent<AudioSource>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        readonly List<(string method, double due, double repeat)> invokes = new List<(string, double, double)>();

        public void Invoke(string methodName, float time) => invokes.Add((methodName, Engine.time + time, 0));

        public void InvokeRepeating(string methodName, float time, float repeatRate) => invokes.Add((methodName, Engine.time + time, repeatRate));

        public void CancelInvoke() => invokes.Clear();

        internal void RunInvokes()
        {
            foreach (var call in invokes.ToList())
            {
                if (call.due > Engine.time + 1e-6 || !invokes.Remove(call)) continue;
                if (call.repeat > 0) invokes.Add((call.method, call.due + call.repeat, call.repeat));
                Engine.Call(this, call.method);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition { get; set; }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }

        public Rect rect => new Rect { width = sizeDelta.x, height = sizeDelta.y };
    }
}
