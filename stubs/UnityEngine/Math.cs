// Stand-in for the Unity engine's math types (Vector2, Vector3, Quaternion, Color, Mathf, Ray,
// RaycastHit) with Unity's conventions: Y up, Z forward, Euler angles in degrees applied Z, then X,
// then Y and read back in 0..360. System.Numerics does the quaternion work.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero => new Vector2(0, 0);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public override string ToString() => "(" + Text(x) + ", " + Text(y) + ")";

        internal static string Text(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public float magnitude => N.Vector3.Distance(Numerics, N.Vector3.Zero);
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        /// <summary>
        /// This indexer is internal, and any axis other than 0 or 1 reads and writes z, whereas
        /// Unity's public indexer throws on an index outside 0 to 2.
        /// </summary>
        internal float this[int axis]
        {
            get => axis == 0 ? x : axis == 1 ? y : z;
            set { if (axis == 0) x = value; else if (axis == 1) y = value; else z = value; }
        }

        internal N.Vector3 Numerics => new N.Vector3(x, y, z);
        internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

        internal static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        /// <summary>
        /// Up to three decimals are printed with trailing zeros dropped, as in (1, 0.5, 0), whereas
        /// Unity prints a fixed number of decimals.
        /// </summary>
        public override string ToString() => "(" + Vector2.Text(x) + ", " + Vector2.Text(y) + ", " + Vector2.Text(z) + ")";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        const float Deg2Rad = MathF.PI / 180;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        N.Quaternion Numerics => new N.Quaternion(x, y, z, w);
        static Quaternion From(N.Quaternion q) => new Quaternion(q.X, q.Y, q.Z, q.W);

        public static Quaternion operator *(Quaternion a, Quaternion b) => From(a.Numerics * b.Numerics);
        public static Vector3 operator *(Quaternion q, Vector3 v) => Vector3.From(N.Vector3.Transform(v.Numerics, q.Numerics));

        // Z first, then X, then Y, in degrees.
        public static Quaternion Euler(float x, float y, float z) =>
            From(N.Quaternion.CreateFromYawPitchRoll(y * Deg2Rad, x * Deg2Rad, z * Deg2Rad));

        public static Quaternion AngleAxis(float angle, Vector3 axis) =>
            From(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.Numerics), angle * Deg2Rad));

        // Z along forward, X to the right of Y up; a zero vector gives identity, as Unity does.
        public static Quaternion LookRotation(Vector3 forward)
        {
            if (forward.magnitude < 1e-6f) return identity;
            var f = N.Vector3.Normalize(forward.Numerics);
            var r = N.Vector3.Cross(N.Vector3.UnitY, f);
            r = r.LengthSquared() < 1e-10f ? N.Vector3.UnitX : N.Vector3.Normalize(r);
            var u = N.Vector3.Cross(f, r);
            return From(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(
                r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
            From(N.Quaternion.Slerp(a.Numerics, b.Numerics, Math.Clamp(t, 0, 1)));

        public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
        {
            var a = N.Vector3.Normalize(fromDirection.Numerics);
            var b = N.Vector3.Normalize(toDirection.Numerics);
            float dot = N.Vector3.Dot(a, b);
            if (dot < -0.99999f)
            {
                var axis = N.Vector3.Cross(N.Vector3.UnitX, a);
                if (axis.LengthSquared() < 1e-6f) axis = N.Vector3.Cross(N.Vector3.UnitY, a);
                return From(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), MathF.PI));
            }
            var c = N.Vector3.Cross(a, b);
            return From(N.Quaternion.Normalize(new N.Quaternion(c, 1 + dot)));
        }

        public Vector3 eulerAngles
        {
            get
            {
                // Row i of m is where axis i goes.
                var m = N.Matrix4x4.CreateFromQuaternion(Numerics);
                float sinX = Math.Clamp(-m.M32, -1, 1), ax = MathF.Asin(sinX), ay, az;
                if (MathF.Abs(sinX) > 0.9999f) { ay = MathF.Atan2(-m.M13, m.M11); az = 0; }
                else { ay = MathF.Atan2(m.M31, m.M33); az = MathF.Atan2(m.M12, m.M22); }
                return new Vector3(Degrees(ax), Degrees(ay), Degrees(az));
            }
        }

        static float Degrees(float radians)
        {
            // Angles are rounded to four decimals, which Unity does not do, so 359.99999 comes out
            // as 0; adding 0f turns -0 into 0.
            float degrees = MathF.Round(radians / Deg2Rad, 4) % 360;
            return degrees < 0 ? degrees + 360 : degrees + 0f;
        }

        public override string ToString() => eulerAngles.ToString();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public override string ToString() => "RGBA(" + Vector2.Text(r) + ", " + Vector2.Text(g) + ", " + Vector2.Text(b) + ", " + Vector2.Text(a) + ")";
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }

        public Vector3 origin { get; }
        public Vector3 direction { get; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
    }
}
