/*
 * Blend mapping definition reduced to one query: the list of IProviderQvCharacteristic items it
 * covers.
 */
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
    public interface IProviderQvBlendMappingDefinition
    {
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
        java.util.List getCharacteristics();
    }
}
