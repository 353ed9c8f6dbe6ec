using System;
using System.Windows.Forms;
using DataTypes;
using System.Windows.Forms.DataVisualization.Charting;
using HelperClasses;
using System.Collections.Generic;
using System.Linq;
using DRABEVIK.QITAInterfaces;

namespace DRABEVIK.QITADataTypes {
	public class QITAChartableDataArray {
		/// <summary>
		/// Stores the first dimensions of a 2D chartable array
		/// </summary>
		object[] _xValues;

		/// <summary>
		/// Stores the second dimensions of a 2D chartable array
		/// </summary>
		object[] _yValues;

        /// <summary>
        /// Stores the data set description
        /// </summary>
        object[] _Description;

		/// <summary>
		/// Keeps track of what was the last assigned index
		/// </summary>
		int _currentIndex;

		/// <summary>
		/// A checksum of sorts, to allow assignment if and only if the first dimension length is known and assigned
		/// </summary>
		bool _isDimensed;

		/// <summary>
		/// Keeps track of the current rows count of the 2D array.
		/// </summary>
		int _RowsCount;

        string _DataName;           // A unique name for the data name.
        public string DataName {
			get {
                return _DataName;
			}
			set {
				_DataName = value;
			}
		}

		/// <summary>
		/// A title given to the data.
		/// </summary>
        string _DataTitle;  //  A title for the data.
        public string DataTitle {
			get {
                return _DataTitle;
			}
			set {
				_DataTitle = value;
			}
		}
		

		string _DataXTitle, _DataYTitle, _DataDTitle;

		//
		// This constructor leaves the X and Y Values as nulls,
		// these values need to be set in order to use this class.
		//
		public QITAChartableDataArray(string xTitle, string yTitle, string dTitle) {
			_currentIndex = 0;
			_isDimensed = false;
			_RowsCount = -1;
			_DataName = null;
			_DataTitle = null;
			_DataXTitle = null;
			_DataYTitle = null;
			_DataDTitle = null;

			SetDataTitles(xTitle, yTitle, dTitle);
		}
		public QITAChartableDataArray(int iRowsCount, string xTitle, string yTitle, string dTitle) {
			_currentIndex = 0;
			_isDimensed = false;
			_RowsCount = -1;
			_DataName = null;
			_DataTitle = null;
			_DataXTitle = null;
			_DataYTitle = null;
			_DataDTitle = null;

			SetRowsCount(iRowsCount);
			SetDataTitles(xTitle, yTitle, dTitle);
		}

		public void SetRowsCount(int iRowsCount) {
			if (iRowsCount > 0) {
				_xValues = new object[iRowsCount];
				_yValues = new object[iRowsCount];
                _Description = new object[iRowsCount];
				_RowsCount = iRowsCount;
				_isDimensed = true;
			}
		}

		public void SetNextXYD(object x, object y, string description) {
			if (!_isDimensed) {
				throw new Exception("ChartableDataArray must have known row count before setting data. Use SetRowCount first.");
			}

			if (_currentIndex > _xValues.GetUpperBound(0)) {
				throw new Exception("Accessing unexisting row.");
			}

			_xValues[_currentIndex] = SharedHelpFunctions.IsNumber(x.ToString()) ? SharedHelpFunctions.ToNumber(x) : x;
			_yValues[_currentIndex] = SharedHelpFunctions.ToNumber(y);
			_Description[_currentIndex] = description;
			_currentIndex++;
			
		}

		public enum Coordinate {
			X,
			Y,
		}

		public void SortBy(Coordinate column, SortOrder order) {
			List<TripletContainer> pairsOfCoordinates = new List<TripletContainer>(_xValues.Count()); // a container for <x,y,desc> pairs.

			for (int i = 0; i < _currentIndex; i++) {	//transfer the rows set so far to lists
				pairsOfCoordinates.Add(new TripletContainer(ref _xValues[i], ref _yValues[i], ref _Description[i]));
			}

			switch (column) {
				case Coordinate.X:
					if (order == SortOrder.Ascending)
						pairsOfCoordinates.Sort(delegate (TripletContainer t1, TripletContainer t2) { return CompareX(t1.A, t2.A); });
					else
						pairsOfCoordinates.Sort(delegate (TripletContainer t1, TripletContainer t2) { return CompareX(t2.A, t1.A); });
					break;
				case Coordinate.Y:
					if (order == SortOrder.Ascending)
						pairsOfCoordinates.Sort(delegate (TripletContainer t1, TripletContainer t2) { return ((IComparable)t1.B).CompareTo(t2.B); });
					else
						pairsOfCoordinates.Sort(delegate (TripletContainer t1, TripletContainer t2) { return ((IComparable)t2.B).CompareTo(t1.B); });
					break;
				default:
                    break;
			}

			for (int i = 0; i < _currentIndex; i++) {	//copy back
				_xValues[i] = pairsOfCoordinates[i].A;
				_yValues[i] = pairsOfCoordinates[i].B;
				_Description[i] = pairsOfCoordinates[i].C;
			}
			Application.DoEvents();
		}

		//X values of one type compare with each other; numbers come before text.
		static int CompareX(object x1, object x2) {
			if (x1.GetType() == x2.GetType())
				return ((IComparable)x1).CompareTo(x2);
			return (x2 is double).CompareTo(x1 is double);
		}

		//supposed to be called when done with setting up the data in the container
		public bool Done() {
			if (_isDimensed) {
				SortBy(Coordinate.X, SortOrder.Ascending);
				return true;
			} else {
				return false;
			}
		}

		public object GetX(int index) {
			return _xValues[index];
		}

		public object GetY(int index) {
			return _yValues[index];
		}

        //  Get the data set description.
        public object GetDescription(int index)
        {
            if (_Description != null) return _Description[index];
            else return null;
        }

		public void SetDataTitles(string xTitle, string yTitle, string dTitle) {
			_DataXTitle = xTitle;
			_DataYTitle = yTitle;
			_DataDTitle = dTitle;
		}

		public string GetXAxisTitle() {
			return _DataXTitle;
		}

		public string GetYAxisTitle() {
			return _DataYTitle;
		}

		public string GetDAxisTitle() {
			return _DataDTitle;
		}

        //  Return the size of data set.
        public long Count()
        {
            return _RowsCount;

        }



    }

}
