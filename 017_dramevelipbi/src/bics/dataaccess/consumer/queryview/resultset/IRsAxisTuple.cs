/*
 * Declares one tuple of a result-set axis, combining context, Comparable, alert, data-entry and
 * sender interfaces. Elements are reached by characteristic or by index, as an IUnmodifiableList
 * or through an iterator. previousTuple and nextTuple step to neighbouring tuples, and getAxis
 * returns an IRsAxis.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// A tuple of a result set axis.
    /// </summary>
    public interface IRsAxisTuple : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.rri.ISender
    {
        /// <summary>
        /// Overloaded by characteristic and by int index.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getElement(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getElement(int index);
        IRsAxisTuple previousTuple();
        IRsAxisTuple nextTuple();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getCharacteristic(int index);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis getAxis();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails getDataCellDetails();
        /// <summary>
        /// Returns the same interface type; isPermaObject is declared separately as a bool.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getPermaObject();
        java.util.Iterator characteristicMemberIterator();
        /// <summary>
        /// Same signature as in IRsAlertContext, which this interface extends, so one implementing
        /// method satisfies both; getMaxAlertLevel below is the same case.
        /// </summary>
        int countAlerts();
        /// <summary>
        /// Compares with another tuple and returns an int, not a bool.
        /// </summary>
        int equalsUpToIndex(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple axisTuple);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisHierarchyTupleInfo getAxisHierarchyInfo();
        int getAxisIndex();
        int getDrillLevel();
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getElements();
        java.util.Iterator getElementsIterator();
        int getGroupLevel();
        dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel getMaxAlertLevel();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getSortingDataCell();
        bool hasElements();
        bool hasOnlyBaseMembers();
        bool isDetail();
        bool isElementSameAsPrevious(int index);
        bool isEmpty();
        bool isOverallResult();
        bool isPermaObject();
        bool isValid();
        int size();
        bool supportsSortByValue();
    }
}
