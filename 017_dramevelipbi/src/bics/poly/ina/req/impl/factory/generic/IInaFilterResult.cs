/*
 * Returns its result as a single list of IInaFilterStore entries.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	public interface IInaFilterResult {
		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		java.util.List getFilters();
	}
}
