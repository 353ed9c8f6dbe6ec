/*
 * Tests analyzers against their external data and programs, which must be present in the analyzers
 * directory; the web stemmer also needs a network. Ready stops a test with the dependency status
 * as its message when CheckDependencies or Initialize fails.
 */
using System.IO;
using DRABEVIK.QITAIndexes;
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAMorphoAnalyzers;
using Xunit;

namespace DRABEVIK.Tests
{
    public class AnalyzerTests
    {
        private static IQITAMorphologyAnalyzer Ready(IQITAMorphologyAnalyzer analyzer)
        {
            string status = null;
            Assert.True(analyzer.CheckDependencies(ref status), status);
            Assert.True(analyzer.Initialize());
            return analyzer;
        }

        [Fact]
        public void CzechTextIsLemmatizedAndTaggedByCorpusAndMajka()
        {
            // Each word occurs once except that psa and pes both lemmatize to pes, the one lemma
            // with frequency 2.
            IQITAText text = ComputingTests.Text("Pes běží do lesa, psa vidí kočka. Stromy spí a xyzzy je.");
            text.AssignedLemmatizer = Ready(new LemmatizerCzechCorpusAndMajka());
            // A separate instance serves as the tagger.
            text.AssignedPOSTagger = Ready(new LemmatizerCzechCorpusAndMajka());

            // Corpus first (psa -> pes, běží -> běžet), Majka for the rest (stromy -> strom), unknown marked.
            Assert.Equal(new[] { "pes", "běžet", "do", "les", "pes", "vidět", "kočka", "strom", "spát", "a", "[:xyzzy?]", "být" }, text.Tokens());

            IQITAIndex verbs = new IndexVerbCountInBlock();
            // Verbs at token positions 1, 5, 8 and 11: (1 + 4 + 3 + 3) / 4.
            Assert.Equal(2.75, (double)text.ComputeIndex(ref verbs).Value, 9);

            var table = text.GetTextTable();
            // pes is rank 1 because it is the only lemma seen twice.
            Assert.Equal("pes", table.GetWord(1));
            Assert.Equal("NOUN", table.Rows[0]["WordType"]);
        }

        [Fact]
        public void EnglishLemmatizerCountsCatsAndCatAsOneType()
        {
            IQITAText text = ComputingTests.Text("cats cat mice");
            text.AssignedLemmatizer = Ready(new LemmatizerEnglishAlexanderPakMorphology());
            // cats and cat share the lemma cat, while mice stays a second type.
            Assert.Equal(2, text.TypeCount());
            Assert.Equal(2, text.GetWordFrequencyTable().GetWordFrequency("cat"));
        }

        [Fact]
        public void EnglishLemmatizerTellsWhenItsScriptIsMissing()
        {
            string script = Path.Combine(QITAObjects.GetQITAAnalyzersDirectory(), "AlexanderPaksMorphology", "lemmatize.py");
            // The script is moved aside so that CheckDependencies fails; finally puts it back even
            // when an assertion fails, so other tests still find it.
            File.Move(script, script + ".away");
            try
            {
                string status = null;
                Assert.False(new LemmatizerEnglishAlexanderPakMorphology().CheckDependencies(ref status));
                Assert.Equal("Not found: " + script, status);
            }
            finally
            {
                File.Move(script + ".away", script);
            }
        }

        [Fact]
        public void WebStemmerCountsConnectedAndConnectingAsOneType()
        {
            IQITAText text = ComputingTests.Text("connected connecting");
            // Set as the tokenizer, so its stems are the tokens and no lemmatizer runs.
            text.AssignedTokenizer = Ready(new MorphoAnalyzerTextProcessingComEnglish());
            Assert.Equal(new[] { "connect", "connect" }, text.Tokens());
        }
    }
}
