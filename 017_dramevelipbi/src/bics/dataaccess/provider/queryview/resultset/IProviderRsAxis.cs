/*
 * A result-set axis is a list of tuples, typed by the Signature attribute as IProviderRsAxisTuple
 * or a subtype.
 */
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset
{
    public interface IProviderRsAxis
    {
        [SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsAxisTuple;>;")]
        java.util.List getTuples();
    }
}
