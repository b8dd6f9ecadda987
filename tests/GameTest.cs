/*
 * Base fixture for the example's tests. Its constructor wipes PlayerPrefs and resets the static
 * fields that would otherwise carry over between tests, then registers the scenes. Tests then
 * drive play by loading scenes and running text commands, and they look up scene objects by their
 * unique names. Parallel test runs are turned off because every test shares these statics and
 * PlayerPrefs.
 */
using System;
using System.IO;
using System.Linq;
using OnePF;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with empty PlayerPrefs and fresh statics, then drives the example's scenes.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        sounds.buttonclick = sounds.purchase = sounds.swin = sounds.slose = sounds.swarning = sounds.sclicking = 0;
        Byulanguages.errors = 0;
        // Level 11 is the default, so tests that only load scene 2 play level 11 and its
        // "saveScoreLevel11" key.
        vzlomMenu.indexLevel = 11;
        winOrLose.lose = false;
        CameraShake.Instance = null;
        OpenIAB.paid = false;
        Advertisement.nextResult = null;
        Engine.quit = false;
        Scenes.Register();
    }

    /// <summary>Loads a scene and runs its first frame.</summary>
    protected static void Load(int scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines) Commands.Run(line);
    }

    /// <summary>What the commands print and log.</summary>
    protected static string Captured(params string[] lines)
    {
        var writer = new StringWriter();
        // Both streams go to one writer, so printed and logged text interleave in a single string;
        // the finally block restores the console even when a command throws.
        var (output, error) = (Console.Out, Console.Error);
        Console.SetOut(writer);
        Console.SetError(writer);
        try { Run(lines); }
        finally { Console.SetOut(output); Console.SetError(error); }
        return writer.ToString();
    }

    /// <summary>
    /// Single throws unless exactly one object has the name, so names must be unique among the
    /// engine's objects.
    /// </summary>
    protected static GameObject Object(string name) => Engine.Objects.Single(o => o.name == name);

    protected static string Text(string name) => Object(name).GetComponent<Text>().text;

    /// <summary>
    /// Finds the object whose name equals the component's type name.
    /// </summary>
    protected static T Script<T>() where T : Component => Object(typeof(T).Name).GetComponent<T>();

    protected static bool Active(string name) => Object(name).activeSelf;

    /// <summary>The clip an object's AudioSource plays, or null.</summary>
    protected static string Playing(string name)
    {
        var source = Object(name).GetComponent<AudioSource>();
        // Returns null both when nothing plays and when the source has no clip.
        return source.isPlaying ? source.clip?.name : null;
    }
}
