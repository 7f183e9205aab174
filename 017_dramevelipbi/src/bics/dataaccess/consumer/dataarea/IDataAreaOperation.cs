namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea
{
    /// <summary>
    /// An operation that runs on a data area.
    /// </summary>
    public interface IDataAreaOperation
    {
    }
}
