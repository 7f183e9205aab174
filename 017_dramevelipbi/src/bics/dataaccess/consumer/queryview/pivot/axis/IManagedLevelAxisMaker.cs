namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis
{
    /// <summary>
    /// Makes managed level axes.
    /// </summary>
    public interface IManagedLevelAxisMaker
    {
    }
}
