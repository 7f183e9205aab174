namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation
{
    /// <summary>
    /// A member of an axis object of a result set validation.
    /// </summary>
    public interface IRsValidationAxisObjectMember
    {
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationAxisObject getAxisObject();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getTuple();
    }
}
