/*
 * Declares a characteristic that is both an info object and an attribute container. It adds
 * hierarchies, a dimension, a structure flag, drill-down and aggregation support checks, and
 * selection state and space as IDtComponentList. Its getMember and getMembers overloads redeclare
 * the IDtInfoObjectMemberAccessor ones with IDtCharacteristicMember as the member type.
 * IDtStructure extends this interface further.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    /// <summary>
    /// Only IDtAttributeContainer and IDtInfoObject are the direct Java superinterfaces. The rest
    /// of the C# base list repeats what those two already bring in.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeContainer", 
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject"
     })]
    public interface IDtCharacteristic : dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeContainer, IDtInfoObject, IDtInfoObjectMemberAccessor, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDtObjectWithCapabilities {
        // The list is covariant in IDtHierarchy. getHierarchy(string) returns IDtHierarchy too,
        // but getAssignedHierarchy below returns the separate IDtHierarchyBase type.
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/hierarchy/IDtHierarchy;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getHierarchies();
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube.IDtDimension getDimension();
        bool isStructure();
        bool supportsDrillDown();
        bool supportsSelectionState();
        bool supportsFlatMode();
        bool supportsAggregation();
        bool isHierarchyAssigned();
        // IDtStructure redeclares this method with IDtHierarchy as the return type, and C# treats
        // that as hiding rather than overriding.
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchyBase getAssignedHierarchy();
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy getHierarchy(string s);
        // Selection state and selection space share the IDtComponentList type.
        // getSelectionStateCapabilities describes what the state side supports.
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList getSelectionState();
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponentList getSelectionSpace();
        IDtSelectionCapabilities getSelectionStateCapabilities();
        // Same parameters as IDtInfoObjectMemberAccessor.getMember but a different return type, so
        // this hides that method. A class implementing both needs one of them as an explicit
        // interface implementation. The Presentation overload below behaves the same way.
        IDtCharacteristicMember getMember(string s);
        IDtCharacteristicMember getMember(string s, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
        // All getMembers overloads erase to IUnmodifiableList, and their signatures narrow the
        // element type to IDtCharacteristicMember. The java.util.List parameter is a Java List of
        // String.
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtCharacteristicMember;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers();
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Ljava/lang/String;>;)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtCharacteristicMember;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(java.util.List l);
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/selection/IDtComponent;)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtCharacteristicMember;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent idc);
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/selection/IDtComponent;I)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtCharacteristicMember;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent idc, int i);
        // Each getMembers overload here has the same parameter types and erased return type as one
        // in IDtInfoObjectMemberAccessor. A single public method can therefore satisfy both
        // interfaces.
        [IKVM.Attributes.SignatureAttribute("(I)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtCharacteristicMember;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers(int i);
    }
}
