using System.Data;
using DRABEVIK.QITAInterfaces;

namespace DRABEVIK.QITADataTypes
{
    /// <summary>
    /// A table of results, its rows counted from 1.
    /// </summary>
    public class QITATable : DataTable, IQITADataType
    {
        private string p_ChartableXColumn;
        private string p_ChartableYColumn;
        private string p_ChartableDescriptionColumn;

        public QITATable(ref IQITAText text)
            : base(text.TextName)
        {
        }

        public QITATable(string tableName, params string[] columnNames)
            : base(tableName)
        {
            foreach (string columnName in columnNames)
                AddColumn(columnName);
        }

        public void AddColumn(string columnName)
        {
            Columns.Add(columnName);
        }

        public void SetChartableColumns(string xColumn, string yColumn, string descriptionColumn)
        {
            p_ChartableXColumn = xColumn;
            p_ChartableYColumn = yColumn;
            p_ChartableDescriptionColumn = descriptionColumn;
        }

        /// <summary>
        /// Adds the given number of empty rows.
        /// </summary>
        public void PopulateAllColumnsRows(int rowCount)
        {
            for (int n = 1; n <= rowCount; n++)
                Rows.Add(NewRow());
        }

        public void EditRow(int row, params object[] values)
        {
            Rows[row - 1].ItemArray = values;
        }

        public object GetCellValue(int row, int column)
        {
            return Rows[row - 1][column];
        }

        public virtual string ToCellString()
        {
            return TableName;
        }
    }
}
