/*
 * Declares an info-object member whose value is set as text for a chosen Presentation, and whose
 * Presentation can be read back.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember" })]
    public interface IProviderLiteralMember : IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, IProviderInfoObjectMemberBase {
        // The Presentation travels with the text, and getPresentation returns that same type.
        void setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, string s);
        dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation();
    }
}
