namespace DRABEVIK.QITAMorphoAnalyzers
{
    /// <summary>
    /// Text-Processing.com's stemming of English texts with the Porter stemmer.
    /// </summary>
    public class MorphoAnalyzerTextProcessingComEnglish : MorphoAnalyzerTextProcessingCom
    {
        public MorphoAnalyzerTextProcessingComEnglish()
            : base("english", "porter")
        {
        }
    }
}
