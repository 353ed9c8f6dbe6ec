/*
 * Declares a named project that groups texts, a selected subset, computed indexes and a data
 * source, and offers Calculate and result lookup by index name.
 */
using System.Collections.Generic;
using DRABEVIK.QITADataTypes;

namespace DRABEVIK.QITAInterfaces
{
    public interface IQITAProject
    {
        string ProjectName { get; set; }
        /// <summary>
        /// An instance method that returns a new project, so creating one needs an existing
        /// instance.
        /// </summary>
        IQITAProject NewProject(string sProjectName);
        
        
        List<IQITAResult> GetResultsOfIndex(string sIndexName);
        
        bool Calculate();
        
       
        List<IQITAText> Texts { get; }
        
        List<IQITAText> SelectedTexts { get; }
        
        List<QITAInterfaces.IQITAIndex> ComputedIndexes { get; }
        
        QITAProjectDataSource DataSource { get; }
        
    }
}
