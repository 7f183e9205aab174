/*
 * Declares hierarchy data for a tuple: its parent and its first and last child as tuples, a focus
 * element, a display level, and a drill state to read, set and compare with the supported states.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    /// <summary>
    /// The hierarchy information of an axis tuple.
    /// </summary>
    public interface IRsAxisHierarchyTupleInfo
    {
        IRsAxisTupleElement getFocusElement();
        IRsAxisTuple getFirstChild();
        IRsAxisTuple getLastChild();
        IRsAxisTuple getParent();
        int getDisplayLevel();
        dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState();
        java.util.Collection getSupportedDrillStates();
        void setDrillState(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState);
    }
}
