/*
 * Builds a blend specification: one query view is set and read as the primary blending source,
 * createMapping returns an IProviderQvMapping of a given QvMappingType for another query view, and
 * getMappings returns the mappings.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
    public interface IProviderQvBlendSpecification
    {
        void setPrimaryBlendingSource(IProviderQueryView ipqv);
        IProviderQvMapping createMapping(IProviderQueryView ipqv, QvMappingType qmt);
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvMapping;>;")]
        java.util.List getMappings();
        IProviderQueryView getPrimaryBlendingSource();
    }
}
