/*
 * Declares an info object that extends member access with compounding, the member value type, a
 * base info object name and presentation lists. It also has factories for selection components and
 * literal members, and a member access sorting. IDtAttribute and IDtCharacteristic build on it.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMemberAccessor"
     })]
    public interface IDtInfoObject : IDtInfoObjectMemberAccessor, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDtObjectWithCapabilities {
        bool isCompound();
        dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType();
        string getBaseInfoObjectName();
        // getPresentations and getRuntimePresentations carry the same Java signature, a list typed
        // exactly as Presentation. Callers can handle both lists with the same code.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        java.util.List getPresentations();
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        java.util.List getRuntimePresentations();
        // This uses the same IRestrictedModifiableList type as
        // IDtAttributeContainer.getMemberAccessAttributes, here holding Presentation values.
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getMemberAccessPresentations();
        // Each call takes a Selection.ComponentType and returns an IDtComponent.
        // IDtCharacteristic.getMembers(IDtComponent) accepts a component of that type.
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection.IDtComponent createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType sct);
        IDtLiteralMember createPresentationLiteralMember();
        IDtMemberAccessSorting getMemberAccessSorting();
    }
}
