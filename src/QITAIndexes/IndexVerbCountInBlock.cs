/*
 * Averages the gaps between successive verbs by walking the tokens in order and asking the tagger
 * for each token's word type.
 */
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAInterfaceImplementations;
using DRABEVIK.QITADataTypes;

namespace DRABEVIK.QITAIndexes
{
    public class IndexVerbCountInBlock : QITAIndexBase
    {
        public IndexVerbCountInBlock()
        {
            SetIndexName("Verb Distances");
            SetIndexAuthor("JD");
            SetIndexDescription("Average distance of verbs in text.");
            SetIndexGroup("Misc");
            SetHasComparableResults(false);
    }

    //Index Calculator
    public override IQITAResult Calculate(ref IQITAText TextData)
        {
            double distance_sum = 0;
            int index = 0;
            int old_index = 0;
            int verb_count = 0;

            // With no tagger, a string marker replaces the number.
            bool has_tagger = SharedHelpFunctions.IsAny(TextData.AssignedPOSTagger);

            IQITAIndex self = this;
            if (!has_tagger)
            {
                return new QITAStringResult(ref TextData, ref self, "[no tagger]");
            }

            foreach (var token in TextData.Tokens())
            {
                if (TextData.AssignedPOSTagger.GetWordType(token) == PartOfSpeechType.VERB)
                {
                    // old_index starts at 0, so the first verb's gap is measured from the start of
                    // the text: verbs at tokens 2, 5 and 9 give 2 + 3 + 4 = 9, averaged to 3.
                    distance_sum += (index - old_index);
                    verb_count++;
                    old_index = index;
                }
                index++;
            }
            // Returning the marker here keeps the division below from dividing by zero.
            if (verb_count == 0)
            {
                return new QITAStringResult(ref TextData, ref self, "[no verbs]");
            }
            return new QITANumberResult(ref TextData, ref self, distance_sum / verb_count);
        }
    }

}
