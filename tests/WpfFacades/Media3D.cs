using System;
using System.Windows.Media.Media3D;

namespace EC3.Tests.WpfFacades
{
    /// <summary>
    /// The working members of Media3D's vector and matrix in the tests' WPF facades (written by
    /// MakeWpfFacades.cs), which the facade's members of the same name call: the ones that the
    /// import's geometry calls. An instance member takes its instance by reference first.
    /// </summary>
    public static class Media3D
    {
        public static double get_Length(ref Vector3D vector)
        {
            return Math.Sqrt(DotProduct(vector, vector));
        }

        public static double DotProduct(Vector3D vector1, Vector3D vector2)
        {
            return vector1.X * vector2.X + vector1.Y * vector2.Y + vector1.Z * vector2.Z;
        }

        public static Vector3D CrossProduct(Vector3D vector1, Vector3D vector2)
        {
            return new Vector3D(vector1.Y * vector2.Z - vector1.Z * vector2.Y, vector1.Z * vector2.X - vector1.X * vector2.Z, vector1.X * vector2.Y - vector1.Y * vector2.X);
        }

        /// <summary>The angle between the vectors, in degrees.</summary>
        public static double AngleBetween(Vector3D vector1, Vector3D vector2)
        {
            double cos = DotProduct(vector1, vector2) / (get_Length(ref vector1) * get_Length(ref vector2));
            return Math.Acos(Math.Max(-1, Math.Min(1, cos))) * 180 / Math.PI;
        }

        public static Vector3D op_UnaryNegation(Vector3D vector)
        {
            return new Vector3D(-vector.X, -vector.Y, -vector.Z);
        }

        public static Vector3D op_Multiply(Vector3D vector, double scalar)
        {
            return new Vector3D(vector.X * scalar, vector.Y * scalar, vector.Z * scalar);
        }

        /// <summary>The determinant of the 4 x 4 matrix (its rows: M11 to M14, ..., OffsetX to M44).</summary>
        public static double get_Determinant(ref Matrix3D matrix)
        {
            double[,] m =
            {
                { matrix.M11, matrix.M12, matrix.M13, matrix.M14 },
                { matrix.M21, matrix.M22, matrix.M23, matrix.M24 },
                { matrix.M31, matrix.M32, matrix.M33, matrix.M34 },
                { matrix.OffsetX, matrix.OffsetY, matrix.OffsetZ, matrix.M44 },
            };
            double determinant = 0;
            for (int column = 0; column < 4; column++)
                determinant += (column % 2 == 0 ? 1 : -1) * m[0, column] * Minor(m, column);
            return determinant;
        }

        /// <summary>The determinant of the 3 x 3 matrix left without the first row and the given column.</summary>
        private static double Minor(double[,] m, int column)
        {
            int[] c = new int[3];
            for (int i = 0, k = 0; i < 4; i++)
                if (i != column)
                    c[k++] = i;
            return m[1, c[0]] * (m[2, c[1]] * m[3, c[2]] - m[2, c[2]] * m[3, c[1]])
                - m[1, c[1]] * (m[2, c[0]] * m[3, c[2]] - m[2, c[2]] * m[3, c[0]])
                + m[1, c[2]] * (m[2, c[0]] * m[3, c[1]] - m[2, c[1]] * m[3, c[0]]);
        }
    }
}
