/*
 * Base class for analyzers that talk to an external process one line at a time through a pipe. A
 * subclass first creates the pipe with CreatePipeWithExecutable or CreatePipeWithScript, and then
 * sends queries through AskAnalyzer. AskAnalyzer checks a private cache keyed by the question text
 * before writing to the pipe, and it caches each answer it gets. The default LemmatizeWord,
 * GetWordType and IsWordMeaningful throw, so each subclass must override them.
 */
using System;

namespace DRABEVIK
{
    public abstract class QITAGenericPipeMorphoAnalyzer : QITAInterfaceImplementations.QITAMorphoAnalyzerBase
    {
        private HelperClasses.PipedLineExecution p_Pipe;
        private HelperClasses.QueryPrivateCache p_QueryCache;

        public QITAGenericPipeMorphoAnalyzer()
            : base()
        {
            p_Pipe = null;
            p_QueryCache = new HelperClasses.QueryPrivateCache(2017);
        }

        #region Init Pipe

        protected bool CreatePipeWithExecutable(string sExecutablePath, string sAnalyzerCommands, System.Text.Encoding encoding, ref Exception outError)
        {
            // The process runs with the executable's own directory as its working directory, so
            // relative paths it uses resolve there.
            p_Pipe = new HelperClasses.PipedLineExecution(sExecutablePath, sAnalyzerCommands, System.IO.Path.GetDirectoryName(sExecutablePath), encoding, ref outError);
            return p_Pipe.IsOk;
        }


        protected bool CreatePipeWithScript(string sScriptPath, string sCommands, System.Text.Encoding encoding, ref Exception outError)
        {
            // The interpreter comes from the script's file extension, and the arguments are the
            // quoted script path followed by a space and sCommands only when sCommands is
            // non-empty.
            p_Pipe = new HelperClasses.PipedLineExecution(
                    SharedHelpFunctions.GetApplicationByFileExtension(System.IO.Path.GetExtension(sScriptPath)),
                    (SharedHelpFunctions.EncapsulateStringWithDoubleQuotes(sScriptPath) +
                    (SharedHelpFunctions.StrIsAny(sCommands) ? " " + sCommands : null)),
                    System.IO.Path.GetDirectoryName(sScriptPath),
                    encoding,
                    ref outError);
            return p_Pipe.IsOk;
        }


        protected bool IsSuccesfullyEstablished()
        {
            // False until one of the Create methods has run, because p_Pipe starts as null.
            if (SharedHelpFunctions.IsAny(p_Pipe)) return p_Pipe.IsOk;
            return false;
        }

        #endregion

        protected string AskAnalyzer(string sQuestion)
        {
            string outAnswer = null;

            // look in cache first:
            bool bFoundInCache = p_QueryCache.GetQuery(sQuestion, ref outAnswer);
            // A cache hit returns before the pipe is checked, so a question already answered is
            // served even when no pipe is established.
            if (bFoundInCache) return outAnswer;

            // ask analyzer
            bool bOkToGo = IsSuccesfullyEstablished();
            if (bOkToGo)
            {
                outAnswer = p_Pipe.WriteLineAndReadOutput(sQuestion);
                // Every pipe answer is cached under its exact question string, so later identical
                // questions never reach the process.
                p_QueryCache.Add(sQuestion, ref outAnswer);
                return outAnswer;
            }
            // Null means no pipe is established and the question was not cached.
            return null;
        }

        public override string LemmatizeWord(string sWord)
        {
            throw new Exception("Use AskAnalyzer function to communicate with analyzer. This function has to been overriden.");
        }

        public override QITADataTypes.PartOfSpeechType GetWordType(string sWord)
        {
            throw new System.Exception("QITAGenericPipeLemmatizer GetWordType() MUST be overrided by lemmatizer class.");
        }

        public override bool IsWordMeaningful(string sWord)
        {
            throw new System.Exception("QITAGenericPipeLemmatizer IsWordMeaningful() MUST be overrided by lemmatizer class.");
        }

    }
}
