// Stand-in for Managed DirectX (Microsoft.DirectX.Matrix): real 4×4 matrix math in Direct3D's
// left-handed, row-vector convention. Only the members 3DMapEditor calls.
using System;

namespace Microsoft.DirectX
{
    /// <summary>
    /// In Managed DirectX a default Matrix is all zeros, but in this stub an unset Matrix reads as
    /// the identity.
    /// </summary>
    public struct Matrix
    {
        private float[,] m;

        private Matrix(float[,] m)
        {
            this.m = m;
        }

        /// <summary>A default Matrix (no array yet) is the identity.</summary>
        internal float this[int row, int column]
        {
            get { return m == null ? (row == column ? 1 : 0) : m[row, column]; }
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            float[,] r = new float[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i, j] += a[i, k] * b[k, j];
            return new Matrix(r);
        }

        public static Matrix Translation(float x, float y, float z)
        {
            return new Matrix(new float[,] { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { x, y, z, 1 } });
        }

        public static Matrix Translation(Vector3 v)
        {
            return Translation(v.X, v.Y, v.Z);
        }

        public static Matrix RotationY(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            return new Matrix(new float[,] { { c, 0, -s, 0 }, { 0, 1, 0, 0 }, { s, 0, c, 0 }, { 0, 0, 0, 1 } });
        }

        public static Matrix LookAtLH(Vector3 eye, Vector3 target, Vector3 up)
        {
            Vector3 z = Vector3.Normalize(target - eye);
            Vector3 x = Vector3.Normalize(Vector3.Cross(up, z));
            Vector3 y = Vector3.Cross(z, x);
            return new Matrix(new float[,] {
                { x.X, y.X, z.X, 0 },
                { x.Y, y.Y, z.Y, 0 },
                { x.Z, y.Z, z.Z, 0 },
                { -Vector3.Dot(x, eye), -Vector3.Dot(y, eye), -Vector3.Dot(z, eye), 1 } });
        }

        public static Matrix PerspectiveFovLH(float fov_y, float aspect, float near_plane, float far_plane)
        {
            float y_scale = 1 / (float)Math.Tan(fov_y / 2);
            float depth = far_plane / (far_plane - near_plane);
            return new Matrix(new float[,] {
                { y_scale / aspect, 0, 0, 0 },
                { 0, y_scale, 0, 0 },
                { 0, 0, depth, 1 },
                { 0, 0, -near_plane * depth, 0 } });
        }

        /// <summary>Gauss-Jordan inverse with partial pivoting.</summary>
        public static Matrix Invert(Matrix source)
        {
            float[,] a = new float[4, 8];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++) a[i, j] = source[i, j];
                a[i, i + 4] = 1;
            }
            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < 4; row++)
                    if (Math.Abs(a[row, col]) > Math.Abs(a[pivot, col])) pivot = row;
                for (int j = 0; j < 8; j++)
                {
                    float t = a[col, j]; a[col, j] = a[pivot, j]; a[pivot, j] = t;
                }
                float p = a[col, col];
                for (int j = 0; j < 8; j++) a[col, j] /= p;
                for (int row = 0; row < 4; row++)
                {
                    if (row == col) continue;
                    float f = a[row, col];
                    for (int j = 0; j < 8; j++) a[row, j] -= f * a[col, j];
                }
            }
            float[,] r = new float[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++) r[i, j] = a[i, j + 4];
            return new Matrix(r);
        }
    }
}
