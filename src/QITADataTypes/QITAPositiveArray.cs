using System;

namespace DRABEVIK.QITADataTypes
{
    /// <summary>
    /// An array read from index 1 ("positive").
    /// </summary>
    public class QITAPositiveArray
    {
        private object[] p_Values;

        public QITAPositiveArray(ref int[] values)
        {
            p_Values = new object[values.Length];
            Array.Copy(values, p_Values, values.Length);
        }

        public QITAPositiveArray(ref object[] values)
        {
            p_Values = values;
        }

        public int Count()
        {
            return p_Values.Length;
        }

        /// <summary>
        /// Gets the element at the given index (starting at 1).
        /// </summary>
        public object At(int n)
        {
            return p_Values[n - 1];
        }

        /// <summary>
        /// Gets the values as an array with the first index [0] being empty.
        /// </summary>
        public int[] ToPositiveIntegerArray()
        {
            return ToPositiveArray<int>();
        }

        public T[] ToPositiveArray<T>()
        {
            T[] outArray = new T[p_Values.Length + 1];
            for (int n = 1; n <= p_Values.Length; n++)
                outArray[n] = (T)At(n);
            return outArray;
        }

        public void Clear()
        {
            p_Values = new object[0];
        }
    }
}
