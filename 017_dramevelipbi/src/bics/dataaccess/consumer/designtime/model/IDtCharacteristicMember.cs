/*
 * Declares a characteristic member. It narrows getInfoObject to IDtCharacteristic, reaches its
 * hierarchy node, and looks up the matching attribute member.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember"
     })]
    public interface IDtCharacteristicMember : IDtInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject {
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristic getInfoObject();
        // Given an IDtAttribute, returns the IDtAttributeMember that belongs to this member for
        // that attribute.
        IDtAttributeMember getAttributeMember(IDtAttribute ida);
        dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy.IDtNode getNode();
    }
}
