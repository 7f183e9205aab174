/*
 * Holds a list of IInaFilter entries together with one presentation id and one value type.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.filter
{
	public interface IInaFilterStore {
		 
		string getPresentationId();

		 
		dramevel.ip.bi.bics.poly.api.types.PolyValueType getValueType();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilter;>;")]
		java.util.List getFilters();
	}
}
