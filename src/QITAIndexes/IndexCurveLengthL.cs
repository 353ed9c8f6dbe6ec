/*
 * Computes the total Euclidean length of the rank-frequency polyline, joining every rank to the
 * next one across the whole frequency list.
 */
using System;
using System.Collections.Generic;
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAInterfaceImplementations;
using DRABEVIK.QITADataTypes;
using static System.Math;

namespace DRABEVIK.QITAIndexes
{
    /*! 
        \addtogroup QITAIndexes List of all built in indexes of QITA
        @{
    */
    public class IndexCurveLengthL : QITAIndexBase
    {
        public IndexCurveLengthL()
        {
            SetIndexName("L");
            SetIndexAuthor("");
            SetIndexDescription("Euclidian Length of curve created by connecting [rank, frequency] points.");
            SetIndexGroup("Misc");
        }
        //Index Calculator
        public override IQITAResult Calculate(ref IQITAText TextData)
        {
            int type_count = TextData.TypeCount();

            var frequencies = TextData.GetFrequencyPositiveArray();
            // Unlike the h-point variants, this reads both endpoints from the frequency array by
            // rank instead of rounding the passed frequency; each segment has a horizontal run of
            // 1, so frequencies 10 and 7 give sqrt(10), about 3.16.
            Func<double, int, double> part_length = (f, ri) => Sqrt((Pow(frequencies[ri] - frequencies[ri + 1], 2)) + 1);
            double euclid_length = SumAllFrequencies(ref TextData, 1, type_count - 1, ref part_length);

            IQITAIndex self = this;
            return new QITANumberResult(ref TextData, ref self, euclid_length);
        }
    }

    /*! @} End of Doxygen Groups*/
}
