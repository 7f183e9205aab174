/*
 * Lets a member try an upgrade to a dimension member and report whether it happened.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.literal
{
    public interface IMokuUpgradableMember
    {
        dimension.IMokuDimensionMember tryToUpgrade();
        bool wasUpgraded();
    }
}
