/*
 * Declares one element of an axis tuple, tied to a characteristic and a characteristic member; it
 * is also a context, documents-enabled, data-entry, input-enabled and sender object. It links to
 * first and last tuples, a detail candidate tuple, a parent, children, descendants, the previous
 * object element and next-object roots. Most drill actions have a matching supports check, and the
 * drill state has the same get, set and supported-states trio as IRsAxisHierarchyTupleInfo.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// One element of an axis tuple: a member of one characteristic.
    /// </summary>
    public interface IRsAxisTupleElement : dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.rri.ISender
    {
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getCharacteristic();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getFirstTuple();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getLastTuple();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getDetailCandidateTuple();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getParent();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getFirstChild();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getLastChild();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getPreviousObjectElement();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getFirstDescendant();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getLastDescendant();
        IRsAxis getAxis();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getCharacteristicMember();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getPermaObject();
        /// <summary>
        /// applyDefaultDrillDown, drillToNextDrillPathLevel, focusDrillDown and focusDrillUp each
        /// pair with a supports method below; drillToLevel has none.
        /// </summary>
        void applyDefaultDrillDown();
        /// <summary>
        /// Returns an IntersectionType for the given selection instead of a bool.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType containedInSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection selection);
        void drillToLevel(int level);
        void drillToNextDrillPathLevel(bool keepOnAxis);
        void focusDrillDown();
        void focusDrillUp();
        /// <summary>
        /// Children come three ways: getChildren and getChildrenExt return an Iterator, and
        /// getChildrenList returns a List. Next-object roots follow the same pattern.
        /// </summary>
        java.util.Iterator getChildren();
        java.util.Iterator getChildrenExt();
        java.util.List getChildrenList();
        int getDisplayLevel();
        dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState();
        int getIndex();
        java.util.Iterator getNextObjectRoots();
        java.util.Iterator getNextObjectRootsExt();
        java.util.List getNextObjectRootsList();
        java.util.Iterator getOuterCharacteristicMembers();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getSortingDataCell();
        java.util.Collection getSupportedDrillStates();
        bool hasChildren();
        bool hasNextObject();
        bool isPermaObject();
        /// <summary>
        /// Returns an IQvCharacteristic; hasNextObject is the bool beside it.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic nextObject();
        /// <summary>
        /// Both setCharacteristicMember and updateCharacteristicMember take an
        /// IQvCharacteristicMember and return nothing.
        /// </summary>
        void setCharacteristicMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member);
        void setDrillState(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState);
        bool supportsDefaultDrillDown();
        bool supportsDrillToNextDrillPathLevel();
        bool supportsFocusDrillDown();
        bool supportsFocusDrillUp();
        /// <summary>
        /// Also declared on IRsAxisTuple, along with getSortingDataCell and the perma-object pair.
        /// </summary>
        bool supportsSortByValue();
        void updateCharacteristicMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member);
    }
}
