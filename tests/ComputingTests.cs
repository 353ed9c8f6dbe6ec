/*
 * Exercises text loading, the generic tokenizers, project-wide index computation, result
 * comparison and the frequency, chart and text tables on small texts whose values can be worked
 * out by hand. Text builds an in-memory text without a file, and Value reads a stored result by
 * index name as a double. The constants give one text whose h-point falls on a rank and one whose
 * h-point falls between ranks.
 */
using System;
using System.IO;
using System.Linq;
using DRABEVIK.QITADataTypes;
using DRABEVIK.QITAIndexes;
using DRABEVIK.QITAInterfaceImplementations;
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAMorphoAnalyzers;
using Xunit;

namespace DRABEVIK.Tests
{
    public class ComputingTests
    {
        // Frequencies 3, 2, 1: f(2) = 2, so h = 2.
        internal const string ExactHPointText = "a b a c b a";
        // Frequencies 5, 3, 1, 1: f(2) = 3 > 2, f(3) = 1 < 3, so h = (3*3 - 1*2) / (3 - 2 + 3 - 1) = 7/3.
        internal const string BetweenRanksText = "a b a c a b d a b a";

        internal static IQITAText Text(string data, string name = "text")
        {
            // TextFile stays unset, so ReLoadFile on these texts returns false.
            return new QITAText { TextData = data, TextName = name };
        }

        private static double Value(IQITAText text, string indexName)
        {
            // Throws if the index was never computed on the text, because the lookup then returns
            // null.
            return Convert.ToDouble(text.GetResultByIndex(ref indexName).Value);
        }

        [Fact]
        public void LoadsAFileAndTokenizesItWithEachGenericTokenizer()
        {
            string file = Path.GetTempFileName();
            // File.WriteAllText writes UTF-8, matching the text's default encoding.
            File.WriteAllText(file, "The cat, the cat.");
            IQITAText text = new QITAText();
            string error = null;
            Assert.True(text.LoadFromFile(file, ref error));
            Assert.Equal(Path.GetFileName(file), text.TextName);
            // Tokens keep case and drop punctuation, so The and the are two types and cat is one:
            // 3 types.
            Assert.Equal(new[] { "The", "cat", "the", "cat" }, text.Tokens());
            Assert.Equal(3, text.TypeCount());

            Assert.False(new QITAText().LoadFromFile(file + ".missing", ref error));
            // The error is the exception message, which names the missing file.
            Assert.Contains(".missing", error);

            Func<IQITAMorphologyAnalyzer, string, string[]> tokens = (tokenizer, data) =>
            {
                IQITAText t = Text(data);
                t.AssignedTokenizer = tokenizer;
                return t.Tokens();
            };
            Assert.Equal(new[] { "a", "b", "a" }, tokens(new GenericCharTokenizer(), "aba"));
            // Blank lines yield no token.
            Assert.Equal(new[] { "x y", "z", "x y" }, tokens(new GenericLineTokenizer(), "x y\r\nz\n\nx y\n"));
            // The > header line is skipped and the sequence lines are joined into ACGTAC, read as
            // overlapping windows of three: 6 - 3 + 1 = 4 triplets.
            Assert.Equal(new[] { "ACG", "CGT", "GTA", "TAC" }, tokens(new DNATripletTokenizer(), ">seq1 header\nACGT\nAC"));
            // Windows line endings are handled like \n.
            Assert.Equal(new[] { "A", "C", "G", "T" }, tokens(new DNANucleotideTokenizer(), ">seq1 header\r\nAC\r\nGT\r\n"));
        }

        [Fact]
        public void ProjectComputesEveryIndexOnEveryText()
        {
            QITAProject project = new QITAProject();
            IQITAText exact = Text(ExactHPointText);
            IQITAText between = Text(BetweenRanksText);
            project.Texts.AddRange(new[] { exact, between });
            // The derived indexes first, so that they compute L, Above h-Point and G, which are then reused.
            project.ComputedIndexes.AddRange(new IQITAIndex[] { new IndexCurveLengthProportion(), new IndexGiniCoeficientR4(), new IndexCurveLengthL(), new IndexCurveLengthAboveHPoint(), new IndexCurveLengthBelowHPoint(), new IndexGiniCoeficient(), new IndexHapaxPercentage(), new IndexVerbCountInBlock(), new IndexWritersView() });

            Assert.True(project.Calculate());

            // One result per listed index: 9.
            Assert.Equal(9, exact.ReadyResults.Count);
            // Both texts hold a G result.
            Assert.Equal(2, project.GetResultsOfIndex("G").Count);
            // Curve points (1,3), (2,2), (3,1): two steps of length √2.
            Assert.Equal(2 * Math.Sqrt(2), Value(exact, "L"), 9);
            Assert.Equal(2 * Math.Sqrt(2), Value(exact, "CurveLength Above h-Point"), 9);
            Assert.Equal(0, Value(exact, "CurveLength Below h-Point"), 9);
            Assert.Equal(0, Value(exact, "CurveLength RIndex"), 9);
            Assert.Equal(2d / 9, Value(exact, "G"), 9);
            // R4 is 1 - G here: 1 - 2/9 = 7/9, and 0.65 for the other text.
            Assert.Equal(7d / 9, Value(exact, "R4"), 9);
            // One hapax, c, in six tokens.
            Assert.Equal(1d / 6, Value(exact, "Hapax Percentage"), 9);
            Assert.Equal(Math.PI, Value(exact, "WritersView"), 6);
            string verbs = "Verb Distances";
            // Without a POS tagger the verb index gives a marker string instead of a number.
            Assert.Equal("[no tagger]", exact.GetResultByIndex(ref verbs).ToCellString());

            // Points (1,5), (2,3), (3,1), (4,1): steps of √5, √5 and 1.
            Assert.Equal(2 * Math.Sqrt(5) + 1, Value(between, "L"), 9);
            // Above: (1,5) to (2,3), then on to the h-point (7/3, 7/3).
            Assert.Equal(4 * Math.Sqrt(5) / 3, Value(between, "CurveLength Above h-Point"), 9);
            Assert.Equal(1, Value(between, "CurveLength Below h-Point"), 9);
            Assert.Equal(1 - 4 * Math.Sqrt(5) / 3 / (2 * Math.Sqrt(5) + 1), Value(between, "CurveLength RIndex"), 9);
            Assert.Equal(0.35, Value(between, "G"), 9);
            Assert.Equal(0.65, Value(between, "R4"), 9);
            // Hapaxes c and d in ten tokens: 2/10.
            Assert.Equal(0.2, Value(between, "Hapax Percentage"), 9);
            Assert.Equal(2.709184878, Value(between, "WritersView"), 9);

            // Frequencies 5, 5, 1, 1: h = (5*3 - 1*2) / (3 - 2 + 5 - 1) = 2.6, so (3,1) to (4,1) lies below it.
            IQITAIndex below = new IndexCurveLengthBelowHPoint();
            // A fresh text, so the index is computed directly rather than through a project.
            Assert.Equal(1, (double)Text("a a a a a b b b b b c d").ComputeIndex(ref below).Value, 9);
        }

        [Fact]
        public void ComparesTheGiniCoefficientsOfTwoTexts()
        {
            IQITAIndex gini = new IndexGiniCoeficient();
            // One index instance is computed on two texts, and each text keeps its own result.
            IQITAResult exact = Text(ExactHPointText).ComputeIndex(ref gini);
            IQITAResult between = Text(BetweenRanksText).ComputeIndex(ref gini);

            // Diffusions: 4 * (sum of (r - M1)^2 f(r) / N) / (V^2 N) = 20/486 and 0.024.
            Assert.Equal(Math.Abs(2d / 9 - 0.35) / Math.Sqrt(20d / 486 + 0.024), Convert.ToDouble(exact.CompareWith(ref between).Value), 9);

            IQITAIndex hapax = new IndexHapaxPercentage();
            IQITAResult hapaxResult = Text(ExactHPointText).ComputeIndex(ref hapax);
            // Hapax results compare to a non-numeric n/a marker, here shown by comparing a result
            // with itself.
            Assert.Equal("n/a", hapaxResult.CompareWith(ref hapaxResult).ToCellString());
        }

        [Fact]
        public void BuildsTheFrequencyAndTextTables()
        {
            IQITAText text = Text(BetweenRanksText, "between");
            var frequencies = text.GetWordFrequencyTable();
            Assert.Equal(5, frequencies.GetWordFrequency("a"));
            // Assert.Throws checks the exact type, so an unknown word must raise a plain
            // Exception, not a subclass.
            Assert.Throws<Exception>(() => frequencies.GetWordFrequency("z"));
            // Values in rank order: a 5, b 3, c 1, d 1.
            Assert.Equal(new[] { 5, 3, 1, 1 }, frequencies.ToDictionary().Values.ToArray());

            var table = frequencies.ToTable(ref text);
            Assert.Equal(4, table.Rows.Count);
            // Cells are rank, word, frequency and its percentage of the 10 tokens; padding is
            // trimmed before comparing.
            Assert.Equal(new object[] { "1", "a", "5", "50" }, table.Rows[0].ItemArray.Select(cell => cell.ToString().Trim()).ToArray());

            var chartable = frequencies.ToChartableData();
            Assert.Equal(4, chartable.Count());
            Assert.Equal("Frequency", chartable.GetYAxisTitle());
            // X values are the ranks as doubles.
            Assert.Equal(new object[] { 1d, 2d, 3d, 4d }, Enumerable.Range(0, 4).Select(chartable.GetX).ToArray());
            Assert.Equal(new object[] { 5d, 3d, 1d, 1d }, Enumerable.Range(0, 4).Select(chartable.GetY).ToArray());
            // Rows not set stay out of the sort; numbers come before text.
            var mixed = new QITAChartableDataArray(3, "Index", "Frequency", "Word");
            mixed.SetNextXYD("b", 1, "b");
            mixed.SetNextXYD(2, 1, "2");
            Assert.True(mixed.Done());
            // The third row was never set, so it stays null after the two set rows; the number 2
            // sorts ahead of the text b.
            Assert.Equal(new object[] { 2d, "b", null }, Enumerable.Range(0, 3).Select(mixed.GetX).ToArray());

            var textTable = text.GetTextTable();
            // A text table's cell string is the text's name.
            Assert.Equal("between", textTable.ToCellString());
            Assert.Equal(4, textTable.Rows.Count);
            Assert.Equal("b", textTable.GetWord(2));
            Assert.Equal(2, textTable.GetRank(2));
            Assert.Equal(3, textTable.GetFrequency(2));
            // c and d share frequency 1 at ranks 3 and 4, so both get (3 + 4) / 2 = 3.5.
            Assert.Equal("3.5", textTable.GetAveragedRank(3));
            Assert.Equal("3.5", textTable.GetAveragedRank(4));
            // No POS tagger is assigned, so the type is UNKNOWN.
            Assert.Equal("UNKNOWN", textTable.Rows[0]["WordType"]);
        }
    }
}
