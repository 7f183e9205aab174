/*
 * Pairs a field name with a member name, the shape used for delta drill members.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	public interface IInaDeltaDrillMember {
		 
		string getFieldName();

		 
		string getMemberName();
	}
}
