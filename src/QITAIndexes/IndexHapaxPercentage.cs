/*
 * Computes the share of hapaxes, types with frequency exactly 1, among all tokens of the text.
 */
using System.Linq;
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAInterfaceImplementations;
using DRABEVIK.QITADataTypes;

namespace DRABEVIK.QITAIndexes
{
    public class IndexHapaxPercentage : QITAIndexBase
    {
        public IndexHapaxPercentage()
        {
            SetIndexName("Hapax Percentage");
            SetIndexAuthor("");
            SetIndexDescription("Percentage of hapaxes in text.");
            SetIndexGroup("Misc");
            SetHasComparableResults(false);
        }
        //Index Calculator
        public override IQITAResult Calculate(ref IQITAText TextData)
        {
            var sum = TextData.GetFrequencyPositiveArray().Select(a => { return a == 1 ? 1 : 0; }).Sum();
            IQITAIndex self = this;
            // The cast avoids integer division; 12 hapaxes in 200 tokens give 0.06, a fraction
            // rather than a value scaled to 100.
            return new QITANumberResult(ref TextData, ref self, (double)(sum) / TextData.TokenCount());
        }
    }
}
