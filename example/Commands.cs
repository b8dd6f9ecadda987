// The host's commands, one a line: tap [N], wait [N], key K, Class.method, show [part], prefs, quit.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
    /// <summary>Registers the scenes and loads the splash scene, whose first frame runs at once.</summary>
    public static void Start()
    {
        Scenes.Register();
        Engine.Load(0);
        // Load runs Awake and Start but no Update; this Frame adds the splash scene's first
        // Update.
        Engine.Frame();
    }

    /// <summary>
    /// Words are split on spaces with empty ones dropped; the first picks the command, the second
    /// is its argument, and any further words are ignored. A bad number or key name throws, and the
    /// host's loop prints that on standard error.
    /// </summary>
    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        var arg = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "tap":
            case "wait":
                // No argument means one frame; each "tap" frame gets one new touch.
                var count = arg == null ? 1 : int.Parse(arg, CultureInfo.InvariantCulture);
                // Quit is checked before each frame, so frames after a quit are skipped.
                for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame(touches: words[0] == "tap" ? 1 : 0);
                break;
            // The key lasts only this one frame, because Frame clears Input at its end.
            case "key": Engine.Frame(key: Enum.Parse<KeyCode>(arg)); break;
            case "show": Show(arg ?? ""); break;
            case "prefs":
                // Ordinal order keeps the listing independent of culture; the cast holds because
                // the values are only ints or floats.
                foreach (var pref in PlayerPrefs.all.OrderBy(p => p.Key, StringComparer.Ordinal))
                    Console.WriteLine(pref.Key + " = " + ((IFormattable)pref.Value).ToString(null, CultureInfo.InvariantCulture));
                break;
            case "quit": Application.Quit(); break;
            default: Handler(words[0]); break;
        }
    }

    /// <summary>Calls a public handler on the loaded scene's component, as its button would, then runs one frame.</summary>
    static void Handler(string command)
    {
        var parts = command.Split('.');
        // Find sees only active objects, and the object's first MonoBehaviour is used; a word
        // without exactly one dot ends in the unknown-command error.
        var script = parts.Length == 2 ? GameObject.Find(parts[0])?.GetComponent<MonoBehaviour>() : null;
        var method = script?.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
        if (method == null) throw new ArgumentException("unknown command: " + command);
        // DoNotWrapExceptions lets the handler's own exception reach the host as it is, not
        // wrapped in a TargetInvocationException.
        method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        // The frame lets Start, Update and due Invokes react, and performs any scene load the
        // handler requested.
        Engine.Frame();
    }

    static void Show(string part)
    {
        // This is a case-sensitive substring match in creation order, so "sounds" also matches any
        // longer name that contains it.
        foreach (var o in Engine.Objects.Where(o => o.name.Contains(part)))
        {
            var line = new StringBuilder(o.name).Append(o.activeSelf ? " active" : " inactive");
            var text = o.GetComponent<Text>();
            // A disabled Text still prints, marked hidden-text; escaped newlines keep each object
            // on one line.
            if (text != null) line.Append(text.enabled ? " text=\"" : " hidden-text=\"").Append(text.text.Replace("\n", "\\n")).Append('"');
            var slider = o.GetComponent<Slider>();
            if (slider != null) line.Append(" value=").Append(slider.value.ToString(CultureInfo.InvariantCulture));
            var button = o.GetComponent<Button>();
            if (button != null) line.Append(" interactable=").Append(button.interactable);
            var audio = o.GetComponent<AudioSource>();
            if (audio != null && audio.isPlaying && audio.clip != null) line.Append(" playing=").Append(audio.clip.name);
            var position = o.transform.localPosition;
            if (position.x != 0 || position.y != 0 || position.z != 0) line.Append(" position=").Append(Numbers(position.x, position.y, position.z));
            if (o.transform is RectTransform rect) line.Append(" size=").Append(Numbers(rect.sizeDelta.x, rect.sizeDelta.y));
            var image = o.GetComponent<Image>();
            if (image != null)
            {
                // Opaque white prints as (255, 255, 255, 255).
                Color32 color = image.color;
                line.Append(" color=").Append(Numbers(color.r, color.g, color.b, color.a));
            }
            if (audio != null && audio.mute) line.Append(" muted");
            Console.WriteLine(line);
        }
    }

    /// <summary>"(a, b, ...)" in the invariant culture.</summary>
    static string Numbers(params float[] values) => "(" + string.Join(", ", values.Select(v => v.ToString(CultureInfo.InvariantCulture))) + ")";
}
