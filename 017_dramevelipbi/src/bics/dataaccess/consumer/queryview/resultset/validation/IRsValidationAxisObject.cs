namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation
{
    /// <summary>
    /// An axis object of a result set validation.
    /// </summary>
    public interface IRsValidationAxisObject
    {
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject getInfoObject();
        int getPresentationPosition();
        bool getScalingFactor();
    }
}
