/*
 * Derives a ratio from two other curve-length indexes: it evaluates the length above the h-point
 * and the full length L on the same text, then returns one minus their quotient.
 */
using System;
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAInterfaceImplementations;
using DRABEVIK.QITADataTypes;
using Microsoft.VisualBasic.CompilerServices;

namespace DRABEVIK.QITAIndexes
{
    public class IndexCurveLengthProportion : QITAIndexBase
    {
        public IndexCurveLengthProportion()
        {
            SetIndexName("CurveLength RIndex");
            SetIndexAuthor("");
            SetIndexDescription("Proportion of full euclidian curve length to euclidian curve length above h-Point.");
            SetIndexGroup("Misc");
            SetIsSecondary(false);
        }
        //Index Calculator
        public override IQITAResult Calculate(ref IQITAText TextData)
        {
            IQITAIndex above_index = new IndexCurveLengthAboveHPoint();
            double length_above = Conversions.ToDouble(GetIndexVal(ref TextData, ref above_index));
            IQITAIndex length_index = new IndexCurveLengthL();
            double length = Conversions.ToDouble(GetIndexVal(ref TextData, ref length_index));

            // Example: a length of 30 above the h-point and a full length of 40 give 1 - 0.75 =
            // 0.25.
            double r_index = (1 - (length_above / length));
            IQITAIndex self = this;
            return new QITANumberResult(ref TextData, ref self, r_index);
        }
    }
}
