using DRABEVIK.QITAInterfaces;

namespace DRABEVIK.QITADataTypes {
	/// <summary>
	/// A data source object links a given project with any of its data containers.
	/// This may be an item class data array, and many other shaped data containers.
	/// Used primarily for charting, but not the only place it's useful.
	/// </summary>
	public class QITAProjectDataSource {
        IQITAProject _project;
		public IQITAProject Project {
			get {
				return _project;
			}
		}

		object _dataSource;
        public object DataContainer {
            get { return _dataSource; } 
        }


        public QITAProjectDataSource(ref IQITAProject project, ref object dataSource) {
			_project = project;
			_dataSource = dataSource;
		}
	}
}
