using DRABEVIK.QITAInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;

namespace DRABEVIK.QITADataTypes
{
    /// <summary>
    /// Represents a QITAWordToNumberTable whose values represent the frequency of each word.
    /// </summary>
    public class QITAWordFrequencyTable : QITAWordToNumberTable
    {
        public QITAWordFrequencyTable(String sWordColumnName, String sFrequencyColumnName)
        {
            Column1Name = sWordColumnName;
            Column2Name = sFrequencyColumnName;
            
            
        }

        /// <summary>
        /// Gets the word at the given index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetWordAtIndex(int index)
        {
            return this.Word(index);
        }

        /// <summary>
        /// Gets the frequency of the word.
        /// </summary>
        /// <param name="sWord"></param>
        /// <returns></returns>
        public int GetWordFrequency(String sWord)
        {
            if (ContainsWord(sWord))
            {
                return this[sWord];
            } else
            {
                throw new Exception("Word is not contained in table!");
            }
        }

        /// <summary>
        /// Gets this (WordFrequencyTable) as a table type.
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public QITATable ToTable(ref IQITAText Text)
        {
            int[] frequencies = GetFrequenciesInPositiveArray();

            QITATable table = new QITATable("Frequency table", "#", this.Column1Name, this.Column2Name, "%");
            table.SetChartableColumns("#", this.Column2Name, null);

            int n = 0;

            int intTokenCount = Text.TokenCount();

            string[] words = GetWordsPositiveArray();
            
            int rowCount = (words.Count() - 1);

            table.PopulateAllColumnsRows(frequencies.Count() - 1);

            // Note that array's index starts at 1.
            for (n = 1; n <= rowCount; n++)
            {
                table.EditRow(n, n.ToString(), words[n], Strings.Format(frequencies[n], "### ### ###"), Math.Round((double)(frequencies[n]) / (double)intTokenCount * 100, 3).ToString());
            }

            return table;
        }

        /// <summary>
        /// Converts this (WordFrequencyTable) to a Dictionary.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, int> ToDictionary()
        {
            int n = 0;

            Dictionary<string, int> dictionary = new Dictionary<string, int>(this.Rows.Length);

            int[] frequencies = GetFrequenciesInPositiveArray();
            string[] words = GetWordsPositiveArray();

            // Array index starts at 1.
            for (n = 1; n <= words.Count() - 1; n++)
            {
                dictionary.Add(words[n], frequencies[n]);
            }

            return dictionary;
        }

        public int[] GetFrequenciesInPositiveArray()
        {
            return this.ValuesPositiveArray;
        }

        public String[] GetWordsPositiveArray()
        {
            return this.WordsPositiveArray;
        }
    }
}
