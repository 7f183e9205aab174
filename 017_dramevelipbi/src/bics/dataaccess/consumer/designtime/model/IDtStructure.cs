/*
 * Declares a structure as a characteristic that reports whether it contains key figures. It
 * redeclares two inherited methods with narrower types.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic"
     })]
    public interface IDtStructure : IDtCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtAttributeContainer, IDtInfoObject, IDtInfoObjectMemberAccessor, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDtObjectWithCapabilities {
        bool containsKeyFigures();
        // Hides IDtCharacteristic.getMembers() with the same erased return type, so one public
        // method satisfies both. Only the Java signature narrows the elements to
        // IDtStructureMember.
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtStructureMember;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getMembers();
        // Returns IDtHierarchy where IDtCharacteristic's version returns IDtHierarchyBase. Because
        // the return types differ, an implementing class needs one of the two as an explicit
        // implementation.
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtHierarchy getAssignedHierarchy();
    }
}
