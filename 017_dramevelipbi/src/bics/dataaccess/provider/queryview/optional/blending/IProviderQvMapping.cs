/*
 * One mapping within a blend: its QvMappingType, the secondary query view it links, and its
 * characteristic pairs; addCharacteristicMapping takes two characteristics, and
 * getCharacteristicMappings returns IProviderQvCharacteristicMapping items.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
    public interface IProviderQvMapping
    {
        QvMappingType getType();
        IProviderQueryView getSecondaryQueryView();
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvCharacteristicMapping;>;")]
        java.util.List getCharacteristicMappings();
        void addCharacteristicMapping(IProviderQvCharacteristic ipqc1, IProviderQvCharacteristic ipqc2);
    }
}
