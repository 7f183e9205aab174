/*
 * Hierarchy restriction for conditions, per characteristic: after a support check, a condition can
 * be restricted to one IProviderLevel or to leaves, and each setting is read back by its own
 * getter.
 */
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition
{
    public interface IProviderQvConditionLevelRestrictionSupport
    {
        bool supportsHierarchyLevelRestriction(IProviderQvCharacteristic ipqc);
        void setHierarchyLevelRestriction(IProviderQvCharacteristic ipqc, IProviderLevel ipl);
        void setHierarchyLeafRestriction(IProviderQvCharacteristic ipqc, bool b);
        IProviderLevel getHierarchyLevelRestriction(IProviderQvCharacteristic ipqc);
        bool isHierarchyRestrictedToLeafs(IProviderQvCharacteristic ipqc);
    }
}
