/*
 * Sets bare tree links: a parent and children, both typed as IMokuNode.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node
{
    public interface INode
    {
        IMokuNode getParent();

        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuNode;>;")]
        java.util.List getChildren();
    }
}
