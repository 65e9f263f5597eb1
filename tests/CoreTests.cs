using Meta.Numerics;
using WindowsFormsApplication1;
using Xunit;

public class CoreTests
{
    [Fact]
    public void FftRoundTrip()
    {
        var m = new Complex[201, 201];
        for (int i = 0; i < 201; i++)
            for (int j = 0; j < 201; j++)
                m[i, j] = new Complex(i * 0.01 - j * 0.002, (i * j) % 7);
        var back = MM.iFFT_pp(MM.FFT_pp((Complex[,])m.Clone()));
        for (int i = 0; i < 201; i++)
            for (int j = 0; j < 201; j++)
            {
                Assert.Equal(m[i, j].Re, back[i, j].Re, 9);
                Assert.Equal(m[i, j].Im, back[i, j].Im, 9);
            }
    }
}
