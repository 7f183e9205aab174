/*
 * Query-view sorting capability built on the selector sorting and provider capability interfaces;
 * it ties the sort to a data cell and reports which sort directions each sorting type allows.
 */
using System.Collections.Generic;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional." +
        "IProviderSorting" })]
    public interface IProviderQvSorting
            : IProviderSorting, IProviderCapability
    {

    void set(IProviderQvDataCell ipqdc);

    IProviderQvDataCell getDataCell();

        // The result is a raw list; its Signature attribute says it holds Sorting.Direction values
        // for the Sorting.Type passed in.
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Direction;>;")]
        java.util.List getSupportedDirectionsForType(Sorting.Type st);
    }
}
