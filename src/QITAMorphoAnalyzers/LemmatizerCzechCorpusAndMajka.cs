/*
 * Chains two Czech lemmatizers: the static corpus is consulted first, and Majka only when the
 * corpus has no answer. Both components must pass their dependency checks and initialize before
 * this analyzer reports success. Meaningfulness comes from the corpus alone, and tokenization is
 * not supported.
 */
using DRABEVIK.QITADataTypes;

namespace DRABEVIK.QITAMorphoAnalyzers
{
    public class LemmatizerCzechCorpusAndMajka : QITAInterfaceImplementations.QITAMorphoAnalyzerBase
    {
            private LemmatizerCzechMajka p_Majka;
            private LemmatizerCzechCorpusStatic p_Korpus;


            public LemmatizerCzechCorpusAndMajka ()
            {
                p_Majka = new LemmatizerCzechMajka();
                p_Korpus = new LemmatizerCzechCorpusStatic();

                SetAnalyzerName("Majka+Corpus");
                SetAnalyzerAuthor("Jan Novak (MUNI), Czech-National-Corpus www.korpus.cz");
                SetAnalyzerDescription("Compounded lemmatizer based on 'Czech-National-Corpus Static' and 'Majka' (in same order).");
                SetAnalyzerLanguage("CZ");
                SetAnalyzerAbilities(true, true, false, true);
                SetAnalyzerScore(80);
                SetPluginAuthor("JD");
                SetPluginVersion("1.0");
            }

            // OVERRIDES


            public override bool CheckDependencies(ref string outStatus)
            {
                // The first failing component's status message is left in outStatus for the
                // caller.
                if (!p_Majka.CheckDependencies(ref outStatus)) return false;
                if (!p_Korpus.CheckDependencies(ref outStatus)) return false;
                outStatus = ("OK");
                return true;
            }

            public override bool Initialize()
            {
                // The && short-circuits, so the corpus is not initialized when Majka fails.
                if (p_Majka.Initialize() && p_Korpus.Initialize()) {
                    return InitOK();
                }
                else {
                    return false;
                }
            }

            public override string[] TokenizeText(string sText)
            {
                // does not support TokenizeText
                return null;
            }

            public override PartOfSpeechType GetWordType(string sWord)
            {
                PartOfSpeechType outType = p_Korpus.GetWordType(sWord);
                // Majka is asked only when the corpus returns UNKNOWN, so a corpus answer always
                // takes precedence.
                if (outType == PartOfSpeechType.UNKNOWN)
                    outType = p_Majka.GetWordType(sWord);
                return outType;
            }

            public override string LemmatizeWord(string sWord)
            {
                string outLemma = p_Korpus.LemmatizeWord(sWord);
                // Whether the corpus result counts as unknown is left to IsLemmaUnknown; only in
                // that case is Majka's lemma used.
                if (IsLemmaUnknown(outLemma))  outLemma = p_Majka.LemmatizeWord(sWord);
                return outLemma;
            }

            public override bool IsWordMeaningful(string sWord)
            {
                // Majka is never consulted here.
                return p_Korpus.IsWordMeaningful(sWord);
            }

            
    }
}
