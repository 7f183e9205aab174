/*
 * Extends the simple result set manager with a list of clipping windows and with axis extents.
 * createClipping makes a window, addClipping and removeClipping register or drop one, and
 * getClippingCount with getClipping(index) read the list.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// Manages the result sets of a query view.
    /// </summary>
    public interface IRsResultSetManager : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple
    {
        void addClipping(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow clipping);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow createClipping();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow getClipping(int index);
        int getClippingCount();
        java.util.Map getResultSetAxesExtent();
        void removeClipping(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow clipping);
        /// <summary>
        /// Capability check that goes with getResultSetAxesExtent and its map of axis extents.
        /// </summary>
        bool supportsResultSetAxisExtent();
    }
}
