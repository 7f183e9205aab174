namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// An axis tuple element that spans more than one tuple.
    /// </summary>
    public interface IRsAxisTupleElementSpan : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement
    {
    }
}
