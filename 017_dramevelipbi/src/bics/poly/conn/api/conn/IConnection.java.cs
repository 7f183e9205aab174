/*
 * A connection that sets client info, lists metadata objects, reports connection capabilities and
 * opens a query setup from a string. It also runs member and result-set requests and closes by
 * query id. The three type parameters in the Signature type the requests and the response.
 * newMembers takes a MemberRequestT, newResultSet takes a ResultRequestT, and both return
 * ResponseT, which is bound to IConnResultResponse. Here both requests are plain object, so
 * passing the wrong request type is not caught at compile time.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.conn
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Signature("<ResultRequestT:Ljava/lang/Object;MemberRequestT:Ljava/lang/Object;ResponseT::Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;>Ljava/lang/Object;")]
	public interface IConnection
	{
		void setClientInfo(dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo ipci);

		[Signature("<MetaDataT::Lcom/sap/ip/bi/bics/poly/api/response/querySetup/IPolyQueryMetaData;>(Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyMetaDataFactory<TMetaDataT;>;)Ljava/util/List<TMetaDataT;>;")]
		java.util.List getAvailableMetaDataObjects(dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMetaDataFactory ipmdf);

		dramevel.ip.bi.bics.poly.api.capabilities.connection.IPolyCapabilitiesConnection getConnectionCapabilities();

		dramevel.ip.bi.bics.poly.conn.api.querySetup.IConnQuerySetup newQuerySetup(string s);

		[Signature("(TMemberRequestT;)TResponseT;")]
		dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse newMembers(object o);

		[Signature("(TResultRequestT;)TResponseT;")]
		dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse newResultSet(object o);

		void closeConnection(dramevel.ip.bi.bics.poly.api.query.IPolyQueryId ipqi);
	}

}
