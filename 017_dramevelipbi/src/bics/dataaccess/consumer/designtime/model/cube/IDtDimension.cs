/*
 * Declares a dimension that lists its characteristics as a covariant IUnmodifiableList.
 * IDtCharacteristic.getDimension returns this type and IDtQuery.getDimensions lists dimensions, so
 * a dimension and its characteristics can be navigated in either direction.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube {
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.base.application.base.IObject"
     })]
    public interface IDtDimension : dramevel.ip.bi.@base.application.@base.IObject {
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtCharacteristic;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristics();
    }
}
