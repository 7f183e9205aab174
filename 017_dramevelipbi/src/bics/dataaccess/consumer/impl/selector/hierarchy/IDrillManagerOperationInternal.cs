/*
 * Mutable drill operation record with paired getters and setters for its node, drill state and
 * level count.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
    using DrillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState;

    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @since 2.4.10
    /// </summary>
    public interface IDrillManagerOperationInternal
    {
        IDrillManagerNodeInternal getNode();

        void setNode(IDrillManagerNodeInternal idmni);

        DrillState getDrillState();

        void setDrillState(DrillState hds);

        /// <summary>
        /// Level count is a plain int with no declared range.
        /// </summary>
        int getLevels();

        void setLevels(int i);
    }
}
