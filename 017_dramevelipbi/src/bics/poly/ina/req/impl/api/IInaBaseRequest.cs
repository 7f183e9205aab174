/*
 * Declares the capability queries every request type shares: the full set of server capabilities,
 * and a check for a single one.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	public interface IInaBaseRequest {
		 
		[IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		java.util.Set getCapabilities();

		 
		bool supportsServerCapability(dramevel.ip.bi.bics.poly.ina.req.api.type.InaCapabilityType ict);
	}
}
