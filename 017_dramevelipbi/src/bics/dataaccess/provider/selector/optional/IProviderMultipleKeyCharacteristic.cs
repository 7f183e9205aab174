/*
 * Reports whether a characteristic has multiple keys and lists its part characteristics.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderMultipleKeyCharacteristic {
        bool isMultipleKeyCharacteristic();
        /// <summary>
        /// Per the signature attribute, the list holds IProviderCharacteristic values.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderCharacteristic;>;")]
        java.util.List getPartCharacteristics();
    }
}
