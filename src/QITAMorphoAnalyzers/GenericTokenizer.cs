/*
 * Tokenizer-only analyzers, each splitting text by one fixed rule: runs of non-word characters,
 * single characters, lines, overlapping DNA triplets, or single nucleotides. The two DNA
 * tokenizers first strip header lines with DNAFileFormats.RemoveFNAInfoHeaders and then tokenize
 * what remains. None of them lemmatizes or tags words.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace DRABEVIK.QITAMorphoAnalyzers
{
    public class GenericTokenizer : QITAInterfaceImplementations.QITATokenizerOnlyBase
    {
        public GenericTokenizer()
            : base()
        {
            this.SetAnalyzerName("Default generic tokenizer");
            this.SetAnalyzerLanguage("[ GENERIC ]");
            this.SetAnalyzerDescription("Default Tokenizer. Generic (all languages) regex word split: \"\"\\W+\"");
        }

        public override string[] TokenizeText(string sText)
        {
            // Splitting on \W+ keeps letters, digits and underscores together; leading or trailing
            // punctuation yields empty tokens, so "Hi, there!" gives ["Hi", "there", ""].
            return Regex.Split(sText, @"\W+");
        }
    }


    public class GenericCharTokenizer : QITAInterfaceImplementations.QITATokenizerOnlyBase
    {
        public GenericCharTokenizer()
            : base()
        {
            this.SetAnalyzerName("Generic char tokenizer");
            this.SetAnalyzerLanguage("[ GENERIC ]");
            this.SetAnalyzerDescription("Treats each character as a token.");
        }

        public override string[] TokenizeText(string sText)
        {
            // One token per UTF-16 char, so empty text gives an empty array and a surrogate pair
            // becomes two tokens.
            string[] outStr = new string[sText.Length];

            for (int i = 0; i < sText.Length; i++)
                outStr[i] = sText[i].ToString();
            return outStr;

        }
    }

    public class GenericLineTokenizer : QITAInterfaceImplementations.QITATokenizerOnlyBase
    {
        public GenericLineTokenizer()
            : base()
        {
            this.SetAnalyzerName("Line Tokenizer");
            this.SetAnalyzerLanguage("[ GENERIC ]");
            this.SetAnalyzerDescription("Treats line as a token.");
        }

        public override bool CheckDependencies(ref string outStatus)
        {
            // Reports OK without checking anything.
            outStatus = "OK";
            return true;
        }

        public override string[] TokenizeText(string sText)
        {
            // Splitting on \n and then removing every \r handles both LF and CRLF text; a trailing
            // newline still yields a final empty token.
            string[] outStr = sText.Split('\n');
            for (int i = 0; i < outStr.Length; i++)
                outStr[i] = outStr[i].Replace("\r", null);

            return outStr;
        }

    }

    public class DNATripletTokenizer : QITAInterfaceImplementations.QITATokenizerOnlyBase
    {
        public DNATripletTokenizer()
            : base()
        {
            this.SetAnalyzerName("DNA Triplet Tokenizer");
            this.SetAnalyzerLanguage("[DNA]");
            this.SetAnalyzerDescription("Splits DNA nucleotide string into triplets.");
        }
        public override string[] TokenizeText(string sText)
        {
            sText = DNAFileFormats.RemoveFNAInfoHeaders(sText);

            StringBuilder sb = new StringBuilder(sText.Length + sText.Length / 3);
            // The window moves by one position, so triplets overlap: "ATGC" gives "ATG" and "TGC".
            // Text shorter than three characters adds nothing.
            for (int i = 0; i <= sText.Length - 3; i++)
                sb.Append(sText[i].ToString() + sText[i + 1].ToString() + sText[i + 2].ToString() + " ");

            // TrimEnd drops the last separator so no trailing empty token appears; an empty
            // builder still splits into a single empty string.
            return sb.ToString().TrimEnd(' ').Split(' ');
        }
    }

    public class DNANucleotideTokenizer : QITAInterfaceImplementations.QITATokenizerOnlyBase
    {
        public DNANucleotideTokenizer()
            : base()
        {
            this.SetAnalyzerName("DNA Nucleotide Tokenizer");
            this.SetAnalyzerLanguage("[DNA]");
            this.SetAnalyzerDescription("Treats each nucleotide as a token.");
        }

        public override string[] TokenizeText(string sText)
        {
            // Headers are removed first so their characters never become tokens.
            sText = DNAFileFormats.RemoveFNAInfoHeaders(sText);

            string[] outStr = new string[sText.Length];
            for (int i = 0; i < sText.Length; i++)
                outStr[i] = sText[i].ToString();
            return outStr;
        }
    }
}
