/*
 * Supports adding key figures to a structure: a flag reports whether it is possible, and two raw
 * lists, both typed as IProviderQvStructureMember, give the candidates and the current members.
 */
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
    public interface IProviderQvStructureAddKeyfigure
    {
        [SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;")]
        java.util.List getStructureMemberCandidates();
		[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvStructureMember;>;")]
        java.util.List getStructureMemberList();
		bool supportsAddKeyfigure();
    }
}
