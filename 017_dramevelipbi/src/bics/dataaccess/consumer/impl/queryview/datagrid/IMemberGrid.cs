/*
 * Declares a data grid over the members of an axis: its headers and lines as ArrayLists, the query
 * view it belongs to, its current processing status and the resolve mode used at runtime, taken
 * from the five ResolveMode values. Most of its options are exposed only as read-only flags.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid
{
    /// <summary>
    /// A data grid of the members of an axis.
    /// </summary>
    public interface IMemberGrid : IDataGrid
    {
        /// <summary>
        /// How the grid resolves the members of its cells.
        /// </summary>
        public enum ResolveMode
        {
            Unknown,
            Basic,
            BasicMemberCache,
            AdvancedMemberByCharacteristic,
            AdvancedWithDependencies
        }
        dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridProcessingStatus getCurrentProcessingStatus();
        java.util.ArrayList getHeaders();
        java.util.ArrayList getLines();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView();
        IMemberGrid.ResolveMode getRuntimeResolveMode();
        bool isAllowMixedCompounded();
        bool isAllowNotCompounded();
        bool isConsiderMemberDependencies();
        bool isForceCaseInsensitiveMember();
        bool isForceDeriveEmpty();
        bool isForceFallbackPresentation();
        bool isForceFillUnassignedEmpty();
        bool isForceIgnoreEmpty();
        bool isForceMemberTrim();
        bool isIgnoreCompoundLimiter();
        bool isNewMembersAllowed();
        bool resolveMembers();
        /// <summary>
        /// Only member trimming and fallback presentation have setters here; every other flag
        /// cannot be changed through this interface.
        /// </summary>
        void setForceMemberTrim(bool forceMemberTrim);
        void setForceFallbackPresentation(bool forceUseFallbackPresentation);
    }
}
