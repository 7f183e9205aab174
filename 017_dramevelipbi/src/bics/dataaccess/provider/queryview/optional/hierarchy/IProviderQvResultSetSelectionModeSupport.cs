/*
 * Result-set selection mode of a hierarchy: an unmodifiable list of the offered
 * Hierarchy.ResultSetSelectionMode values, plus the current mode with its setter.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy
{
    public interface IProviderQvResultSetSelectionModeSupport
    {
        /// <summary>
        /// The Signature attribute types the raw unmodifiable list as ResultSetSelectionMode
        /// values.
        /// </summary>
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Hierarchy$ResultSetSelectionMode;>;")]
    IUnmodifiableList getResultSetSelectionModes();
        Hierarchy.ResultSetSelectionMode getResultSetSelectionMode();
        void setResultSetSelectionMode(Hierarchy.ResultSetSelectionMode hrssm);
    }
}
