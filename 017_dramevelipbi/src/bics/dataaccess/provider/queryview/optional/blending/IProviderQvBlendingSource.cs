/*
 * Describes one source taking part in a blend, as an IObject that lists its characteristics and
 * structure members and states its QvMappingType.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.base." +
        "IObject" })]
    public interface IProviderQvBlendingSource
            : IObject
    {
        // The Signature attributes declare wildcard element types, so items may be subtypes of
        // IProviderQvCharacteristic or IProviderQvStructureMember.
        [SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
        java.util.List getCharacteristics();
        [SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;")]
        java.util.List getStructureMembers();
        QvMappingType getMappingType();
    }
}
