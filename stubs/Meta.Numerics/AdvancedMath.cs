// Stand-in for Meta.Numerics.Functions.AdvancedMath: the Bessel function of the first kind,
// worked by MathNet.Numerics.
namespace Meta.Numerics.Functions
{
    public static class AdvancedMath
    {
        public static double BesselJ(int order, double x)
        {
            return MathNet.Numerics.SpecialFunctions.BesselJ(order, x);
        }
    }
}
