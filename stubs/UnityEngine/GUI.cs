// Stand-in for the Unity engine's immediate-mode GUI, the renderer's part: each call records what it
// drew (see Engine.Drawn), and buttons and toggles answer a click that falls inside their rect.
namespace UnityEngine
{
    public static class GUI
    {
        public static Matrix4x4 matrix;
        public static Color color;

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("Label", text, position);
        }

        public static void Box(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("Box", text, position);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Engine.Draw("Button", text, position);
        }

        /// <summary>
        /// Returns the value, flipped when clicked.
        /// </summary>
        public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
        {
            return Engine.Draw(value ? "Toggle(on)" : "Toggle(off)", text, position) != value;
        }

        public static void DrawTexture(Rect position, Texture2D image)
        {
            Engine.Draw("Texture", image.name, position);
        }

        public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode)
        {
            DrawTexture(position, image);
        }
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState active = new GUIStyleState();
    }

    /// <summary>
    /// A blank texture of the given size.
    /// </summary>
    public class Texture2D : Object
    {
        public readonly int width, height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public enum ScaleMode
    {
        StretchToFill,
        ScaleAndCrop,
        ScaleToFit
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + width + ", " + height + ")";
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public static readonly Color red = new Color(1, 0, 0, 1);

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color operator *(Color x, Color y)
        {
            return new Color(x.r * y.r, x.g * y.g, x.b * y.b, x.a * y.a);
        }
    }

    /// <summary>
    /// Translation and scale only, the part of TRS that the GUI uses.
    /// </summary>
    public struct Matrix4x4
    {
        public float m00, m11, m03, m13;

        public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale)
        {
            return new Matrix4x4 { m00 = scale.x, m11 = scale.y, m03 = position.x, m13 = position.y };
        }
    }

    /// <summary>
    /// The editor's scene view is not part of a running game, so its lines are not drawn.
    /// </summary>
    public static class Gizmos
    {
        public static Color color;

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }
    }

    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class TooltipAttribute : System.Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    public class HideInInspector : System.Attribute
    {
    }

    public class MultilineAttribute : System.Attribute
    {
    }
}
