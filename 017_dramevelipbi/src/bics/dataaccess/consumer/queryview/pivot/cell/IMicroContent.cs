namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell
{
    /// <summary>
    /// A small graphic shown inside a pivot cell.
    /// </summary>
    public interface IMicroContent
    {
    }
}
