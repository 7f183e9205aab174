/*
 * Describes selection support as a provider capability. It lists the literal Presentations that
 * are accepted and the attributes that can be selected, and gives nested capabilities for each
 * such attribute.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.base.IProviderCapability" })]
    public interface IProviderSelectionCapabilities : dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability {
        // Per the signature attribute, the list holds Presentation values.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        java.util.List getSupportedLiteralPresentations();
        // Per the signature attribute, the list holds IProviderAttribute values or subtypes, and
        // each can be passed to getAttributeSelectionCapabilities.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderAttribute;>;")]
        java.util.List getAttributesForSelection();
        IProviderSelectionCapabilities getAttributeSelectionCapabilities(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute ipa);
    }
}
