/*
 * Models a hierarchy node as a characteristic member with tree links: leaf check, children,
 * parent, level and node type.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember" })]
    public interface IProviderNode : IProviderCharacteristicMember, IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, IProviderInfoObjectMemberBase {
        bool isLeaf();
        java.util.List getChildren();
        // Both getChildren overloads return a raw java.util.List with no element type fixed here;
        // this overload also takes an int.
        java.util.List getChildren(int i);
        // Pairs with getParent, which returns the parent as an IProviderNode.
        bool hasParent();
        IProviderNode getParent();
        IProviderLevel getLevel();
        IProviderNodeType getNodeType();
    }
}
