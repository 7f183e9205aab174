/*
 * Declares an optional query-view capability that extends the selector-level presentation support
 * with one query: the presentations that apply to a result set, returned as a raw java.util.List.
 */
using System.Collections.Generic;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{

    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional." +
        "IProviderPresentationSupport" })]
    public interface IProviderQvPresentationSupport
            : IProviderPresentationSupport
    {
        // The Signature attribute records that the raw list holds Presentation values.
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
    java.util.List getResultSetPresentations();
    }
    
}
