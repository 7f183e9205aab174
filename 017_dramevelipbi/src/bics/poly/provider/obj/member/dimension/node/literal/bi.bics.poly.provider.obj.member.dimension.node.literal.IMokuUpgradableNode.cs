/*
 * Narrows IMokuUpgradableMember so the upgrade yields a dimension member node, hiding the
 * inherited tryToUpgrade.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal.IMokuUpgradableMember" })]
    public interface IMokuUpgradableNode : literal.IMokuUpgradableMember
    {
        IMokuDimensionMemberNode tryToUpgrade();
    }
}
