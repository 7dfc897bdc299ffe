// A stand-in for the Unity engine: its math types, with the members that the scripts call.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Abs(float f) => Math.Abs(f);

        public static float Sin(float f) => (float)Math.Sin(f);

        public static float Cos(float f) => (float)Math.Cos(f);

        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);

        /// <summary>
        /// Unity scales this tolerance with the size of the values. Here it is a fixed 1e-6, so
        /// large, nearly equal floats compare unequal.
        /// </summary>
        public static bool Approximately(float a, float b) => Math.Abs(a - b) < 1e-6f;

        public static float MoveTowards(float current, float target, float maxDelta) =>
            Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);

        public static Vector2 up => new Vector2(0, 1);

        public float magnitude => (float)Math.Sqrt(x * x + y * y);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);

        /// <summary>Unsigned degrees, 0 to 180; 0 when either vector is zero.</summary>
        public static float Angle(Vector2 from, Vector2 to)
        {
            var lengths = from.magnitude * to.magnitude;
            return lengths == 0 ? 0 : (float)(Math.Acos(Math.Clamp((from.x * to.x + from.y * to.y) / lengths, -1, 1)) * 180 / Math.PI);
        }

        public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    /// <summary>Kept as the Euler angles, in degrees, that it stands for.</summary>
    public struct Quaternion
    {
        /// <summary>
        /// Unity works these out from the stored rotation and gives them in 0 to 360. Here they
        /// come back exactly as set, negatives included.
        /// </summary>
        public Vector3 eulerAngles;
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public Vector2 center => new Vector2(x + width / 2, y + height / 2);

        public bool Contains(Vector2 point) =>
            point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }
}
