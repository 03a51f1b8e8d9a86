/*
 * Stand-in for Unity's UI components, Text and Slider. They hold state only; a Slider's value
 * stays within 0..1, and the host refuses to move a disabled Slider.
 */
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Font font;
        public Color color = Color.black;
    }

    public class Slider : Behaviour
    {
        float current;

        public float value
        {
            get => current;
            set => current = Math.Clamp(value, 0f, 1f);
        }
    }
}
