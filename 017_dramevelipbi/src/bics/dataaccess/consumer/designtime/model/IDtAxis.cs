/*
 * Declares a read-only view of one query axis: its hierarchy state, drill level, zero suppression,
 * result position and characteristics.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    public interface IDtAxis {
        /// <summary>
        /// getName returns the Axis constant, not a string as on the service descriptions.
        /// IDtQuery.getAxis takes the same Axis type.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.@base.constants.Axis getName();
        bool isHierarchyActive();
        int getHierarchyDrillLevel();
        dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode getZeroSuppressionMode();
        dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getResultPosition();
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtCharacteristic;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCharacteristics();
        int countCharacteristics();
    }
}
