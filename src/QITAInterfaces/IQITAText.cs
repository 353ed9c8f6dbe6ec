/*
 * Declares a loaded text with its name, data, description, source file and encoding, and its
 * assigned analyzers. It has hooks for before computing and after post-processing. Index results
 * are added, looked up by type, generic argument or name, and kept in ReadyResults. The text also
 * exposes token and type lists and counts, frequency tables and a frequency-to-rank mapping.
 */
using System;
using System.Collections.Generic;
using DRABEVIK.QITADataTypes;

namespace DRABEVIK.QITAInterfaces
{
    public interface IQITAText
    {
        string TextName { get; set; }
        
        string TextData { get; set; }
        
        string TextDescription { get; set; }
        
        string TextFile { get; set; }
        
        /// <summary>
        /// There are three separate slots, so tokenizing, lemmatizing and part-of-speech tagging
        /// may each use a different analyzer.
        /// </summary>
        IQITAMorphologyAnalyzer AssignedLemmatizer { get; set; }
        IQITAMorphologyAnalyzer AssignedPOSTagger { get; set; }
        IQITAMorphologyAnalyzer AssignedTokenizer { get; set; }
        
        string Encoding { get; set; }
        
        void Invalidate();
        
        void ClearContent();
        
        void InitializeBeforeComputing();
        
        void InitializeAfterPostProcessing();
        
        IQITAResult AddResult(ref IQITAResult result);
        
        IQITAResult GetResultByIndex(ref System.Type index);
        
        IQITAResult GetResultByIndex<T>();
        
        IQITAResult GetResultByIndex(ref string indexName);
        
        bool IsIndexComputedAlready(ref IQITAIndex index, ref IQITAResult outResult);
        
        IQITAResult ComputeIndex(ref IQITAIndex index);
        
        List<IQITAResult> ReadyResults { get; set; }

        /// <summary>
        /// Success comes back as a bool, while error text is passed back through the ref sOutError.
        /// </summary>
        bool LoadFromFile(string sFile, ref string sOutError);
        /// <summary>
        /// This overload takes an encoding name, and the parameterless overload below takes none.
        /// </summary>
        bool ReLoadFile(string sEncodingName);

        bool ReLoadFile();
        string GetPreview();
        string GetDefaultEncoding();
        
        string[] Tokens();
        string[] Types();
        
        int TokenCount();
        int TypeCount();
        
        int N();
        int V();
        
        QITATextTable GetTextTable();
        QITAWordFrequencyTable GetWordFrequencyTable();
        
        int[] GetFrequencyPositiveArray();
        
        long f(int index);
        
        QITAPositiveArray GetFrequencyToAveragedRankTable();

        double FrequencyToRank(int frequency);

        string GetWordOrLemmaLabel();
        
        bool ClearCache();
    }
}
