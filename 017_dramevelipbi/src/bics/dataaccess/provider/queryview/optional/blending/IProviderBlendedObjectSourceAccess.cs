/*
 * Gives access to the sources behind a blended object: the list of IProviderQvBlendingSource items
 * and a name lookup for any one of them.
 */
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
    public interface IProviderBlendedObjectSourceAccess
    {
        string getSourceName(IProviderQvBlendingSource ipqbs);
        [SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvBlendingSource;>;")]
        java.util.List getSources();
    }
}
