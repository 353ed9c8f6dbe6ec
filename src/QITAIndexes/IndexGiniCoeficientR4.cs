/*
 * Reports Gini's coefficient as its complement, computing G through a fresh Gini index instance
 * and returning 1 - G for the same text.
 */
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAInterfaceImplementations;
using DRABEVIK.QITADataTypes;
using Microsoft.VisualBasic.CompilerServices;

namespace DRABEVIK.QITAIndexes
{
    public class IndexGiniCoeficientR4 : QITAIndexBase
    {
        public IndexGiniCoeficientR4()
        {
            SetIndexName("R4");
            SetIndexAuthor("Gini");
            SetIndexDescription("Ginis Coeficient R4");
            SetIndexGroup("Misc");
            // Results are marked non-comparable, even though the underlying Gini index supports
            // comparison.
            SetHasComparableResults(false);
        }
        //Index Calculator
        public override IQITAResult Calculate(ref IQITAText TextData)
        {
            //This index is a transformation of the gini coefficient.
            IQITAIndex gini_index = new IndexGiniCoeficient();
            double gini = Conversions.ToDouble(GetIndexVal(ref TextData, ref gini_index));
            // Example: G = 0.3 gives 0.7, so R4 moves opposite to G.
            double result = 1 - gini;
            IQITAIndex self = this;
            return new QITANumberResult(ref TextData, ref self, result);
        }
    }
}
