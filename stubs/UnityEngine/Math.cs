// Stand-in for the Unity engine's math and colour types (Vector3, Quaternion, Matrix4x4, Mathf, Color, Color32), on System.Numerics.
using System;
using Num = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public static readonly Vector3 zero = new Vector3(0f, 0f, 0f);
        public static readonly Vector3 one = new Vector3(1f, 1f, 1f);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        internal Num.Vector3 ToNumerics()
        {
            return new Num.Vector3(x, y, z);
        }

        public override string ToString()
        {
            return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    /// <summary>
    /// Components are kept in a System.Numerics quaternion and no x, y, z or w fields are exposed,
    /// unlike Unity's Quaternion.
    /// </summary>
    public struct Quaternion
    {
        internal Num.Quaternion value;

        public static readonly Quaternion identity = new Quaternion { value = Num.Quaternion.Identity };

        // degrees; z is turned first, then x, then y
        public static Quaternion Euler(float x, float y, float z)
        {
            const float rad = (float)(Math.PI / 180.0);
            return new Quaternion { value = Num.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad) };
        }
    }

    public struct Matrix4x4
    {
        // row-vector convention of System.Numerics: a point p goes to p * m
        Num.Matrix4x4 m;

        public void SetTRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            m = Num.Matrix4x4.CreateScale(s.ToNumerics()) * Num.Matrix4x4.CreateFromQuaternion(q.value) * Num.Matrix4x4.CreateTranslation(pos.ToNumerics());
        }

        public Matrix4x4 inverse
        {
            get
            {
                Num.Matrix4x4 inv;
                Num.Matrix4x4.Invert(m, out inv);
                return new Matrix4x4 { m = inv };
            }
        }

        // rotation and scale, no translation
        public Vector3 MultiplyVector(Vector3 v)
        {
            Num.Vector3 r = Num.Vector3.TransformNormal(v.ToNumerics(), m);
            return new Vector3(r.X, r.Y, r.Z);
        }
    }

    public static class Mathf
    {
        public static float Max(float a, float b)
        {
            return a > b ? a : b;
        }

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public static readonly Color red = new Color(1f, 0f, 0f, 1f);
        public static readonly Color yellow = new Color(1f, 0.92f, 0.016f, 1f);

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    /// <summary>
    /// Empty here, while Unity's Color32 carries byte r, g, b and a channels.
    /// </summary>
    public struct Color32
    {
    }
}
