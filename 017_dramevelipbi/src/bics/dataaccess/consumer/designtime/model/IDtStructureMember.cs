/*
 * Declares a characteristic member of a structure that can carry a key figure through hasKeyFigure
 * and getKeyFigure. IDtStructure.getMembers types its elements with this interface.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtCharacteristicMember"
     })]
    public interface IDtStructureMember : IDtCharacteristicMember, IDtInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject {
        bool hasKeyFigure();
        IDtKeyFigure getKeyFigure();
    }
}
