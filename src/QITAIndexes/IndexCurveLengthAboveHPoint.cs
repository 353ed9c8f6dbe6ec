using System;
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAInterfaceImplementations;
using DRABEVIK.QITADataTypes;
using static System.Math;

namespace DRABEVIK.QITAIndexes
{
    public class IndexCurveLengthAboveHPoint : QITAIndexBase
    {
        public IndexCurveLengthAboveHPoint()
        {
            SetIndexName("CurveLength Above h-Point");
            SetIndexAuthor("");
            SetIndexDescription("Euclidian Length of curve created by connecting [rank, frequency] points above h-Point.");
            SetIndexGroup("Misc");
            SetIsSecondary(true);
        }
        //Index Calculator
        public override IQITAResult Calculate(ref IQITAText TextData)
        {
            double h = GetHPoint(ref TextData);

            double euclid_length;

            var frequencies = TextData.GetFrequencyPositiveArray();

            if (MathExt.IsNumberWhole(h))
            {
                if (h == TextData.V())
                {
                    Func<double, int, double> part_length = (f, ri) => Sqrt((Pow((int)Round(f) - frequencies[ri + 1], 2)) + 1);
                    euclid_length = SumAllFrequencies(ref TextData, 1, (int)(h - 1), ref part_length);
                }
                else
                {
                    Func<double, int, double> part_length = (f, ri) => Sqrt((Pow((int)Round(f) - frequencies[ri + 1], 2)) + 1);
                    euclid_length = SumAllFrequencies(ref TextData, 1, (int)(h), ref part_length);
                }
            }
            // Normally no curve would be calculated for this point, because it is not a whole number. Problem is it does get calculated in our implementation. Round h to the last whole number and add "cathetus" missing to complete [rank, frequency] point.
            else
            {
                Func<double, int, double> part_length = (f, ri) => Sqrt((Pow((int)Round(f) - frequencies[ri + 1], 2)) + 1);
                euclid_length = SumAllFrequencies(ref TextData, 1, (int)(h - 1), ref part_length);
                // Add missing point between whole number point and h point.
                euclid_length += Sqrt(Pow((h - frequencies[(int)h]), 2) + Pow((h - (int)h), 2));
            }

            IQITAIndex self = this;
            return new QITANumberResult(ref TextData, ref self, euclid_length);
        }
    }
}
