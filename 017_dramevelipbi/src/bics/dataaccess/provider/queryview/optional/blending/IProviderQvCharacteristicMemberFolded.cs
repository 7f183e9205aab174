/*
 * A folded characteristic member that extends IProviderQvCharacteristicMemberBase with an int
 * member count.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider." +
        "queryview.IProviderQvCharacteristicMemberBase" })]
    public interface IProviderQvCharacteristicMemberFolded
            : IProviderQvCharacteristicMemberBase
    {
        int getMemberCount();
    }
}
