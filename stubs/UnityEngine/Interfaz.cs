// Stand-in of the Unity engine, not Unity's code: the immediate-mode GUI. Nothing is rendered: each
// call is kept in Motor.Pantalla for the start to print. Textures and fonts are blank placeholders.
using System.Globalization;

namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        /// <summary>
        /// Unity names each field and keeps two decimals. This stub prints four whole numbers.
        /// </summary>
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F0}, {1:F0}, {2:F0}, {3:F0})", x, y, width, height);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b) : this(r, g, b, 1) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white => new Color(1, 1, 1);
        public static Color red => new Color(1, 0, 0);
        public static Color blue => new Color(0, 0, 1);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public static Color yellow => new Color(1, 0.92f, 0.016f);
    }

    public enum TextAnchor { UpperLeft, UpperCenter, MiddleCenter }

    public enum FontStyle { Normal, Bold }

    public class Font : Object { }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
        public Font font;
        public TextAnchor alignment;
        public FontStyle fontStyle;
    }

    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image) => Motor.Pantalla.Add(new Dibujo(position, image ? image.name : "(ninguna)", null));

        /// <summary>
        /// The style is ignored here, unlike in Unity, where it sets the label's font, size, colour
        /// and alignment.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) => Motor.Pantalla.Add(new Dibujo(position, null, text));
    }
}
