using System;
using System.Globalization;
using System.Text.RegularExpressions;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Static arithmetic helpers. Methods_C_Mathematics (DT_C_Long_operation.cs) is its method set.
    /// </summary>
    public class C_Mathematics : AL4_object
    {
        public static double M_Absolute_number(double X_N)
        {
            return Math.Abs(X_N);
        }

        /// <summary>
        /// -1, 0 or 1.
        /// </summary>
        public static int M_Sign_of_number(double X_N)
        {
            if (X_N > 0) return 1;
            if (X_N < 0) return -1;
            return 0;
        }

        public static double M_Square(double X_N)
        {
            return X_N * X_N;
        }

        public static double M_Sqrt(double X_N)
        {
            return Math.Sqrt(X_N);
        }

        public static double M_PI()
        {
            return Math.PI;
        }

        /// <summary>
        /// Sine of an angle in radians.
        /// </summary>
        public static double M_Sin(double X_A)
        {
            return Math.Sin(X_A);
        }

        /// <summary>
        /// Cosine of an angle in radians.
        /// </summary>
        public static double M_Cos(double X_A)
        {
            return Math.Cos(X_A);
        }

        /// <summary>
        /// Nearest whole number; halves go away from zero (2.5 gives 3, -2.5 gives -3).
        /// </summary>
        public static double M_Round(double X_N)
        {
            return Math.Round(X_N, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Equal up to floating-point noise: the difference is at most 1e-9 of the larger
        /// magnitude (and at most 1e-12 near zero).
        /// </summary>
        public static bool M_Almost_eq(double X_A, double X_B)
        {
            double diff = Math.Abs(X_A - X_B);
            double scale = Math.Max(Math.Abs(X_A), Math.Abs(X_B));
            return diff <= 1e-12 || diff <= scale * 1e-9;
        }

        /// <summary>
        /// Within an absolute distance of 1e-6, a looser test than M_Almost_eq for values near
        /// zero (a cosine at 90 degrees, a width that should be 0).
        /// </summary>
        public static bool M_Near(double X_A, double X_B)
        {
            return Math.Abs(X_A - X_B) < 1e-6 || M_Almost_eq(X_A, X_B);
        }

        static readonly Regex Number = new Regex(@"^\s*[+-]?([0-9]+([.,][0-9]*)?|[.,][0-9]+)([eE][+-]?[0-9]+)?");

        /// <summary>
        /// Reads the number at the start of X_S: leading spaces are skipped, a sign, digits, a
        /// decimal point ("." or ",") and an exponent are taken, and anything after the number is
        /// ignored ("12.5px" gives 12.5, "45000.25;" gives 45000.25). Text without a number gives 0.
        /// </summary>
        public static double M_Real(string X_S)
        {
            Match m = Number.Match(X_S ?? "");
            double result;
            if (m.Success && double.TryParse(m.Value.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return 0;
        }
    }
}
