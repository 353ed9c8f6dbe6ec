/*
 * Holds a named set of texts, the texts picked for display and the list of indexes to compute, and
 * drives computation over them. Calculate prepares each text's frequencies and then asks each text
 * to compute each index in list order, and GetResultsOfIndex collects what the texts stored under
 * an index name.
 */
using System.Collections.Generic;
using System.Linq;
using DRABEVIK.QITADataTypes;
using DRABEVIK.QITAInterfaces;

namespace DRABEVIK
{
	namespace QITAInterfaceImplementations
	{
		public class QITAProject : IQITAProject
		{
			public QITAProject()
			{
				Texts = new List<IQITAText>();
				SelectedTexts = new List<IQITAText>();
				ComputedIndexes = new List<IQITAIndex>();
			}

			public string ProjectName { get; set; }
			public List<IQITAText> Texts { get; private set; }
			public List<IQITAText> SelectedTexts { get; private set; }
			public List<IQITAIndex> ComputedIndexes { get; private set; }

			/// <summary>
			/// Builds a separate empty project; this instance is left unchanged.
			/// </summary>
			public IQITAProject NewProject(string sProjectName)
			{
				QITAProject project = new QITAProject();
				project.ProjectName = sProjectName;
				return project;
			}

			/// <summary>
			/// Computes each of ComputedIndexes on each text.
			/// </summary>
			public bool Calculate()
			{
				foreach (IQITAText text in Texts)
				{
					text.InitializeBeforeComputing();
					for (int i = 0; i < ComputedIndexes.Count; i++)
					{
						// Copied to a local because a list element cannot be passed by ref.
						IQITAIndex index = ComputedIndexes[i];
						text.ComputeIndex(ref index);
					}
				}
				// Returns true in every case; results already present on a text are kept, because
				// ComputeIndex returns them instead of recomputing.
				return true;
			}

			public List<IQITAResult> GetResultsOfIndex(string sIndexName)
			{
				// Texts without a result of that name are dropped, so the list can be shorter than
				// Texts.
				return Texts.Select(text => text.GetResultByIndex(ref sIndexName)).Where(result => result != null).ToList();
			}

			/// <summary>
			/// Links the project to the rank-frequency data of its first selected text.
			/// </summary>
			public QITAProjectDataSource DataSource
			{
				get
				{
					if (SelectedTexts.Count == 0) return null;
					IQITAProject self = this;
					object data = SelectedTexts[0].GetWordFrequencyTable().ToChartableData();
					return new QITAProjectDataSource(ref self, ref data);
				}
			}
		}
	}
}
