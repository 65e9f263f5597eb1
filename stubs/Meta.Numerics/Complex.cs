// Stand-in for Meta.Numerics.Complex: a complex number with the operators the program uses.
using System;

namespace Meta.Numerics
{
    [Serializable]
    public struct Complex
    {
        private readonly double re, im;

        public Complex(double re, double im)
        {
            this.re = re;
            this.im = im;
        }

        public double Re { get { return re; } }

        public double Im { get { return im; } }

        public static Complex I { get { return new Complex(0.0, 1.0); } }

        public static implicit operator Complex(double x)
        {
            return new Complex(x, 0.0);
        }

        public static Complex operator -(Complex z)
        {
            return new Complex(-z.re, -z.im);
        }

        public static Complex operator +(Complex a, Complex b)
        {
            return new Complex(a.re + b.re, a.im + b.im);
        }

        public static Complex operator -(Complex a, Complex b)
        {
            return new Complex(a.re - b.re, a.im - b.im);
        }

        public static Complex operator *(Complex a, Complex b)
        {
            return new Complex(a.re * b.re - a.im * b.im, a.re * b.im + a.im * b.re);
        }

        public static Complex operator /(Complex a, Complex b)
        {
            double d = b.re * b.re + b.im * b.im;
            return new Complex((a.re * b.re + a.im * b.im) / d, (a.im * b.re - a.re * b.im) / d);
        }

        public override string ToString()
        {
            return string.Format("({0},{1})", re, im);
        }
    }
}
