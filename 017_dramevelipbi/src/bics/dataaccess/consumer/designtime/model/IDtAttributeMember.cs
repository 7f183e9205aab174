/*
 * Declares a member of an attribute. Its getInfoObject returns IDtAttribute where
 * IDtInfoObjectMember's returns IDtInfoObject, so an implementing class needs one of the two
 * implemented explicitly.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember"
     })]
    public interface IDtAttributeMember : dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject {
        IDtAttribute getInfoObject();
    }
}
