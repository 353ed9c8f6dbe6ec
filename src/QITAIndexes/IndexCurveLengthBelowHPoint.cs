/*
 * Measures the Euclidean length of the rank-frequency polyline past the h-point by summing one
 * segment per pair of neighbouring ranks.
 */
using System;
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAInterfaceImplementations;
using DRABEVIK.QITADataTypes;
using static System.Math;

namespace DRABEVIK.QITAIndexes
{
    public class IndexCurveLengthBelowHPoint : QITAIndexBase
    {
        public IndexCurveLengthBelowHPoint()
        {
            SetIndexName("CurveLength Below h-Point");
            SetIndexAuthor("");
            SetIndexDescription("Euclidian Length of curve created by connecting [rank, frequency] points below h-Point.");
            SetIndexGroup("Misc");
            SetIsSecondary(true);
        }
        //Index Calculator
        public override IQITAResult Calculate(ref IQITAText TextData)
        {
            // The cast truncates, so an h-point of 4.6 becomes 4 and the summed range starts at
            // rank 5.
            int h = (int)GetHPoint(ref TextData);
            int type_count = TextData.TypeCount();

            var frequencies = TextData.GetFrequencyPositiveArray();
            // Sum over all types, starting with h-Point(type) til last one.
            Func<double, int, double> part_length = (f, ri) => Sqrt((Pow((int)Round(f) - frequencies[ri + 1], 2)) + 1);
            // Each segment is sqrt((f - next)^2 + 1) because neighbouring ranks are 1 apart, so
            // frequencies 5 and 3 give sqrt(5), about 2.24.
            double euclid_length = SumAllFrequencies(ref TextData, h + 1, type_count - 1, ref part_length);

            IQITAIndex self = this;
            return new QITANumberResult(ref TextData, ref self, euclid_length);
        }
    }
}
