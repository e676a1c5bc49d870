// Stand-in for Unity's Input and GUI: the host feeds buttons, keys, axes and clicks (Press,
// Release, SetAxis, Click); each frame's OnGUI pass records what it drew in GUI.drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Escape }

    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static Vector2? click;

        public static Vector3 mousePosition { get; private set; }

        /// <summary>Host side: a button or key goes down; GetButtonDown sees it in the next frame only.</summary>
        public static void Press(string name)
        {
            held.Add(name);
            down.Add(name);
        }

        /// <summary>Host side: a button or key goes up; GetKeyUp sees it in the next frame only.</summary>
        public static void Release(string name)
        {
            if (held.Remove(name)) up.Add(name);
        }

        /// <summary>Host side: an axis keeps this value until set again.</summary>
        public static void SetAxis(string name, float value) => axes[name] = value;

        /// <summary>Host side: a click at a GUI point (top-left origin) for the next frame; the mouse moves there.</summary>
        public static void Click(float x, float y)
        {
            click = new Vector2(x, y);
            mousePosition = new Vector3(x, Screen.height - y, 0);
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            click = null;
        }

        public static bool anyKey => held.Count > 0;
        public static bool GetButton(string name) => held.Contains(name) || GetAxis(name) != 0;
        public static bool GetButtonDown(string name) => down.Contains(name);
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key.ToString().ToLowerInvariant());
        public static float GetAxis(string name) => axes.TryGetValue(name, out var value) ? value : 0;
    }

    public static class GUI
    {
        /// <summary>What the last OnGUI pass drew: kind, screen rect and text.</summary>
        public static readonly List<(string kind, Rect rect, string text)> drawn = new List<(string, Rect, string)>();
        static readonly Stack<Vector2> groups = new Stack<Vector2>();
        static Vector2 offset;

        internal static void Begin()
        {
            drawn.Clear();
            groups.Clear();
            offset = new Vector2(0, 0);
        }

        /// <summary>Records a control; true when this frame's unused click lies inside it, which uses the click up.</summary>
        static bool Draw(string kind, Rect rect, string text)
        {
            var screen = new Rect(rect.x + offset.x, rect.y + offset.y, rect.width, rect.height);
            drawn.Add((kind, screen, text));
            if (kind == "label" || !(Input.click is Vector2 c) || !screen.Contains(c)) return false;
            Input.click = null;
            return true;
        }

        public static void Label(Rect position, string text) => Draw("label", position, text);
        public static void Label(Rect position, Texture image) => Draw("label", position, image?.name);
        public static bool Button(Rect position, string text) => Draw("button", position, text);
        public static bool Toggle(Rect position, bool value, string text) => Draw("toggle", position, text) ? !value : value;

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            var at = Input.click;
            if (!Draw("slider", position, value.ToString("0.##"))) return value;
            float share = (at.Value.x - position.x - offset.x) / position.width;
            return leftValue + share * (rightValue - leftValue);
        }

        public static void BeginGroup(Rect position)
        {
            groups.Push(offset);
            offset = new Vector2(offset.x + position.x, offset.y + position.y);
        }

        public static void EndGroup() => offset = groups.Pop();
    }
}
