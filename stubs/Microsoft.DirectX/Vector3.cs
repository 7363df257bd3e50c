// Stand-in for Managed DirectX (Microsoft.DirectX.Vector3): real vector math, Direct3D's
// row-vector convention (v × M). Only the members 3DMapEditor calls.
using System;

namespace Microsoft.DirectX
{
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Vector3 operator *(float s, Vector3 v) { return new Vector3(s * v.X, s * v.Y, s * v.Z); }
        public static Vector3 operator *(Vector3 v, float s) { return s * v; }

        public float Length()
        {
            return (float)Math.Sqrt(Dot(this, this));
        }

        public static float Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        public static Vector3 Normalize(Vector3 v)
        {
            float length = v.Length();
            return length == 0 ? v : (1 / length) * v;
        }

        /// <summary>(x, y, z, 1) × M, divided by the resulting w.</summary>
        public static Vector3 TransformCoordinate(Vector3 v, Matrix m)
        {
            float[] r = new float[4];
            for (int c = 0; c < 4; c++)
            {
                r[c] = v.X * m[0, c] + v.Y * m[1, c] + v.Z * m[2, c] + m[3, c];
            }
            return new Vector3(r[0] / r[3], r[1] / r[3], r[2] / r[3]);
        }

        /// <summary>
        /// Screen point (pixels, depth MinZ..MaxZ) back to object space through the inverse of
        /// world × view × projection.
        /// </summary>
        public static Vector3 Unproject(Vector3 v, Direct3D.Viewport viewport, Matrix projection, Matrix view, Matrix world)
        {
            Vector3 ndc = new Vector3(
                (v.X - viewport.X) / viewport.Width * 2 - 1,
                1 - (v.Y - viewport.Y) / viewport.Height * 2,
                (v.Z - viewport.MinZ) / (viewport.MaxZ - viewport.MinZ));
            return TransformCoordinate(ndc, Matrix.Invert(world * view * projection));
        }
    }
}
