using System;
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAInterfaceImplementations;
using DRABEVIK.QITADataTypes;
using static System.Math;
using Microsoft.VisualBasic;

namespace DRABEVIK.QITAIndexes
{
    public class IndexGiniCoeficient : QITAIndexBase
    {
        public IndexGiniCoeficient()
        {
            SetIndexName("G");
            SetIndexAuthor("Gini");
            SetIndexDescription("Ginis Coeficient");
            SetIndexGroup("Misc");
            SetHasComparableResults(true);
        }

        private double CalculateM1(ref IQITAText TextData)
        {
            //Need the same values as for Wimmer-Zörnig's index...
            Func<double, int, double> rank_times_frequency = (double f, int r) => r * f;
            return SumAllFrequencies(ref TextData, 1, TextData.V(), ref rank_times_frequency) / TextData.N();
        }
        //Index Calculator
        public override IQITAResult Calculate(ref IQITAText TextData)
        {
            double index = 1d / TextData.V() * (TextData.V() + 1 - 2 * CalculateM1(ref TextData));
            IQITAIndex self = this;
            return new QITANumberResult(ref TextData, ref self, index);
        }


        /// <summary>
        /// Calculating relative diffusion for this index. Uses Weibull modell with beta = 1 as base.
        /// </summary>
        /// <param name="result">Overall Result</param>
        /// <returns>Index of relative diffusion.</returns>
        public override IQITAResult CalculateDiffusion(ref IQITAResult result)
        {
            // This function is based of values provided in chapter 6.4.7. Gini's Coefficient
            // After the calculation of all partial indexes they will be combined to the final result


            IQITAText text = result.TextReference;
            double M1 = CalculateM1(ref text);
            Func<double, int, double> squared_deviation = (double f, int r) => (Pow(r - M1, 2)) * f;
            double All_Frequencys_Times_Rank_Squared_result = 1d / result.TextReference.N() * SumAllFrequencies(ref text, 1, result.TextReference.V(), ref squared_deviation);

            //Really unknown how that Formula comes together, but it seems to produce the right example values.
            double G_Diffusion = 4 * All_Frequencys_Times_Rank_Squared_result / (Pow(result.TextReference.V(), 2) * result.TextReference.N());

            return new QITANumberResult( G_Diffusion);
        }

        //Index comparator
        public override IQITAResult CompareResults(ref IQITAResult result1, ref IQITAResult result2)
        {
            // This function is based of values provided in chapter 6.4.8. Gini's Coefficient

            // Get Diffusion
            IQITAResult diffusion1 = CalculateDiffusion(ref result1);
            IQITAResult diffusion2 = CalculateDiffusion(ref result2);
            double u = MathExt.UAsymptoticTest( ref result1, ref result2, ref diffusion1, ref diffusion2);

            return new QITANumberResult( u);
        }
    }
}
