/*
 * Models a hierarchy built on its metadata form. It covers levels with a minimum and maximum,
 * nodes by level, root nodes, node types, an initial drill level and node alignment. It can be
 * switched active, carries a due date, and finds the parent node of a characteristic member.
 * Levels, nodes and node types are linked through IProviderLevel, IProviderNode and
 * IProviderNodeType.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy" })]
    public interface IProviderHierarchy : dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability {
        // Per the signature attribute, the list holds IProviderLevel values or subtypes.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/hierarchy/IProviderLevel;>;")]
        java.util.List getLevels();
        IProviderLevel getMaximumLevel();
        int getInitialDrillLevel();
        dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getNodeAlignment();
        bool isActive();
        void setActive(bool b);
        java.util.Date getDueDate();
        // Per the signature attribute, root nodes are typed as IProviderInfoObjectMember values or
        // subtypes, not as IProviderNode.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
        java.util.List getRootNodes();
        // Takes an int and, per the signature attribute, returns IProviderInfoObjectMember values
        // or subtypes.
        [IKVM.Attributes.SignatureAttribute("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
        java.util.List getNodes(int i);
        IProviderLevel getMinimumLevel();
        IProviderLevel getLevel(int i);
        IProviderNodeType getNodeType(string s);
        // Per the signature attribute, the list holds IProviderNodeType values or subtypes.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/hierarchy/IProviderNodeType;>;")]
        java.util.List getNodeTypes();
        void setInitialDrillLevel(int i);
        void setNodeAlignment(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment a);
        // IProviderNode is itself an IProviderCharacteristicMember, so a node can be passed here
        // to find its parent.
        IProviderNode getParent(IProviderCharacteristicMember ipcm);
    }
}
