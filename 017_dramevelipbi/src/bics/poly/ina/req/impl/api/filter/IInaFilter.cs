/*
 * Describes one filter: low and high bounds as untyped objects, each with its own selection type,
 * plus a compare operator, hierarchy settings and an exclusion flag.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.filter
{
	public interface IInaFilter {
		 
		string getHierarchyId();

		 
		dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption getHierarchicalFilteringOption();

		 
		object getLow();

		 
		dramevel.ip.bi.bics.poly.api.types.PolySelectionType getLowSelectionType();

		 
		object getHigh();

		 
		dramevel.ip.bi.bics.poly.api.types.PolySelectionType getHighSelectionType();

		 
		dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaCompareOperatorType getOperator();

		 
		bool isExcluding();
	}
}
