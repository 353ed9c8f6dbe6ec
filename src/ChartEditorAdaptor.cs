/*
 * Exposes a few appearance settings of a chart as flat properties that read and write straight
 * through to the wrapped chart, so no values are cached here. Apart from the palette, every
 * property works on the first chart area. Setters for grid and axis settings write both the X and
 * Y axes, while getters read only the X axis.
 */
using System.ComponentModel; //for expandable object type
using System.Drawing; //has type RectangleConverter

//See http://www.codeproject.com/Articles/21861/System-ComponentModel-PropertyDescriptor-Made-Easy
//See http://www.codeproject.com/KB/miscctrl/MySetttingDemo.aspx
//See http://www.codeproject.com/Articles/22046/A-Public-Properties-Property-Grid

namespace DRABEVIK
{
    /// <summary>
    /// Maps a chart onto public properties of this class.
    /// </summary>
    public class ChartEditorAdaptor : ExpandableObjectConverter
    {

        //Storage for the elements in the chart
        private System.Windows.Forms.DataVisualization.Charting.Chart _Chart;
        //Constructor.
        public ChartEditorAdaptor(ref System.Windows.Forms.DataVisualization.Charting.Chart editableChart)
        {
            // Only the reference is stored, so if the caller later reassigns its variable, this
            // adaptor keeps editing the old chart.
            _Chart = editableChart;
        }

        public System.Windows.Forms.DataVisualization.Charting.ChartColorPalette Palette
        {
            get { return _Chart.Palette; }
            set { _Chart.Palette = value; }
        }
        public Color BackgroundColor
        {
            // Needs at least one chart area, or the index throws.
            get { return (_Chart.ChartAreas[0].BackColor); }
            set { _Chart.ChartAreas[0].BackColor = value; }
        }
        public Color MajorGridColor
        {
            get { return _Chart.ChartAreas[0].Axes[0].MajorGrid.LineColor; }
            // Index 0 is the X axis and 1 is the Y axis, so both stay in step.
            set { _Chart.ChartAreas[0].Axes[0].MajorGrid.LineColor = value; _Chart.ChartAreas[0].Axes[1].MajorGrid.LineColor = value; }
        }
        public Color MinorGridColor
        {
            get { return _Chart.ChartAreas[0].Axes[0].MinorGrid.LineColor; }
            set { _Chart.ChartAreas[0].Axes[0].MinorGrid.LineColor = value; _Chart.ChartAreas[0].Axes[1].MinorGrid.LineColor = value; }
        }
        public Color AxesColor
        {
            get { return _Chart.ChartAreas[0].Axes[0].LineColor; }
            set { _Chart.ChartAreas[0].Axes[0].LineColor = value; _Chart.ChartAreas[0].Axes[1].LineColor = value; }
        }
        public int AxesLineWidth
        {
            get { return _Chart.ChartAreas[0].Axes[0].LineWidth; }
            // For example, setting 3 gives both axes a width of 3.
            set { _Chart.ChartAreas[0].Axes[0].LineWidth = value; _Chart.ChartAreas[0].Axes[1].LineWidth = value; }
        }
    }








}
