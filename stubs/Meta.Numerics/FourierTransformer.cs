// Stand-in for Meta.Numerics.SignalProcessing.FourierTransformer: a discrete Fourier transform of
// any length, worked by MathNet.Numerics. Transform is unscaled with exp(-2 pi i jk/n);
// InverseTransform uses exp(+2 pi i jk/n) and divides by n, so one undoes the other.
using MathNet.Numerics.IntegralTransforms;

namespace Meta.Numerics.SignalProcessing
{
    public class FourierTransformer
    {
        private readonly int size;

        public FourierTransformer(int size)
        {
            this.size = size;
        }

        public Complex[] Transform(Complex[] values)
        {
            return Run(values, true);
        }

        public Complex[] InverseTransform(Complex[] values)
        {
            return Run(values, false);
        }

        private Complex[] Run(Complex[] values, bool forward)
        {
            var work = new System.Numerics.Complex[size];
            for (int i = 0; i < size; i++) work[i] = new System.Numerics.Complex(values[i].Re, values[i].Im);
            if (forward) Fourier.Forward(work, FourierOptions.AsymmetricScaling);
            else Fourier.Inverse(work, FourierOptions.AsymmetricScaling);
            var result = new Complex[size];
            for (int i = 0; i < size; i++) result[i] = new Complex(work[i].Real, work[i].Imaginary);
            return result;
        }
    }
}
