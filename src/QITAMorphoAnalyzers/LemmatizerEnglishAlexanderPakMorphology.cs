/*
 * Lemmatizes English words by sending each word to a Python script through the generic pipe base
 * class and reading back one answer line. The script path is fixed under the analyzers directory.
 * Initialize must create the pipe before LemmatizeWord can reach the script. Tokenization returns
 * null, part of speech is always UNKNOWN, and every word counts as meaningful.
 */
using System;
using Microsoft.VisualBasic;
using DRABEVIK.QITADataTypes;

namespace DRABEVIK.QITAMorphoAnalyzers
{
    public class LemmatizerEnglishAlexanderPakMorphology: QITAGenericPipeMorphoAnalyzer
    {

        private string _LemmatizerPath;

        public LemmatizerEnglishAlexanderPakMorphology()
        {
            _LemmatizerPath = System.IO.Path.Combine(QITAObjects.GetQITAAnalyzersDirectory(), "AlexanderPaksMorphology", "lemmatize.py");

            SetAnalyzerName("Alexander Pak's Morphology");
            SetAnalyzerLanguage("EN");
            SetAnalyzerAuthor("Ivan Petrov");
            SetAnalyzerDescription("");
            SetAnalyzerAbilities(true, false, false, false);
            SetAnalyzerScore(60);
            SetPluginVersion("1.0");
            SetPluginAuthor("JD");
            SetPluginRequisites("Python");
        }

        public override bool CheckDependencies(ref string outStatus)
        {
            // The script file is checked before Python, so outStatus names the first missing
            // requirement.
            if (!System.IO.File.Exists(_LemmatizerPath))
            {
                outStatus = "Not found: " + _LemmatizerPath;
                return false;
            }
            else if (!SharedHelpFunctions.CheckIfPythonIsInstalled()) {
                outStatus = "Python is not installed!";
                return false;
            }
            outStatus = "OK";
            return true;
        }

        public override bool Initialize()
        {
            Exception outError = null;
            // The script runs with no extra arguments, and the pipe uses ASCII encoding.
            if (!CreatePipeWithScript(_LemmatizerPath, null, System.Text.Encoding.ASCII, ref outError))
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

        public override string LemmatizeWord(string sWord)
        {
            CheckIfInitialized();

            // Repeated words are answered from the base class cache without querying the script
            // again.
            string outAnswer = AskAnalyzer(sWord);
            if (SharedHelpFunctions.StrIsAny(outAnswer))
            {
                // The lemma is what StrMidCharTerm extracts between single-quote delimiters in the
                // answer.
                string sLemma = SharedHelpFunctions.StrMidCharTerm(outAnswer, "'", "'");
                if (SharedHelpFunctions.StrIsAny(sLemma)) return sLemma; 
            }
            // An empty answer, or an empty extracted lemma, falls back to the unknown-lemma output
            // for the original word.
            return MakeUnknownLemmaOutput(sWord);
        }

        public override bool IsWordMeaningful(string sWord)
        {
            return true;
        }

        public override PartOfSpeechType GetWordType(string sWord)
        {
            return PartOfSpeechType.UNKNOWN;
        }
    }
}
