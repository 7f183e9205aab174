/*
 * Describes a delta drill as one member, a list of context members, and an integer drill level.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	public interface IInaDeltaDrill {
		 
		dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaDeltaDrillMember getMember();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDeltaDrillMember;>;")]
		java.util.List getContextMembers();

		 
		int getDrillLevel();
	}
}
