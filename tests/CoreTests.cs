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

        // The serial pair, on a matrix that is not square.
        var r = new Complex[6, 4];
        for (int i = 0; i < 6; i++)
            for (int j = 0; j < 4; j++)
                r[i, j] = new Complex(i - j * j, i * j);
        back = MM.iFFT(MM.FFT((Complex[,])r.Clone()));
        for (int i = 0; i < 6; i++)
            for (int j = 0; j < 4; j++)
            {
                Assert.Equal(r[i, j].Re, back[i, j].Re, 9);
                Assert.Equal(r[i, j].Im, back[i, j].Im, 9);
            }
    }

    /// <summary>
    /// With turbulence the grid grows plate by plate from the source length (21) to the target
    /// length (28); a difference that is not a whole step per plate still ends on the target grid.
    /// </summary>
    [Fact]
    public void BpmDriversEndOnTheTargetGridWhenTheDifferenceIsNotAWholeStepPerPlate()
    {
        double[] source = new double[21], target = new double[28];
        for (int i = 0; i < target.Length; i++) target[i] = i * 0.01;
        Array.Copy(target, source, source.Length);
        var index = new double[55, 55, 11];
        for (int i = 0; i < 55; i++)
            for (int j = 0; j < 55; j++)
                for (int k = 0; k < 11; k++) index[i, j, k] = 1.0;
        Complex[,] f = Gaussian(21, 0.01, 0.05);
        Assert.Equal(55, new Propagation().DriverFFT_BPM(ref f, ref source, ref target, 1e-6, 100, false, 10, 1e-15, 0, ref index, 1.0).GetLength(0));
        f = Gaussian(21, 0.01, 0.05);
        Assert.Equal(55, new Propagation().DriverFD_BPM(ref f, ref source, ref target, 1e-6, 100, false, 10, 1e-15, 0, ref index, 1.0).GetLength(0));
        f = Gaussian(21, 0.01, 0.05);
        Assert.Equal(55, new Propagation().DriverEMA(ref f, ref source, ref target, 1e-6, 100, false, 10, 1e-15, 0, ref index, 1.0).GetLength(0));
    }

    /// <summary>
    /// A plane wave is a solution of the paraxial equation, so FD-BPM's transparent edges let it
    /// through unchanged, right up to the outermost samples.
    /// </summary>
    [Fact]
    public void FiniteDifferenceBpmLetsAPlaneWaveThroughItsEdgesUnchanged()
    {
        double[] radial = new double[21];
        for (int i = 0; i < radial.Length; i++) radial[i] = i * 0.01;
        var field = new Complex[41, 41];
        for (int i = 0; i < 41; i++)
            for (int j = 0; j < 41; j++) field[i, j] = 1.0;
        var index = new double[41, 41, 11];
        Complex[,] output = new Propagation().DriverFD_BPM(ref field, ref radial, ref radial, 1e-6, 100, false, 10, 0, 0, ref index, 1.0);
        for (int i = 0; i < 41; i++)
            foreach (int j in new[] { 0, 1, 20, 39, 40 })
            {
                Assert.Equal(1.0, output[i, j].Re, 9);
                Assert.Equal(0.0, output[i, j].Im, 9);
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
        var field = Gaussian(n, delta, w0);
        var index = new double[2 * n - 1, 2 * n - 1, 11];
        Complex[,] output = new Propagation().DriverFFT_BPM(ref field, ref radial, ref radial, lambda, z / 10, false, 10, 0, 0, ref index, 1.0);

        double[,] before = MM.Intensity(ref field), after = MM.Intensity(ref output);
        Assert.Equal(MM.PowerInBeam(ref before, delta), MM.PowerInBeam(ref after, delta), 6);
        double zR = Math.PI * w0 * w0 / lambda;
        Assert.Equal(w0 * Math.Sqrt(1 + (z / zR) * (z / zR)), Width(after, delta), 3);
    }

    /// <summary>
    /// DrawMatrix spreads any source over its 201 x 201 image: the last sample of a 261-point
    /// source, or of a 131-point one (a target window 1.3 times the source window at Low), is the
    /// image's last pixel.
    /// </summary>
    [Fact]
    public void DrawMatrixShowsTheWholeSourceWhateverItsSize()
    {
        foreach (int n in new[] { 261, 131 })
        {
            var m = new double[n, n];
            m[n - 1, n - 1] = 1;
            System.Drawing.Bitmap image = new DrawImage().DrawMatrix(ref m, 0, 1, 1, "Grayscale", false, new double[2], 0, true, false);
            Assert.Equal(System.Drawing.Color.White.ToArgb(), image.GetPixel(200, 200).ToArgb());
            Assert.Equal(System.Drawing.Color.Black.ToArgb(), image.GetPixel(199, 199).ToArgb());
        }
    }

    /// <summary>
    /// exp(-r^2 / w0^2) on the (2n - 1)-square grid of spacing delta.
    /// </summary>
    static Complex[,] Gaussian(int n, double delta, double w0)
    {
        var field = new Complex[2 * n - 1, 2 * n - 1];
        for (int i = 0; i < 2 * n - 1; i++)
            for (int j = 0; j < 2 * n - 1; j++)
            {
                double x = (i - n + 1) * delta, y = (j - n + 1) * delta;
                field[i, j] = Math.Exp(-(x * x + y * y) / (w0 * w0));
            }
        return field;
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
