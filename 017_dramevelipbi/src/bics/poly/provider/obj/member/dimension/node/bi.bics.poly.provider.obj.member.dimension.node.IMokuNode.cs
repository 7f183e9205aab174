/*
 * Adds drill state, display level, hierarchy and node type on top of the provider node interface
 * and INode, which carries the tree links.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode", "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.INode", "dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMemberNode" })]
    public interface IMokuNode : dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, INode, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMemberNode
    {
        dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState();

        int getDisplayLevel();

        // IMokuFilterableMember declares getHierarchy with the same return type. A type that
        // implements both, such as an IMokuDimensionMemberNode, can satisfy them with one public
        // method.
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy();

        dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType getNodeType();
    }
}
