/*
 * Abstract base for text post-processors that keeps a name, a description and a group for display.
 * Subclasses set these through SetInfo and supply the PostProcess step themselves.
 */
using DRABEVIK.QITAInterfaces;

namespace DRABEVIK
{
	namespace QITAInterfaceImplementations
	{
		public abstract class QITAPostProcessorBase : IQITATextPostProcessors
		{
			private string _Name;
			private string _Description;
			private string _Group;

            /// <summary>
            /// All three fields stay null until a subclass calls SetInfo.
            /// </summary>
            public QITAPostProcessorBase()
			{
				_Name = null;
				_Description = null;
				_Group = null;

			}

			public string Name
			{
				get
				{
					return _Name;
				}
			}

			public string Description
			{
				get
				{
					return _Description;
				}
			}

			public string Group
			{
				get
				{
					return _Group;
				}
			}

			protected void SetInfo(string sName, string sDescription, string sGroup)
			{
				_Name = sName;
				_Description = sDescription;
				_Group = sGroup;
			}


			/// <summary>
			/// With no info set, the nulls concatenate as empty strings, so this yields " -- ".
			/// </summary>
			public override string ToString()
			{
				return _Name + " -- " + _Description;
			}

			public abstract bool PostProcess(ref IQITAText text);
			/// <summary>
			/// By default initialization does nothing and reports success; overrides may return
			/// false.
			/// </summary>
			public virtual bool InitializePostProcessor()
			{
				return true;
			}
		}
	}
}
