using System;
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAInterfaceImplementations;
using DRABEVIK.QITADataTypes;
using static System.Math;

namespace DRABEVIK.QITAIndexes
{
    public class IndexWritersView : QITAIndexBase
    {
        public IndexWritersView()
        {
            SetIndexName("WritersView");
            SetIndexAuthor("A. TUZZI, I. I. POPESCU, G. ALTMANN");
            SetIndexDescription("");
            SetIndexGroup("Misc");
            SetIsSecondary(false);
        }
        //Index Calculator
        public override IQITAResult Calculate(ref IQITAText TextData)
        {
            // This function is based of values provided in chapter 6.4.9. Writersview Index
            // h-point is the X Value, V is the Y value and f(1) is the Y value.

            double h = GetHPoint(ref TextData);
            double v = TextData.V();
            double f1 = TextData.f(1);

            // Angle of beta =: B Z'
            // Z '= 1 , B = h , Z = v , V =: X
            // |X'Z| = sqrt(px² + py²) = sqrt((h-1)² + (h-f_1)²)
            // |X'Z| = sqrt((h - 1)² + (h - v)²)
            // |X'B| = sqrt((v - 1)² + (h - v)²)
            // cos(beta) = (X'Z * X'B) / (|X'Z| * |X'B|)
            // X'Z = (h-1,h-f_1)*
            // X'B = (v-1,h-v)*
            double cos_beta = -(((h - 1) * (f1 - h) + (h - 1) * (v - h)) / ((Sqrt(Pow(h - 1, 2) + Pow(f1 - h, 2)) * Sqrt(Pow(h - 1, 2) + Pow(v - h, 2)))));

            IQITAIndex self = this;
            return new QITANumberResult(ref TextData, ref self, Acos(cos_beta));
        }
    }
}
