namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    /// <summary>
    /// Header cell that shows the scaling factors and units of its axis tuple.
    /// </summary>
    public interface ICrScalingCell
        : ICrHeaderCell
    {
    }
}
