/*
 * Hands each word to an external analyzer process through a pipe and reads back its answer line,
 * using only the first analysis for both the lemma and the part of speech. CheckDependencies tests
 * that the executable exists, Initialize opens the pipe, and the lookups then go through
 * FirstAnalysis, which checks initialization before asking the process. An empty answer leads to
 * the unknown-lemma output or to UNKNOWN.
 */
using System;
using DRABEVIK.QITADataTypes;

namespace DRABEVIK.QITAMorphoAnalyzers
{
    /// <summary>
    /// Pipes words to the Majka morphological analyzer. It answers one line a word: its analyses "lemma:tag" separated by ';', empty when it knows none.
    /// </summary>
    public class LemmatizerCzechMajka : QITAGenericPipeMorphoAnalyzer
    {
        private string _MajkaPath;

        public LemmatizerCzechMajka()
        {
            _MajkaPath = System.IO.Path.Combine(QITAObjects.GetQITAAnalyzersDirectory(), "Majka", "majka");

            SetAnalyzerName("Majka");
            SetAnalyzerLanguage("CZ");
            SetAnalyzerAuthor("Jan Novak (MUNI)");
            SetAnalyzerDescription("Morphological analyzer Majka.");
            SetAnalyzerAbilities(true, true, false, false);
            SetAnalyzerScore(70);
            SetPluginVersion("1.0");
            SetPluginAuthor("JD");
        }

        public override bool CheckDependencies(ref string outStatus)
        {
            if (!System.IO.File.Exists(_MajkaPath))
            {
                outStatus = "Not found: " + _MajkaPath;
                return false;
            }
            outStatus = "OK";
            return true;
        }

        public override bool Initialize()
        {
            Exception outError = null;
            // UTF8Encoding(false) writes no byte order mark, so none reaches the process ahead of
            // the first word; a failure to start the pipe is reported through ThrowInitError and
            // Initialize returns false.
            if (!CreatePipeWithExecutable(_MajkaPath, null, new System.Text.UTF8Encoding(false), ref outError))
            {
                this.ThrowInitError("Could not create pipe.", ref outError);
                return false;
            }
            return InitOK();
        }

        public override string[] TokenizeText(string sText)
        {
            return null;
        }

        /// <summary>
        /// Gets the first analysis "lemma:tag" of the word, or null.
        /// </summary>
        private string[] FirstAnalysis(string sWord)
        {
            CheckIfInitialized();
            // One question and answer with the process per call; nothing is cached here.
            string outAnswer = AskAnalyzer(sWord);
            if (!SharedHelpFunctions.StrIsAny(outAnswer)) return null;
            // For an answer "pes:k1gMnSc1;pes:k1gMnSc4" the text before the first ';' is split at
            // ':' into { "pes", "k1gMnSc1" }; an analysis without ':' yields a one-item array.
            return outAnswer.Split(';')[0].Split(':');
        }

        public override string LemmatizeWord(string sWord)
        {
            string[] analysis = FirstAnalysis(sWord);
            // The lemma must be non-empty; otherwise the word counts as unknown.
            if (analysis != null && SharedHelpFunctions.StrIsAny(analysis[0])) return analysis[0];
            return MakeUnknownLemmaOutput(sWord);
        }

        /// <summary>
        /// Majka's tags name the part of speech as k1 (noun) ... k9 (particle), k0 (interjection).
        /// </summary>
        public override PartOfSpeechType GetWordType(string sWord)
        {
            string[] analysis = FirstAnalysis(sWord);
            // Needs a tag part that starts with 'k' and has at least one character after it; the
            // process is asked again here, because LemmatizeWord and GetWordType each call
            // FirstAnalysis.
            if (analysis == null || analysis.Length < 2 || !analysis[1].StartsWith("k") || analysis[1].Length < 2) return PartOfSpeechType.UNKNOWN;
            // For "k5eAaImIp3nS" the digit '5' gives VERB.
            switch (analysis[1][1])
            {
                case '1': return PartOfSpeechType.NOUN;
                case '2': return PartOfSpeechType.ADJECTIVE;
                case '3': return PartOfSpeechType.PRONOUN;
                case '4': return PartOfSpeechType.NUMERAL;
                case '5': return PartOfSpeechType.VERB;
                case '6': return PartOfSpeechType.ADVERB;
                case '7': return PartOfSpeechType.PREPOSITION;
                case '8': return PartOfSpeechType.CONJUNCTION;
                case '9': return PartOfSpeechType.PARTICLE;
                case '0': return PartOfSpeechType.INTERJECTION;
                default: return PartOfSpeechType.UNKNOWN;
            }
        }
    }
}
