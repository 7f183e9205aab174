namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation
{
    /// <summary>
    /// A grid that shows the validation of a result set.
    /// </summary>
    public interface IRsValidationGrid
    {
        string getGrid();
        void getGrid(java.io.Writer writer);
    }
}
