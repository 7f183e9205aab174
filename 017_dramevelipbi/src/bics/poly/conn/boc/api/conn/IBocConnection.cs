/*
 * Declares a connection that, beyond IConnection and IPolyCloseable, exposes its HTTP access, its
 * ISacSession, its client info and a connection callback that can be set. In the Java form its
 * IConnection is typed with IBocResultSetRequest, IBocMemberRequest and IConnResultResponse as the
 * request and response types.
 */
using System;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.connection.resource;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.poly.conn.api.conn;
using dramevel.ip.bi.bics.poly.conn.boc.api.request.member;
using dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.conn.boc.api.conn {

	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.conn.IConnection", "dramevel.ip.bi.bics.poly.api.connection.resource.IPolyCloseable" })]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/conn/api/conn/IConnection<Lcom/sap/ip/bi/bics/poly/conn/boc/api/request/resultset/IBocResultSetRequest;Lcom/sap/ip/bi/bics/poly/conn/boc/api/request/member/IBocMemberRequest;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;>;Lcom/sap/ip/bi/bics/poly/api/connection/resource/IPolyCloseable;")]
	public interface IBocConnection : IConnection, IPolyCloseable {

		IHttp getHttp();

		ISacSession getSacSession();

		// Setter paired with getCallbackFactory; both use IPolyConnectionCallback.
		void setCallbackFactory(IPolyConnectionCallback ipcc);

		IPolyConnectionCallback getCallbackFactory();

		IPolyClientInfo getClientInfo();

	}
}
