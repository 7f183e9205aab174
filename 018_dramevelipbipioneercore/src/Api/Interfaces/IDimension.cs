namespace dramevel.ip.bi.analysis.api.document
{
    /// <summary>
    /// A dimension of a data source or planning object, as scripts see it.
    /// </summary>
    public interface IDimension
    {
    }
}
