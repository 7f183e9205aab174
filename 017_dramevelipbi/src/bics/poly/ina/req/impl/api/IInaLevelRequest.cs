/*
 * Extends the layout with a hierarchy id, a tenant and a query name, all as strings.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout"})]
	public interface IInaLevelRequest : dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout {
		 
		string getHierarchyId();

		 
		string getTenant();

		 
		string getQueryName();
	}
}
