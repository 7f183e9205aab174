/*
 * Result set of a blend that also lists the blending sources with duplicate measures; the
 * Signature attribute admits subtypes of IProviderQvBlendingSource.
 */
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider." +
        "queryview.resultset.IProviderResultSet" })]
    public interface IProviderResultSetBlended
            : IProviderResultSet
    {
        [SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvBlendingSource;>;")]
        java.util.List getSourcesWithDuplicateMeasures();
    }
}
