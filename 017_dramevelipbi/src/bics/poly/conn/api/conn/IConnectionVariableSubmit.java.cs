/*
 * Three calls on variables, each taking an IPolyResultSetRequest. submitVariables and setVariables
 * return an IConnQuerySetup, while cancelVariables returns nothing.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.conn
{
	using System.Runtime.CompilerServices;

	public interface IConnectionVariableSubmit
	{
		dramevel.ip.bi.bics.poly.conn.api.querySetup.IConnQuerySetup submitVariables(dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest iprsr);

		dramevel.ip.bi.bics.poly.conn.api.querySetup.IConnQuerySetup setVariables(dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest iprsr);

		void cancelVariables(dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest iprsr);
	}

}
