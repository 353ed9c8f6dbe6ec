/*
 * Checks through xUnit that the main form offers a lower-casing post-processor, and that loading
 * two text files and calculating gives one grid row per file with its name and G value. Both tests
 * share the single form that MyProject.Forms.Form1 returns, so each sets the selection itself.
 */
using System.IO;
using DRABEVIK.My;
using DRABEVIK.QITAInterfaceImplementations;
using Xunit;

namespace DRABEVIK.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainWindowOffersThePostProcessor()
        {
            Form1 form = MyProject.Forms.Form1;
            // Two reads give the same object, so state carries between tests.
            Assert.Same(form, MyProject.Forms.Form1);
            form.Show();
            Assert.Equal(2, form.PostProcessorBrowser.Items.Count);
            form.PostProcessorBrowser.SelectedIndex = 1;
            Assert.IsType<PostProcessorLowerCase>(form.PostProcessorBrowser.SelectedPostProcessor);
        }

        [Fact]
        public void CalculateOnLoadedTextsFillsTheGrid()
        {
            Form1 form = MyProject.Forms.Form1;
            form.Show();
            form.PostProcessorBrowser.SelectedIndex = 1;
            // AddTexts takes file paths, so each text is written to a temporary file.
            string first = Path.GetTempFileName(), second = Path.GetTempFileName();
            File.WriteAllText(first, "A B A C B a");
            File.WriteAllText(second, ComputingTests.BetweenRanksText);
            form.AddTexts(new[] { first, second });
            form.CalculateAll();

            // Rows follow the order in which the paths were added.
            Assert.Equal(2, form.ResultsGrid.Rows.Count);
            Assert.Equal(Path.GetFileName(first), form.ResultsGrid.Rows[0].Cells["Text"].Value);
            // Lower-cased before computing, the first text is the exact h-point text, G = 2/9.
            Assert.Equal((2d / 9).ToString(), form.ResultsGrid.Rows[0].Cells["G"].Value);
            // The second text's G is compared as the literal string "0.35".
            Assert.Equal("0.35", form.ResultsGrid.Rows[1].Cells["G"].Value);
        }
    }
}
