namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// An object of a result set that takes input.
    /// </summary>
    public interface IRsDataEntry
    {
        java.util.List getInvalidValueMessages();
        bool hasInvalidValue();
        bool hasNewValue();
        bool isDataEntryEnabled();
        bool isDeleteData();
        void resetValueCheck();
        void setDeleteData(bool deleteData);
    }
}
