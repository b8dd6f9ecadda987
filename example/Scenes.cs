// Plays the part of Unity's scene files: builds the game's three scenes by build index, each
// component on its own object named after its class, and fills their unassigned public fields.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>GameObject fields that start active: the first page of each paged set and panels shown from the start.</summary>
    static readonly string[] shown = { "languages.list1", "languages.startlist1", "languages.vzlom[0]", "buttonsMenu.shop1list", "myAds.ButtonPanels" };

    static readonly Dictionary<Type, Func<GameObject, object>> parts = new Dictionary<Type, Func<GameObject, object>>
    {
        [typeof(Text)] = o => o.AddComponent<Text>(),
        [typeof(Button)] = o => o.AddComponent<Button>(),
        [typeof(Slider)] = o => o.AddComponent<Slider>(),
        [typeof(Image)] = o => o.AddComponent<Image>(),
        [typeof(Animator)] = o => o.AddComponent<Animator>(),
        [typeof(AudioSource)] = o => o.AddComponent<AudioSource>(),
    };

    public static void Register()
    {
        Engine.Register(0, () =>
        {
            Add<prega>();
            Fill();
        });
        Engine.Register(1, () =>
        {
            Sounds();
            Add<buttonsMenu>();
            Add<EnglishLanguage>();
            Add<languages>();
            Add<Byulanguages>();
            Add<shops>();
            Add<vzlomMenu>();
            Add<squareVzlomScr>();
            Add<RewardAdController>().text = Add<Text>("RewardAdController.text").gameObject;
            Add<myAds>();
            Add<buyBtc5>();
            Add<buyBtc15>();
            Add<buyBtc30>();
            Add<buying300>();
            Add<byuing>();
            Add<byuing100>();
            Add<byuing200>();
            Fill();
        });
        Engine.Register(2, () =>
        {
            // vibLevelScr comes first: its Start sets the goal that inputText's Start reads.
            Add<vibLevelScr>();
            var code = Add<Text>("codeText").gameObject;
            code.AddComponent<RectTransform>();
            code.AddComponent<scrollText>();
            foreach (var name in new[] { "procentAgrSlide", "errors", "greatInst", "greatOp", "countLines", "countScores" }) Add<Text>(name);
            Add<Slider>("agressiveSlide").maxValue = 10;
            Add<Slider>("progressSlide");
            // The matrix effect starts hidden, as inputText leaves it when it ends.
            var matrix = Add<Animator>("matrixEffect");
            matrix.enabled = false;
            matrix.gameObject.AddComponent<Image>().color = new Color32(255, 255, 255, 0);
            Add<inputText>();
            Add<winOrLose>();
            Add<CameraShake>("Main Camera");
            Add<btnLevelSceneDalee>();
            Sounds();
            Fill();
        });
    }

    static T Add<T>(string name = null) where T : Component, new() => new GameObject(name ?? typeof(T).Name).AddComponent<T>();

    static void Sounds() => Add<sounds>().gameObject.AddComponent<AudioSource>();

    /// <summary>Gives each unassigned public field, and each empty slot of such an array, what a scene file would.</summary>
    static void Fill()
    {
        foreach (var script in Scripts().ToList())
        {
            foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var name = script.GetType().Name + "." + field.Name;
                if (field.FieldType.IsArray && field.GetValue(script) is Array slots)
                {
                    for (int i = 0; i < slots.Length; i++)
                        if (slots.GetValue(i) == null) slots.SetValue(New(field.FieldType.GetElementType(), name + "[" + i + "]", name), i);
                }
                else if (field.GetValue(script) == null) field.SetValue(script, New(field.FieldType, name, name));
            }
        }
    }

    static IEnumerable<MonoBehaviour> Scripts() => Engine.Objects.Select(o => o.GetComponent<MonoBehaviour>()).Where(s => s != null);

    static object New(Type type, string name, string field)
    {
        if (type.IsSubclassOf(typeof(MonoBehaviour))) return Scripts().FirstOrDefault(s => s.GetType() == type);
        if (type == typeof(AudioClip)) return new AudioClip { name = name };
        if (type != typeof(GameObject)) return parts.TryGetValue(type, out var add) ? add(new GameObject(name)) : null;
        var panel = new GameObject(name);
        panel.SetActive(shown.Contains(name) || shown.Contains(field));
        return panel;
    }
}
