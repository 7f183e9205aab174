namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// A unit of a data cell value.
    /// </summary>
    public interface IRsUnitElement
    {
        string getName();
        int getPower();
        string getText();
    }
}
