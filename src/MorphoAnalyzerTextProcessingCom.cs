/*
 * Exposes a remote HTTP stemming service as a morphological analyzer. The constructor stores a
 * lowercased language name and an optional stemmer name, and fills in the descriptive metadata.
 * TokenizeText posts the text with those two fields, then splits the returned stemmed text on
 * spaces. Lemmatization returns the word unchanged, part of speech is always UNKNOWN, and every
 * word counts as meaningful.
 */
using System;
using Microsoft.VisualBasic;
using DRABEVIK.QITADataTypes;

namespace DRABEVIK
{
    public abstract class MorphoAnalyzerTextProcessingCom : QITAInterfaceImplementations.QITAMorphoAnalyzerBase
    {

        private string _Language;
        private string _Stemmer;

        public MorphoAnalyzerTextProcessingCom(string sLanguageName, string sStemmerName)
        {
            _Language = "english";
            _Stemmer = null;
            // The language name is required, so null or empty input reports an init error; no
            // exception was caught, so a null error is passed on.
            if (!SharedHelpFunctions.StrIsAny(sLanguageName))
            {
                Exception outError = null;
                ThrowInitError("Language cannot be NULL.", ref outError);
            }
            _Language = sLanguageName.ToLower();
            // An empty or null stemmer name is stored as null rather than as an empty string.
            _Stemmer = (SharedHelpFunctions.StrIsAny(sStemmerName)) ? sStemmerName.ToLower() : null;
            this.SetAnalyzerName("Text-Processing.com");
            // The analyzer language is the first two characters of the name as given, not
            // lowercased, so "English" gives "En".
            this.SetAnalyzerLanguage(sLanguageName.Substring(0, 2));
            this.SetAnalyzerAuthor("Text-Processing.com");
            this.SetAnalyzerDescription("http://www.text-processing.com");
            this.SetPluginVersion("1.0");
            this.SetPluginAuthor("JD");
            this.SetPluginRequisites("Internet");
        }


        public override bool CheckDependencies(ref string outStatus)
        {
            if (SharedHelpFunctions.CheckIfInternetIsAvailable())
            {
                outStatus = "OK";
                return true;
            }
            // When the internet check fails, outStatus is left as the caller passed it.
            return false;
        }

        public override bool Initialize()
        {
            return HelperClasses.HTTPPostHandler.CheckConnection();
        }

        public override string[] TokenizeText(string sText)
        {
            Exception outError = null;
            string outData = null;
             HelperClasses.HTTPPostHandler poster = new HelperClasses.HTTPPostHandler("http://text-processing.com/api/stem/");
            poster.AddRequestField("language", _Language);
            poster.AddRequestField("stemmer", _Stemmer);
            poster.AddRequestField("text", sText);
            if (poster.TransferData(ref outData, ref outError)) {
                  // Escape sequences in the response are decoded before extraction, so the split
                  // tokens hold real characters.
                  outData = SharedHelpFunctions.DecodeUnicodeSequences(outData);
                  // Takes the part of the response after the {"text": " prefix and before the
                  // closing "}, then splits on single spaces; a response of {"text": "run jump"}
                  // gives ["run", "jump"].
                  return Strings.Split(SharedHelpFunctions.StrMidCharTermE(outData, "{\"text\": \"", "\"}"), " ");
            }
            else {
                  // A failed transfer passes the transfer's own exception to ThrowInitError; null
                  // is returned if that call comes back.
                  ThrowInitError( "Could not TokenizeText.", ref outError);
                  return null;
            }
        }

        public override string LemmatizeWord(string sWord)
        {
            return sWord;
        }

        public override QITADataTypes.PartOfSpeechType GetWordType(string sWord)
        {
            return PartOfSpeechType.UNKNOWN;
        }

        public override bool IsWordMeaningful(string sWord)
        {
            return true;
        }
    }
}
