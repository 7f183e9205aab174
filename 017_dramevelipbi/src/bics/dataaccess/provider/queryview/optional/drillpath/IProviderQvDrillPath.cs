/*
 * A drill path, as an IObject, is a list of levels; the Signature attribute types the raw list as
 * IProviderQvDrillPathLevel or a subtype.
 */
using dramevel.ip.bi.@base.application.@base;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.base." +
        "IObject" })]
    public interface IProviderQvDrillPath
            : IObject
    {
        [SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/drillpath/IProviderQvDrillPathLevel;>;")]
        java.util.List getLevels();
    }
}
