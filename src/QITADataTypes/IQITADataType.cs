namespace DRABEVIK.QITADataTypes
{
    /// <summary>
    /// Marks the data containers of QITA.
    /// </summary>
    public interface IQITADataType
    {
    }
}
