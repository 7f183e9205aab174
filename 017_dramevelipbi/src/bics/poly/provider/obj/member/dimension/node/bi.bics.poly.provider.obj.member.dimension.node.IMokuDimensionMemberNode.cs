/*
 * Combines IMokuDimensionMember with IMokuNode for dimension members that sit in a hierarchy. It
 * narrows the tree links so that parent and children come back as dimension member nodes, and it
 * adds a level accessor.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMember", "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node.IMokuNode" })]
    public interface IMokuDimensionMemberNode : dimension.IMokuDimensionMember, dimension.IMokuDimensionMemberRs, member.IMokuDrillableMember, member.IMokuMemberRs, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, member.IMokuMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, member.IMokuFilterableMember, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember, IMokuNode, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode, INode, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMemberNode
    {
        // The signature attribute has no wildcard, so elements are exactly
        // IMokuDimensionMemberNode. INode.getChildren instead allows any IMokuNode subtype. Both
        // are raw lists in C#, and this declaration hides the inherited one.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;>;")]
        java.util.List getChildren();

        // Hides INode.getParent, which returns only IMokuNode. Callers typed as this interface get
        // the parent as a dimension member node.
        IMokuDimensionMemberNode getParent();

        // Gives the level as an IMokuLevel object, next to the int display level inherited from
        // IMokuNode.
        dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel getLevel();
    }
}
