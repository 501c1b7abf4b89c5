// A plain stand-in for the Unity engine, written for this game: keys, touches and the immediate-mode
// GUI, whose calls are kept as the frame's lines of text.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only these keys exist, a small part of Unity's KeyCode.
    /// </summary>
    public enum KeyCode { A, C, D, E, M, R, W, Space, Escape, Tab, LeftArrow, RightArrow, UpArrow, Minus, Plus, KeypadMinus, KeypadPlus }

    public enum TouchPhase { Began, Moved, Stationary, Ended }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return Host.keysNow.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return Host.keysNow.Contains(key) && !Host.keysBefore.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return Host.keysBefore.Contains(key) && !Host.keysNow.Contains(key); }
        public static Touch[] touches { get { return Host.Touches; } }
        public static Vector3 mousePosition { get { return new Vector3(Host.mouse.x, Screen.height - Host.mouse.y, 0); } }
    }

    public sealed class Event
    {
        public static Event current { get; internal set; }
        public Vector2 mousePosition;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }

        public Rect(Rect source) : this(source.x, source.y, source.width, source.height) { }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString() { return string.Format("[{0:0},{1:0} {2:0}x{3:0}]", x, y, width, height); }
    }

    public enum TextAnchor { UpperLeft, MiddleCenter }

    public sealed class GUIStyleState
    {
        public Color textColor;
    }

    public sealed class GUIStyle
    {
        public Font font;
        public int fontSize;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        /// <summary>True when this frame's click lies in the rect.</summary>
        public static bool Button(Rect position, string text, GUIStyle style = null) { return Pressed("Button", position, text); }
        public static bool Button(Rect position, Texture image, GUIStyle style = null) { return Pressed("Button", position, Name(image)); }
        public static void Label(Rect position, string text, GUIStyle style = null) { Keep("Label", position, text); }
        public static void DrawTexture(Rect position, Texture image) { Keep("Texture", position, Name(image)); }

        static string Name(Texture image) { return image ? image.name : "none"; }

        static void Keep(string kind, Rect position, string content) { Host.GuiLines.Add(kind + " " + position + " " + content); }

        static bool Pressed(string kind, Rect position, string content)
        {
            Keep(kind, position, content);
            return Host.click.HasValue && position.Contains(Host.click.Value);
        }
    }
}
