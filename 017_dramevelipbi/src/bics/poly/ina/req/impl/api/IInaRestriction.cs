/*
 * A measure restricted by filters: it adds a wildcard list of filter stores to the measure's id.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure"})]
	public interface IInaRestriction : dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure {
		 
		[IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		java.util.List getFilters();
	}
}
