/*
 * Abstract analyzer base with no morphology: every word gets the UNKNOWN part of speech, is never
 * meaningful and is its own lemma, while initialization and dependency checks always succeed with
 * status "OK".
 */
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITADataTypes;

namespace DRABEVIK
{
	namespace QITAInterfaceImplementations
	{
		public abstract class QITATokenizerOnlyBase : QITAMorphoAnalyzerBase
		{

            public QITATokenizerOnlyBase()
                : base()
			{
				// Of the four ability flags, only the third is set.
				SetAnalyzerAbilities(false, false, true, false);

			}


			public override bool Initialize()
			{
				return true;
			}

			public override PartOfSpeechType GetWordType(string sWord)
			{
				return QITADataTypes.PartOfSpeechType.UNKNOWN;
			}

			public override bool IsWordMeaningful(string sWord)
			{
				return false;
			}

			public override string LemmatizeWord(string sWord)
			{
				return sWord;
			}

			public override bool CheckDependencies(ref string outStatus)
			{
				outStatus = "OK";
				return true;
			}
		}
	}
}
