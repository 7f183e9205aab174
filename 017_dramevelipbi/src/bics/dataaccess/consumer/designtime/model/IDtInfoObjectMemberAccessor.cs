/*
 * Declares member lookup for an info object. It has five getMembers overloads, getMember by string
 * with an optional presentation, getMemberByIdentifier, and member access modes. Modes can be
 * checked with supportsMemberAccessModes, listed, read as default or current, and set.
 * IDtInfoObject, IDtAttribute, IDtCharacteristic and IDtStructure build on this interface, and
 * some of them redeclare its lookups with narrower types.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    /// <summary>
    /// Both listed interfaces are direct Java superinterfaces, so the C# base list matches them one
    /// for one.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.base.application.base.IObject", 
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDtObjectWithCapabilities"
     })]
    public interface IDtInfoObjectMemberAccessor : dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDtObjectWithCapabilities {
        // The overloads are told apart by their descriptors: () has no argument, (I) takes an int,
        // the List form takes strings, and the component forms take an IDtComponent, either alone
        // or followed by I. Each returns a covariant list of IDtInfoObjectMember.
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers();
        [IKVM.Attributes.SignatureAttribute("(I)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(int i);
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Ljava/lang/String;>;)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(java.util.List l);
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/selection/IDtComponent;)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent idc);
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/selection/IDtComponent;I)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent idc, int i);
        // getMember matches by a string, optionally together with a Presentation.
        // getMemberByIdentifier is a separate string lookup.
        // IDtInfoObjectMember.getGlobalMemberIdentifier returns a string on the member side.
        IDtInfoObjectMember getMember(string s);
        IDtInfoObjectMember getMember(string s, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
        IDtInfoObjectMember getMemberByIdentifier(string s);
        // The member access mode calls form one group: this check, the supported list, the default
        // mode, and the current mode with its get and set.
        bool supportsMemberAccessModes();
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedMemberAccessModes();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getDefaultMemberAccessMode();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getMemberAccessMode();
        void setMemberAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode imam);
        // This returns the read-only IDtSorting. IDtInfoObject separately offers
        // getMemberAccessSorting, whose IDtMemberAccessSorting type extends IDtSorting with
        // setters.
        IDtSorting getRuntimeSorting();
        IDtSelectionCapabilities getMemberAccessSelectionCapabilities();
    }
}
