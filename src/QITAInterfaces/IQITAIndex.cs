namespace DRABEVIK.QITAInterfaces
{
    public interface IQITAIndex
    {
        string IndexName { get; }

        string IndexAuthor { get; }

        string IndexDescription { get; }

        string IndexGroup { get; }

        bool IsSecondary { get; }

        bool HasComparableResults { get; }

        IQITAResult Calculate(ref IQITAText TextData);

        IQITAResult CalculateDiffusion(ref IQITAResult result);

        IQITAResult CompareResults(ref IQITAResult result1, ref IQITAResult result2);
    }
}
