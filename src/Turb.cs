using System;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Turbulence strength (Cn2, m^-2/3) at an altitude, for turbulence that varies between the
    /// source and target altitudes.
    /// </summary>
    static class Turb
    {
        /// <summary>
        /// The Hufnagel-Valley profile with a 21 m/s high-altitude wind ("H-V 57"), taking Cn2 as
        /// its ground-level term: 0.00594 (21/27)^2 (1e-5 h)^10 e^(-h/1000) + 2.7e-16 e^(-h/1500)
        /// + Cn2 e^(-h/100), with h in metres.
        /// </summary>
        public static double TurbStrengthFromHV(double Cn2, double altitude)
        {
            double h = altitude;
            return 0.00594 * Math.Pow(21.0 / 27.0, 2) * Math.Pow(1e-5 * h, 10) * Math.Exp(-h / 1000)
                + 2.7e-16 * Math.Exp(-h / 1500) + Cn2 * Math.Exp(-h / 100);
        }

        /// <summary>
        /// Cn2 at the altitude from a table whose rows are altitude (m) and Cn2, in increasing
        /// altitude: linear between rows, the end row's value beyond either end. The table holds
        /// the strength itself, so Cn2 is not used.
        /// </summary>
        public static double TurbStrengthFromTable(double Cn2, double altitude, double[,] table)
        {
            int last = table.GetLength(0) - 1;
            if (altitude <= table[0, 0]) return table[0, 1];
            for (int i = 1; i <= last; i++)
            {
                if (altitude <= table[i, 0])
                {
                    double f = (altitude - table[i - 1, 0]) / (table[i, 0] - table[i - 1, 0]);
                    return table[i - 1, 1] + f * (table[i, 1] - table[i - 1, 1]);
                }
            }
            return table[last, 1];
        }
    }
}
