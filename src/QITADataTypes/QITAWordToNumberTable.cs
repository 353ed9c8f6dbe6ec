using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DRABEVIK.QITAInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DRABEVIK.QITADataTypes
{
    /// <summary>
    /// Represents a table pairing words with integer values.
    /// </summary>
    public class QITAWordToNumberTable 
        : IQITADataType
    {

        //-----------------------------------------------------------------------
        //=======================================================================
        //
        //  Member Variables
        //
        //=======================================================================
        //-----------------------------------------------------------------------
        #region Member_Variables
        /// <summary>
        /// Determines whether this QITAWordToNumberTable has been sorted by decreasing value.
        /// </summary>
        Boolean p_IsSorted;

        /// <summary>
        /// This data structure functions as a multi-set.  The dictionary pairs with an ordinary element with the number of times that order element appears in this set.
        /// </summary>
        private Dictionary<string, int> p_Dictionary;

        private QITAPositiveArray p_WordsCache;

        private QITAPositiveArray p_ValuesCache;
        #endregion

        //-----------------------------------------------------------------------
        //=======================================================================
        //
        //  Constructors
        //
        //=======================================================================
        //-----------------------------------------------------------------------
        #region Constructors
        /// <summary>
        /// Instantiates a new instance of FrequencyTable
        /// </summary>
        public QITAWordToNumberTable()
        {
            p_Dictionary = new Dictionary<string, int>();
            p_IsSorted = false;
            p_Column1Name = null;
            p_Column2Name = null;
            this.p_WordsCache = null;
            this.p_ValuesCache = null;
        }
        #endregion

        private void Invalidate()
        {

            this.p_WordsCache = null;
            this.p_ValuesCache = null;

            this.p_IsSorted = false;
        }

        private string p_Column1Name;
        public string Column1Name
        {
            get
            {
                return p_Column1Name;
            }
            set
            {
                p_Column1Name = value;
            }
        }


        private string p_Column2Name;
        public string Column2Name
        {
            get
            {
                return p_Column2Name;
            }
            set
            {
                p_Column2Name = value;
            }
        }

        /// <summary>
        /// Gets the value attached to the word.
        /// </summary>
        /// <param name="sWord"></param>
        /// <returns></returns>
        [IndexerName("Value")]
        public int this[string sWord]
        {
            get
            {
                return GetWordValue(sWord);
            }
            set
            {
                Add(sWord, value);

                Invalidate();
            }
        }

        public string Word(int index)
        {
            return this.GetWordOnIndex(index);
        }

        /// <summary>
        /// Determines whether the table contains that word.
        /// </summary>
        /// <param name="sWord"></param>
        /// <returns></returns>
        public Boolean ContainsWord(string sWord)
        {
            return p_Dictionary.ContainsKey(sWord);
        }

        public int Count
        {
            get
            {
                return p_Dictionary.Count;
            }
        }

        public void Add(string sWord, int nValue)
        {// This function exists to maintain parity with some built-in .NET types

            if (!p_Dictionary.ContainsKey(sWord))
            {
                p_Dictionary.Add(sWord, nValue);
            } else
            {
                p_Dictionary[sWord] = nValue;
            }

            Invalidate();
        }

        /// <summary>
        /// Gets the value paired to the given key.
        /// </summary>
        /// <param name="sWord"></param>
        /// <returns>The value associated with the key.</returns>
        public int GetWordValue(string sWord)
        {
            return p_Dictionary[sWord];
        }

        /// <summary>
        /// Increments the value play with the given key by one.
        /// </summary>
        /// <param name="sWord"></param>
        public void CountWord(string sWord)
        {
            if (SharedHelpFunctions.StrIsAny(sWord))
            {
                if (ContainsWord(sWord))
                {
                    p_Dictionary[sWord]++;
                }
                else
                {
                    Add(sWord, 1);
                }

                Invalidate();
            }
        }

        /// <summary>
        /// Sorts the table by the value, from the greatest value (index 0) to the least value (index n).
        /// </summary>
        private void SortByValue()
        {
            if (!p_IsSorted)
            {
                List<KeyValuePair<string, int>> list = p_Dictionary.ToList();

                list.Sort((a, b) => b.Value.CompareTo(a.Value));

                p_Dictionary = list.ToDictionary(keyPair => keyPair.Key, valuePair => valuePair.Value);

                Invalidate();

                p_IsSorted = true;
            }
        }

        //-----------------------------------------------------------------------
        //=======================================================================
        //
        //  Membership Function
        //
        //=======================================================================
        //-----------------------------------------------------------------------
        #region Membership_Functions
        /// <summary>
        /// Clears the table of all contents.
        /// </summary>
        public void Clear()
        {
            if (this.p_ValuesCache != null)
            {
                this.p_WordsCache.Clear();
            }

            if (this.p_ValuesCache != null)
            {
                this.p_ValuesCache.Clear();
            }

            p_Dictionary.Clear();
        }
        #endregion





        /// <summary>
        /// Gets the table represented as an array of arrays (of length 2).
        /// </summary>
        public Array Rows
        {
            get
            {
                // Ensure a sorted table
                SortByValue();

                return p_Dictionary.ToArray();
            }
        }

        /// <summary>
        /// Gets the values as an 'array' in action.
        /// </summary>
        public int[] Values
        {
            get
            {
                // Ensure a sorted table
                SortByValue();

                return p_Dictionary.Values.ToArray();
            }
        }



        /// <summary>
        /// Gets the values or the last column in the table as a QITAPositiveArray for speed.
        /// </summary>
        public QITAPositiveArray ValuesQITAPositiveArray
        {
            get
            {
                int[] values = Values;
                return new QITAPositiveArray(ref values);
            }
        }

        /// <summary>
        /// Gets the values as an array with the first index [0] being empty.
        /// </summary>
        public int[] ValuesPositiveArray
        {
            get
            {
                return ValuesQITAPositiveArray.ToPositiveIntegerArray();
            }
        }



        /// <summary>
        /// Gets the keys as an 'array' in action.
        /// </summary>
        public string[] Words
        {
            get
            {
                // Ensure a sorted table
                SortByValue();

                return p_Dictionary.Keys.ToArray();
            }
        }

        /// <summary>
        /// Gets the keys (words) or the first column in the table as a QITAPositiveArray for speed.
        /// </summary>
        public QITAPositiveArray WordsQITAPositiveArray
        {
            get
            {
                object[] words = Words;
                return new QITAPositiveArray(ref words);
            }
        }

        /// <summary>
        /// Gets the word at the given index (starting at 1), or null if the index is beyond the end.
        /// </summary>
        public string GetWordOnIndex(int n)
        {
            if (n <= this.WordsQITAPositiveArray.Count())
            {
                return Conversions.ToString(this.WordsQITAPositiveArray.At(n));
            } else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the words as an array with the first index [0] being empty.
        /// </summary>
        public string[] WordsPositiveArray
        {
            get
            {
                return WordsQITAPositiveArray.ToPositiveArray<string>();
            }
        }

        /// <summary>
        /// Exports this QITAWordToNumberTable into a QITAChartableData object for easy plotting.
        /// </summary>
        /// <returns></returns>
        public QITAChartableDataArray ToChartableData()
        {
            //Create an array of sufficient size (only x,y and z array).
            QITAChartableDataArray dataPoints = new QITAChartableDataArray(this.Count, "Index", p_Column2Name, p_Column1Name);

            // Put the ValuesArray into a new QITAPositiveArray.
            int[] nArrPositiveValues = this.ValuesPositiveArray;

            


            for (int n = 1; n <= this.Count; n++)
            {
                // Set x = n
                // Set y = dValuesPositiveArray[n]
                // Set z = int_Words[n]
                dataPoints.SetNextXYD(n, nArrPositiveValues[n], this.Word(n));
            }

            dataPoints.Done();

            return dataPoints;
        }
    }
}
