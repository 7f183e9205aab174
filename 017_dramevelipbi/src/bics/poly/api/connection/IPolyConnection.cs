/*
 * Declares the main connection contract on top of IPolyConnectionBase. Request objects go in and
 * come back as result sets, member collections, hierarchy lists or query-setup responses. The same
 * connection also hands out the IPolyMultiFactory that builds those objects.
 */
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.request.member;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.response.member;
using dramevel.ip.bi.bics.poly.api.response.querySetup;
using dramevel.ip.bi.bics.poly.api.response.resultSet;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.connection
{
	public interface IPolyConnection : IPolyConnectionBase
	{
		IPolyResultSet newLevels(IPolyLevelRequest iplr, IPolyQueryId ipqi);
		IPolyMemberCollection newMembers(IPolyMemberRequest ipmr);
		IPolyResultSet newResultSet(IPolyResultSetRequest iprsr);
		/// <summary>
		/// Returns a raw java.util.List, so the element type is not fixed here and callers must
		/// cast.
		/// </summary>
		List newHierarchies(IPolyHierarchyBatchRequest iphbr);
		IPolyQuerySetupResponse submitVariables(IPolyResultSetRequest iprsr);
		IPolyQuerySetupResponse setVariables(IPolyResultSetRequest iprsr);
		void cancelVariables(IPolyResultSetRequest iprsr);
		IPolyQuerySetupResponse newQuerySetup(string s);
		IPolyMultiFactory getFactory();
		void closeConnection(IPolyQueryId ipqi);
	}
}
