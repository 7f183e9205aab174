namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
    /// <summary>
    /// The design time information of a query view.
    /// </summary>
    public interface IQvDesignTimeInfo : dramevel.ip.bi.bics.dataaccess.consumer.selector.IDesignTimeInfo
    {
    }
}
