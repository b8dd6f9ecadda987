// Stand-in for Unity's resources, audio and animation: only the members the game calls.
using System;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>Resources/&lt;path&gt;.txt beside the program as a TextAsset, else null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public bool mute { get; set; }

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    /// <summary>Plays no animation: the states the game asks for have no frames here.</summary>
    public class Animator : Behaviour
    {
        public void Play(string stateName)
        {
        }
    }
}
