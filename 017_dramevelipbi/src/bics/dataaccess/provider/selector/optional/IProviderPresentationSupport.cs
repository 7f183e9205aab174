/*
 * Lets a consumer list the Presentations usable for member access. It can also ask the provider to
 * retrieve a set of Presentations, either in general or for a given collection of members.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport" })]
    public interface IProviderPresentationSupport : dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport {
        // Per the signature attribute, the list holds Presentation values.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        java.util.List getMemberAccessPresentations();
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;)V")]
        void retrievePresentations(java.util.Collection c);
        // Per the signature attribute, the first collection holds Presentation values and the
        // second holds IProviderInfoObjectMember values or subtypes.
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;Ljava/util/Collection<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;)V")]
        void retrievePresentations(java.util.Collection c1, java.util.Collection c2);
    }
}
