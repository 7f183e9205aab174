namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// A currency of a data cell value.
    /// </summary>
    public interface IRsCurrencyElement : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsUnitElement
    {
        bool displayBeforeNumber();
    }
}
