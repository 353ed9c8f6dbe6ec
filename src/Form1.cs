using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DRABEVIK.QITADataTypes;
using DRABEVIK.QITAIndexes;
using DRABEVIK.QITAInterfaceImplementations;
using DRABEVIK.QITAInterfaces;
using DRABEVIK.QITAMorphoAnalyzers;

namespace DRABEVIK
{
    /// <summary>
    /// The main window: texts, analyzers, post-processor, indexes, comparison, tables and chart.
    /// </summary>
    public class Form1 : Form
    {
        public List<IQITATextPostProcessors> AvailablePostProcessors = new List<IQITATextPostProcessors> { new PostProcessorLowerCase() };

        internal QITAProject Project = new QITAProject();
        internal ComboBoxEx TokenizerBox = new ComboBoxEx();
        internal ComboBoxEx LemmatizerBox = new ComboBoxEx();
        internal ComboBoxEx POSTaggerBox = new ComboBoxEx();
        internal UCPostProcessorBrowser PostProcessorBrowser = new UCPostProcessorBrowser();
        internal DataGridView ResultsGrid = NewGrid();
        internal DataGridView FrequencyGrid = NewGrid();
        internal DataGridView TextTableGrid = NewGrid();
        internal TextBox ComparisonBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        internal TabControl Tabs = new TabControl { Dock = DockStyle.Fill };

        public Form1()
        {
            Text = "Quantitative text analysis";
            Width = 1200;
            Height = 700;

            Project.ComputedIndexes.AddRange(new IQITAIndex[] { new IndexCurveLengthL(), new IndexCurveLengthAboveHPoint(), new IndexCurveLengthBelowHPoint(), new IndexCurveLengthProportion(), new IndexGiniCoeficient(), new IndexGiniCoeficientR4(), new IndexHapaxPercentage(), new IndexVerbCountInBlock(), new IndexWritersView() });

            AddAnalyzers(TokenizerBox, new GenericTokenizer(), new GenericCharTokenizer(), new GenericLineTokenizer(), new DNATripletTokenizer(), new DNANucleotideTokenizer(), new MorphoAnalyzerTextProcessingComEnglish());
            LemmatizerBox.AddItem("[Nothing]");
            AddAnalyzers(LemmatizerBox, new LemmatizerCzechCorpusAndMajka(), new LemmatizerEnglishAlexanderPakMorphology());
            POSTaggerBox.AddItem("[Nothing]");
            AddAnalyzers(POSTaggerBox, new LemmatizerCzechCorpusAndMajka());

            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            AddButton(bar, "Add texts...", (s, e) => ChooseTexts());
            AddLabeled(bar, "Tokenizer:", TokenizerBox);
            AddLabeled(bar, "Lemmatizer:", LemmatizerBox);
            AddLabeled(bar, "POS tagger:", POSTaggerBox);
            AddLabeled(bar, "Post-processor:", PostProcessorBrowser);
            AddButton(bar, "Calculate", (s, e) => CalculateAll());
            AddButton(bar, "Compare", (s, e) => CompareSelected());
            AddButton(bar, "Tables", (s, e) => ShowTables());
            AddButton(bar, "Chart", (s, e) => ShowChart());

            AddTab("Results", ResultsGrid);
            AddTab("Comparison", ComparisonBox);
            AddTab("Frequency table", FrequencyGrid);
            AddTab("Text table", TextTableGrid);

            Controls.Add(Tabs);
            Controls.Add(bar);
            Load += (s, e) => PostProcessorBrowser.Fill();
        }

        #region Layout

        private static DataGridView NewGrid()
        {
            return new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        }

        private void AddButton(Control bar, string sText, EventHandler click)
        {
            Button button = new Button { Text = sText, AutoSize = true };
            button.Click += click;
            bar.Controls.Add(button);
        }

        private void AddLabeled(Control bar, string sLabel, ComboBox box)
        {
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Width = 170;
            bar.Controls.Add(new Label { Text = sLabel, AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            bar.Controls.Add(box);
        }

        private void AddTab(string sTitle, Control content)
        {
            TabPage page = new TabPage(sTitle);
            page.Controls.Add(content);
            Tabs.TabPages.Add(page);
        }

        private void AddAnalyzers(ComboBoxEx box, params IQITAMorphologyAnalyzer[] analyzers)
        {
            foreach (IQITAMorphologyAnalyzer analyzer in analyzers)
            {
                box.AddItem(analyzer.AnalyzerName, analyzer.AnalyzerDescription, analyzer.AnalyzerTargetLanguage, null, analyzer);
            }
            box.SelectedIndexChanged += (s, e) => CheckAnalyzer(box);
        }

        #endregion

        /// <summary>
        /// Checks and initializes the chosen analyzer; one that can't be used is not kept.
        /// </summary>
        private void CheckAnalyzer(ComboBoxEx box)
        {
            IQITAMorphologyAnalyzer analyzer = box.SelectedStoredObject as IQITAMorphologyAnalyzer;
            if (analyzer == null) return;
            string status = null;
            try
            {
                if (analyzer.CheckDependencies(ref status) && analyzer.Initialize()) return;
            }
            catch (Exception e)
            {
                status = e.Message;
            }
            MessageBox.Show(this, analyzer.AnalyzerName + ": " + status, "Analyzer can't be used");
            box.SelectedIndex = 0;
        }

        private void ChooseTexts()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true, Title = "Add texts" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) AddTexts(dialog.FileNames);
            }
        }

        internal void AddTexts(string[] files)
        {
            foreach (string file in files)
            {
                QITAText text = new QITAText();
                string error = null;
                if (text.LoadFromFile(file, ref error))
                    Project.Texts.Add(text);
                else
                    MessageBox.Show(this, file + Environment.NewLine + error, "Text can't be loaded");
            }
            ShowResults();
        }

        /// <summary>
        /// Assigns the chosen analyzers, runs the chosen post-processor and computes the indexes on every text.
        /// </summary>
        internal void CalculateAll()
        {
            IQITATextPostProcessors postProcessor = PostProcessorBrowser.SelectedPostProcessor;
            if (postProcessor != null) postProcessor.InitializePostProcessor();
            foreach (IQITAText projectText in Project.Texts)
            {
                IQITAText text = projectText;
                text.ReLoadFile();
                text.Invalidate();
                text.AssignedTokenizer = TokenizerBox.SelectedStoredObject as IQITAMorphologyAnalyzer;
                text.AssignedLemmatizer = LemmatizerBox.SelectedStoredObject as IQITAMorphologyAnalyzer;
                text.AssignedPOSTagger = POSTaggerBox.SelectedStoredObject as IQITAMorphologyAnalyzer;
                if (postProcessor != null)
                {
                    postProcessor.PostProcess(ref text);
                    text.InitializeAfterPostProcessing();
                }
            }
            Project.Calculate();
            ShowResults();
        }

        private void ShowResults()
        {
            ResultsGrid.Rows.Clear();
            ResultsGrid.Columns.Clear();
            ResultsGrid.Columns.Add("Text", "Text");
            foreach (IQITAIndex index in Project.ComputedIndexes)
                ResultsGrid.Columns.Add(index.IndexName, index.IndexName);
            foreach (IQITAText text in Project.Texts)
            {
                List<object> cells = new List<object> { text.TextName };
                foreach (IQITAIndex index in Project.ComputedIndexes)
                {
                    string name = index.IndexName;
                    IQITAResult result = text.GetResultByIndex(ref name);
                    cells.Add(result != null ? result.ToCellString() : null);
                }
                ResultsGrid.Rows[ResultsGrid.Rows.Add(cells.ToArray())].Tag = text;
            }
        }

        /// <summary>
        /// Takes the texts selected in the results grid as the project's selected texts; tells when fewer than count are.
        /// </summary>
        private bool HasSelection(int count)
        {
            Project.SelectedTexts.Clear();
            Project.SelectedTexts.AddRange(ResultsGrid.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index).Select(row => (IQITAText)row.Tag));
            if (Project.SelectedTexts.Count >= count) return true;
            MessageBox.Show(this, "Select " + count + " text(s) in the results first.", Text);
            return false;
        }

        internal void CompareSelected()
        {
            if (!HasSelection(2)) return;
            IQITAText text1 = Project.SelectedTexts[0];
            IQITAText text2 = Project.SelectedTexts[1];
            List<string> lines = new List<string> { text1.TextName + " vs. " + text2.TextName };
            foreach (IQITAIndex comparableIndex in Project.ComputedIndexes.Where(index => index.HasComparableResults))
            {
                IQITAIndex index = comparableIndex;
                IQITAResult result2 = text2.ComputeIndex(ref index);
                lines.Add(index.IndexName + ": u = " + text1.ComputeIndex(ref index).CompareWith(ref result2).ToCellString());
            }
            ComparisonBox.Lines = lines.ToArray();
            Tabs.SelectedIndex = 1;
        }

        internal void ShowTables()
        {
            if (!HasSelection(1)) return;
            IQITAText text = Project.SelectedTexts[0];
            FrequencyGrid.DataSource = text.GetWordFrequencyTable().ToTable(ref text);
            TextTableGrid.DataSource = text.GetTextTable();
            Tabs.SelectedIndex = 2;
        }

        /// <summary>
        /// Charts the rank-frequency data of the selected text, with its editor beside it.
        /// </summary>
        private void ShowChart()
        {
            if (!HasSelection(1)) return;
            QITAChartableDataArray data = (QITAChartableDataArray)Project.DataSource.DataContainer;
            Chart chart = new Chart { Dock = DockStyle.Fill };
            chart.ChartAreas.Add(new ChartArea());
            chart.ChartAreas[0].AxisX.Title = data.GetXAxisTitle();
            chart.ChartAreas[0].AxisY.Title = data.GetYAxisTitle();
            Series series = chart.Series.Add(data.GetYAxisTitle());
            series.ChartType = SeriesChartType.Line;
            for (int i = 0; i < data.Count(); i++)
                series.Points.AddXY(data.GetX(i), data.GetY(i));

            Form chartWindow = new Form { Text = "Rank-frequency: " + Project.SelectedTexts[0].TextName, Width = 900, Height = 550 };
            chartWindow.Controls.Add(chart);
            chartWindow.Controls.Add(new PropertyGrid { Dock = DockStyle.Right, Width = 260, SelectedObject = new ChartEditorAdaptor(ref chart) });
            chartWindow.Show(this);
        }
    }
}
