/*
 * Declares an info object that can reach back to its IDtAttributeContainer. Because
 * IDtCharacteristic extends that container type, the container returned here may be a
 * characteristic.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObject"
     })]
    public interface IDtAttribute : IDtInfoObject, IDtInfoObjectMemberAccessor, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.designtime.IDtObjectWithCapabilities {
        IDtAttributeContainer getAttributeContainer();
    }
}
