/*
 * Declares one index's result for one text: a plain value and a complex value, secondary and
 * complex flags, a table-cell string and comparison with another result.
 */
namespace DRABEVIK.QITAInterfaces
{
    public interface IQITAResult
    {
        object Value { get; set; }
        
        object ComplexValue { get; set; }
        
        IQITAIndex IndexReference { get; }
        
        IQITAText TextReference { get; }
        
        string ResultName { get; }
        
        bool IsSecondary { get; }
        
        bool IsComplex { get; }
        
        string ToCellString();
        
        IQITAResult CompareWith(ref IQITAResult anotherResult);
        
    }
}
