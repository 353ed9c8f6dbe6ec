using System;
using DRABEVIK.QITAInterfaces;
using Microsoft.VisualBasic.CompilerServices;

namespace DRABEVIK
{
    public static class MathExt
    {
        public static bool IsNumberWhole(double d)
        {
            return d == Math.Floor(d);
        }

        /// <summary>
        /// Asymptotic u-test of two index values with their diffusions: u = |v1 - v2| / sqrt(d1 + d2).
        /// </summary>
        public static double UAsymptoticTest(ref IQITAResult result1, ref IQITAResult result2, ref IQITAResult diffusion1, ref IQITAResult diffusion2)
        {
            double v1 = Conversions.ToDouble(result1.Value);
            double v2 = Conversions.ToDouble(result2.Value);
            double d1 = Conversions.ToDouble(diffusion1.Value);
            double d2 = Conversions.ToDouble(diffusion2.Value);
            return Math.Abs(v1 - v2) / Math.Sqrt(d1 + d2);
        }
    }
}
