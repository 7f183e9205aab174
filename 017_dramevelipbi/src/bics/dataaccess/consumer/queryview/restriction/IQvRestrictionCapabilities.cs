/*
 * Declares restriction support: a factory method, a modifiable list of existing restrictions, a
 * flag for new ones, selection capabilities per info object and a dependency check.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction
{
    /// <summary>
    /// What restrictions a structure allows.
    /// </summary>
    public interface IQvRestrictionCapabilities
    {
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities getSelectionCapabilities(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject infoObject);
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction createRestriction();
        dramevel.ip.bi.@base.application.@base.IModifiableList getRestrictions();
        bool supportsNewRestrictions();
        /// <summary>
        /// Takes a restriction and a noMessages flag and returns a raw java.util.List.
        /// </summary>
        java.util.List checkRestrictionDependencies(dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction restriction, bool noMessages);
    }
}
