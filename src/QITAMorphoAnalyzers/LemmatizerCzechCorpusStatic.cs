/*
 * Loads a tab-separated list of word forms into memory once and answers lemma and part-of-speech
 * questions by dictionary lookup. Initialize must run after construction and before LemmatizeWord
 * or GetWordType, because both call CheckIfInitialized; CheckDependencies only tests that the list
 * file exists. Each form maps to a two-item array holding its lemma and its positional tag, and
 * IsWordMeaningful builds on GetWordType.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DRABEVIK.QITADataTypes;

namespace DRABEVIK.QITAMorphoAnalyzers
{
    /// <summary>
    /// A static list of forms with their lemmas and positional tags, taken from the Czech National Corpus (form TAB lemma TAB tag, UTF-8).
    /// </summary>
    public class LemmatizerCzechCorpusStatic : QITAInterfaceImplementations.QITAMorphoAnalyzerBase
    {
        /// <summary>
        /// Fixed at construction from the analyzers directory; both CheckDependencies and
        /// Initialize read this path.
        /// </summary>
        private string _ListPath;
        /// <summary>
        /// Maps each form to { lemma, tag }; Initialize fills it and the lookups read it. Keys
        /// ignore case, so "Pes" and "pes" share one entry.
        /// </summary>
        private Dictionary<string, string[]> _Forms;

        public LemmatizerCzechCorpusStatic()
        {
            _ListPath = Path.Combine(QITAObjects.GetQITAAnalyzersDirectory(), "CzechCorpus", "forms.tsv");
            _Forms = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

            SetAnalyzerName("Czech-National-Corpus Static");
            SetAnalyzerLanguage("CZ");
            SetAnalyzerAuthor("Czech-National-Corpus www.korpus.cz");
            SetAnalyzerDescription("Static list of word forms with lemma and tag.");
            SetAnalyzerAbilities(true, true, false, true);
            SetAnalyzerScore(60);
            SetPluginVersion("1.0");
            SetPluginAuthor("JD");
        }

        public override bool CheckDependencies(ref string outStatus)
        {
            if (!File.Exists(_ListPath))
            {
                outStatus = "Not found: " + _ListPath;
                return false;
            }
            outStatus = "OK";
            return true;
        }

        public override bool Initialize()
        {
            try
            {
                // Emptied first so that a second call to Initialize rebuilds the table instead of
                // keeping stale forms.
                _Forms.Clear();
                // The whole file is read into memory at once; a read error lands in the catch,
                // which reports it and returns false.
                foreach (string line in File.ReadAllLines(_ListPath, System.Text.Encoding.UTF8))
                {
                    string[] columns = line.Split('\t');
                    // Lines with fewer than three tab-separated columns are skipped and any
                    // further columns are ignored; for a form listed twice the first line wins,
                    // also when the two differ only in case, e.g. "Pes" then "pes".
                    if (columns.Length >= 3 && !_Forms.ContainsKey(columns[0]))
                        _Forms.Add(columns[0], new string[] { columns[1], columns[2] });
                }
            }
            catch (Exception e)
            {
                this.ThrowInitError("Could not read " + _ListPath, ref e);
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
            string[] entry;
            // entry[0] is the lemma; forms not in the list go through MakeUnknownLemmaOutput.
            if (_Forms.TryGetValue(sWord, out entry)) return entry[0];
            return MakeUnknownLemmaOutput(sWord);
        }

        /// <summary>
        /// The first character of a positional tag names the part of speech.
        /// </summary>
        public override PartOfSpeechType GetWordType(string sWord)
        {
            CheckIfInitialized();
            string[] entry;
            // Unknown forms and empty tags give UNKNOWN, which also keeps entry[1][0] from reading
            // past an empty string.
            if (!_Forms.TryGetValue(sWord, out entry) || entry[1].Length == 0) return PartOfSpeechType.UNKNOWN;
            // For a tag such as "NNMS1-----A----" the first character 'N' gives NOUN; letters not
            // listed below give UNKNOWN.
            switch (entry[1][0])
            {
                case 'N': return PartOfSpeechType.NOUN;
                case 'A': return PartOfSpeechType.ADJECTIVE;
                case 'P': return PartOfSpeechType.PRONOUN;
                case 'C': return PartOfSpeechType.NUMERAL;
                case 'V': return PartOfSpeechType.VERB;
                case 'D': return PartOfSpeechType.ADVERB;
                case 'R': return PartOfSpeechType.PREPOSITION;
                case 'J': return PartOfSpeechType.CONJUNCTION;
                case 'T': return PartOfSpeechType.PARTICLE;
                case 'I': return PartOfSpeechType.INTERJECTION;
                default: return PartOfSpeechType.UNKNOWN;
            }
        }

        public override bool IsWordMeaningful(string sWord)
        {
            PartOfSpeechType type = GetWordType(sWord);
            // Only nouns, adjectives, verbs and adverbs count; pronouns, prepositions,
            // conjunctions and unknown forms return false.
            return type == PartOfSpeechType.NOUN || type == PartOfSpeechType.ADJECTIVE || type == PartOfSpeechType.VERB || type == PartOfSpeechType.ADVERB;
        }
    }
}
