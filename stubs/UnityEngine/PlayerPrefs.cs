// Stand-in for Unity's PlayerPrefs: the values live in PlayerPrefs.txt beside the program, read at
// first use and written by Save (the host saves when it ends, as Unity does on quit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string File => Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        /// <summary>Every key and its int or float value, for the host.</summary>
        public static IReadOnlyDictionary<string, object> all => Values;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (!System.IO.File.Exists(File)) return values;
                foreach (var fields in System.IO.File.ReadAllLines(File).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                    values[fields[0]] = fields[1] == "int" ? int.Parse(fields[2], CultureInfo.InvariantCulture) : (object)float.Parse(fields[2], CultureInfo.InvariantCulture);
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;

        public static void SetInt(string key, int value) => Values[key] = value;

        public static void SetFloat(string key, float value) => Values[key] = value;

        public static void DeleteAll() => Values.Clear();

        public static void Save() => System.IO.File.WriteAllLines(File, Values.Select(kv =>
            kv.Key + "\t" + (kv.Value is int ? "int" : "float") + "\t" + ((IFormattable)kv.Value).ToString(null, CultureInfo.InvariantCulture)));
    }
}
