/*
 * A tuple on a result-set axis is a list of elements, typed as IProviderRsAxisTupleElement or a
 * subtype.
 */
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset
{
    public interface IProviderRsAxisTuple
    {
        [SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsAxisTupleElement;>;")]
        java.util.List getElements();
    }
}
