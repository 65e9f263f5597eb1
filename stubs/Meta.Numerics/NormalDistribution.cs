// Stand-in for Meta.Numerics.Statistics.Distributions.NormalDistribution: normal samples drawn
// by MathNet.Numerics from the caller's Random.
using System;

namespace Meta.Numerics.Statistics.Distributions
{
    public class NormalDistribution
    {
        private readonly double mean, standardDeviation;

        public NormalDistribution(double mean, double standardDeviation)
        {
            this.mean = mean;
            this.standardDeviation = standardDeviation;
        }

        public double GetRandomValue(Random rng)
        {
            return MathNet.Numerics.Distributions.Normal.Sample(rng, mean, standardDeviation);
        }
    }
}
