/*
 * Adds constraints to a restriction: which characteristics its selection may use, name generation
 * from a string, a refresh, and a call that synchronizes restrictions.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider." +
        "queryview.optional.restriction.IProviderQvRestriction" })]
    public interface IProviderQvRestrictionConstraints
            : IProviderQvRestriction
    {
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
        IUnmodifiableList getAllowedCharacteristicsForSelection();

        // generateName takes a string and returns one; refresh here returns nothing, unlike
        // IProviderQvFormula.refresh, which returns a bool.
        string generateName(string s);

        void refresh();
        void synchronizeRestrictions();
    }
}
