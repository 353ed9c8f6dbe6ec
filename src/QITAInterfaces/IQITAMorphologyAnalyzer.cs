using DRABEVIK.QITADataTypes;

namespace DRABEVIK.QITAInterfaces
{
    public interface IQITAMorphologyAnalyzer
    {
        string AnalyzerName { get; }
        string AnalyzerDescription{ get; }
        
        string AnalyzerAuthor { get; }        
        
        string AnalyzerTargetLanguage { get; }
        
        /// <summary>
        /// Informs whether the returned token is in its default form or lemmatized
        /// If True, then text objects wont need a separate lemmatizer
        /// </summary>
        bool TokenizerReturnsLemmatizedTokens { get; }
        int AnalyzerScore { get; }
        
        string PluginAuthor { get; } 
        
        string PluginRequisites { get; } 
        
        string PluginVersion { get; } 
        
        bool HasLemmatizationAbility { get; }
        
        bool HasPosTaggingAbility { get; }
        
        bool HasTokenizerAbility { get; }
        
        bool HasMeaningfulWordDetection { get; }
        bool CheckDependencies(ref string outStatus);
        bool Initialize();
        string[] TokenizeText(string sText);
        string LemmatizeWord(string sWord);
        
        PartOfSpeechType GetWordType(string sWord);


        bool IsWordMeaningful(string sWord);
        bool IsLemmaUnknown(string sLemma);
    }
}
