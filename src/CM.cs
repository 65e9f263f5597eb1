using System;
using Meta.Numerics;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Static helpers for single Complex values, the scalar counterparts of MM's array functions.
    /// </summary>
    static class CM
    {
        public static readonly Complex i = new Complex(0.0, 1.0);

        public static Complex Exp(Complex z)
        {
            double m = Math.Exp(z.Re);
            return new Complex(m * Math.Cos(z.Im), m * Math.Sin(z.Im));
        }

        /// <summary>
        /// Principal value: the angle is taken in (-pi, pi].
        /// </summary>
        public static Complex Pow(Complex z, double exponent)
        {
            double m = Math.Pow(Magnitude(z), exponent);
            double a = Math.Atan2(z.Im, z.Re) * exponent;
            return new Complex(m * Math.Cos(a), m * Math.Sin(a));
        }

        public static double Intensity(Complex z)
        {
            return z.Re * z.Re + z.Im * z.Im;
        }

        public static double Magnitude(Complex z)
        {
            return Math.Sqrt(Intensity(z));
        }
    }
}
