using System;
using Meta.Numerics;
using WindowsFormsApplication1;
using Xunit;

/// <summary>
/// The rules the solvers rest on, through MM and Propagation as they are.
/// </summary>
public class CoreTests
{
    [Fact]
    public void FftFollowedByInverseGivesBackTheInput()
    {
        var m = new Complex[101, 101];
        for (int i = 0; i < 101; i++)
            for (int j = 0; j < 101; j++)
                m[i, j] = new Complex(Math.Sin(i * 0.3) - j * 0.002, (i * j) % 7);
        var back = MM.iFFT_pp(MM.FFT_pp((Complex[,])m.Clone()));
        for (int i = 0; i < 101; i++)
            for (int j = 0; j < 101; j++)
            {
                Assert.Equal(m[i, j].Re, back[i, j].Re, 9);
                Assert.Equal(m[i, j].Im, back[i, j].Im, 9);
            }
    }

    /// <summary>
    /// A collimated Gaussian beam (waist 2 cm, 1 um) carried 1 km through free space by the FFT-BPM
    /// driver keeps its power and widens to w0 sqrt(1 + (z/zR)^2), zR = pi w0^2 / lambda.
    /// </summary>
    [Fact]
    public void FreeSpaceGaussianBeamKeepsPowerAndWidensAsTheGaussianBeamFormulaGives()
    {
        const int n = 101;
        double delta = 0.15 / (n - 1), w0 = 0.02, lambda = 1e-6, z = 1000;
        double[] radial = new double[n];
        for (int i = 0; i < n; i++) radial[i] = i * delta;
        var field = new Complex[2 * n - 1, 2 * n - 1];
        for (int i = 0; i < 2 * n - 1; i++)
            for (int j = 0; j < 2 * n - 1; j++)
            {
                double x = (i - n + 1) * delta, y = (j - n + 1) * delta;
                field[i, j] = Math.Exp(-(x * x + y * y) / (w0 * w0));
            }
        var index = new double[2 * n - 1, 2 * n - 1, 11];
        Complex[,] output = new Propagation().DriverFFT_BPM(ref field, ref radial, ref radial, lambda, z / 10, false, 10, 0, 0, ref index, 1.0);

        double[,] before = MM.Intensity(ref field), after = MM.Intensity(ref output);
        Assert.Equal(MM.PowerInBeam(ref before, delta), MM.PowerInBeam(ref after, delta), 6);
        double zR = Math.PI * w0 * w0 / lambda;
        Assert.Equal(w0 * Math.Sqrt(1 + (z / zR) * (z / zR)), Width(after, delta), 3);
    }

    /// <summary>
    /// The 1/e^2 intensity radius, 2 sqrt(second moment along x).
    /// </summary>
    static double Width(double[,] intensity, double delta)
    {
        int c = (intensity.GetLength(0) - 1) / 2;
        double sum = 0, moment = 0;
        for (int i = 0; i < intensity.GetLength(0); i++)
            for (int j = 0; j < intensity.GetLength(1); j++)
            {
                double x = (i - c) * delta;
                sum += intensity[i, j];
                moment += intensity[i, j] * x * x;
            }
        return 2 * Math.Sqrt(moment / sum);
    }
}
