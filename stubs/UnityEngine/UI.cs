// Stand-in for Unity's UI components and events: only the members the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        /// <summary>The fixed height of one line of text.</summary>
        public const float lineHeight = 20;

        public string text { get; set; } = "";

        public float preferredHeight => (text ?? "").Split('\n').Length * lineHeight;
    }

    public class Image : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();

        public bool interactable { get; set; } = true;

        public Image image => GetComponent<Image>() ?? gameObject.AddComponent<Image>();
    }

    public class Slider : Behaviour
    {
        float current, max = 1;

        /// <summary>Kept within 0 (the minimum) and maxValue.</summary>
        public float value { get => current; set => current = Math.Clamp(value, 0, max); }

        public float maxValue { get => max; set { max = value; this.value = current; } }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);
    }
}
