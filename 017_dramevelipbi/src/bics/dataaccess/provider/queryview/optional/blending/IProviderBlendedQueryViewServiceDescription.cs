/*
 * Describes a blended query-view service: a selector service description typed to
 * IProviderBlendedQueryView that also carries variables, and that hands out the blend
 * specification the blend is built from.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.service;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
    [SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderSelectorServiceDescriptionGeneric<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderBlendedQueryView;>;")]
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector." +
        "IProviderSelectorServiceDescriptionGeneric" })]
    public interface IProviderBlendedQueryViewServiceDescription
            : IProviderSelectorServiceDescriptionGeneric
            , ISystemServiceWithVariablesDescription
    {
        // Returns the IProviderQvBlendSpecification, which holds the primary source and the
        // mappings.
        IProviderQvBlendSpecification getBlendSpecification();
    }
}
