namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis
{
    /// <summary>
    /// A pivot axis whose levels are managed.
    /// </summary>
    public interface IManagedLevelAxis
    {
    }
}
