/*
 * Builds a word table whose columns are named after TextTableColumns and added in enum order. The
 * getters read a cell by casting an enum value to int, then return its text or parse it as a
 * number.
 */
using System;
using System.Linq;
using DRABEVIK.QITAInterfaces;


namespace DRABEVIK.QITADataTypes {
	public class QITATextTable : QITATable {
		public QITATextTable(ref IQITAText text)
            : base(ref text)
        {
            // The getters assume each column's index equals its enum value, so the enum order and
            // this loop must stay in step.
            foreach (string columnName in Enum.GetNames(typeof(TextTableColumns)).ToList())
            {
                AddColumn(columnName);
            }
        }

        public override string ToCellString()
        {
            return TableName;
        }

        public enum TextTableColumns
        {
            Rank,
            AveragedRank,
            WordFrequency,
            Word,
            WordType
        }

        public string GetWord(int row)
        {
            return (GetCellValue(row, (int)TextTableColumns.Word)).ToString();
        }

        public double GetRank(int row)
        {
            // double.Parse follows the current culture and throws FormatException on non-numeric
            // text.
            return double.Parse(GetCellValue(row, (int)TextTableColumns.Rank).ToString());
        }

        public string GetAveragedRank(int row)
        {
            return (GetCellValue(row, (int)TextTableColumns.AveragedRank).ToString());
        }

        public long GetFrequency(int row)
        {
            return long.Parse(GetCellValue(row, (int)TextTableColumns.WordFrequency).ToString());
        }

        
	}
}
