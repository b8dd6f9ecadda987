// Stand-in for the Unity engine's value types, input, time, logging and application calls: only the
// members the game calls.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Rect
    {
        public float width, height;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color green => new Color(0, 1, 0, 1);

        public static Color red => new Color(1, 0, 0, 1);
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color32 Lerp(Color32 a, Color32 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            byte Mix(byte from, byte to) => (byte)(from + (to - from) * t);
            return new Color32(Mix(a.r, b.r), Mix(a.g, b.g), Mix(a.b, b.b), Mix(a.a, b.a));
        }

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);

        public static implicit operator Color32(Color c)
        {
            byte Byte(float v) => (byte)Math.Round(Math.Clamp(v, 0, 1) * 255);
            return new Color32(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a));
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>An int from min up to max, max excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);

        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    var v = new Vector3(Next(), Next(), Next());
                    if (v.x * v.x + v.y * v.y + v.z * v.z <= 1) return v;
                }
                float Next() => (float)(random.NextDouble() * 2 - 1);
            }
        }
    }

    public static class Time
    {
        /// <summary>Fixed: every frame is a sixtieth of a second.</summary>
        public static float deltaTime => 1f / 60;
    }

    /// <summary>
    /// Only None and four letter keys exist here, so any other key name fails to parse; Unity's
    /// KeyCode has many more keys, with other numbers.
    /// </summary>
    public enum KeyCode { None, Q, W, E, R }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
    }

    /// <summary>Touches and keys hold for one frame, as the host sets them.</summary>
    public static class Input
    {
        static KeyCode key;

        public static Touch[] touches { get; private set; } = new Touch[0];

        public static int touchCount => touches.Length;

        public static bool GetKey(KeyCode k) => k != KeyCode.None && k == key;

        public static bool GetKeyDown(KeyCode k) => GetKey(k);

        internal static void Set(int newTouches, KeyCode pressed)
        {
            touches = Enumerable.Repeat(new Touch { phase = TouchPhase.Began }, newTouches).ToArray();
            key = pressed;
        }
    }

    /// <summary>
    /// Writes to standard error, not to a Unity log or console.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);

        public static void LogWarning(object message) => Console.Error.WriteLine("warning: " + message);

        public static void LogError(object message) => Console.Error.WriteLine("error: " + message);
    }

    public static class Application
    {
        /// <summary>Loads that scene at the end of the current frame.</summary>
        public static void LoadLevel(int index) => Engine.Request(index);

        /// <summary>
        /// Opens nothing: unlike Unity, it only prints the address after "open" on standard output.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        public static void Quit() => Engine.quit = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.Request(sceneBuildIndex);
    }
}
