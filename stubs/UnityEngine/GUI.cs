// A stand-in for the Unity engine: GUI and textures. In place of a renderer, GUI keeps what OnGUI drew.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    /// <summary>A blank placeholder.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
        }
    }

    public class GUIStyle
    {
    }

    public class GUISkin
    {
    }

    /// <summary>Kept as the angle that GUIUtility.RotateAroundPivot turns it by.</summary>
    public struct Matrix4x4
    {
        public float angle;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;

        /// <summary>Screen pixels, origin at the bottom-left.</summary>
        public Rect pixelInset;

        public bool HitTest(Vector2 point) => pixelInset.Contains(point);
    }

    public static class GUI
    {
        /// <summary>What OnGUI drew in the last frame: rect, text or texture, and a texture's turn.</summary>
        public static readonly List<(Rect rect, string text, Texture texture, float angle)> drawn =
            new List<(Rect, string, Texture, float)>();

        public static Matrix4x4 matrix;

        public static void Label(Rect position, string text, GUIStyle style) => drawn.Add((position, text, null, 0));

        /// <summary>True in the frame in which a touch begins inside the rect, which counts y from the top.</summary>
        public static bool Button(Rect position, string text)
        {
            drawn.Add((position, text, null, 0));
            return Input.touches.Any(t => t.phase == TouchPhase.Began
                && position.Contains(new Vector2(t.position.x, Screen.height - t.position.y)));
        }

        public static void DrawTexture(Rect position, Texture image) => drawn.Add((position, null, image, matrix.angle));
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) =>
            GUI.matrix = new Matrix4x4 { angle = GUI.matrix.angle + angle };
    }
}
