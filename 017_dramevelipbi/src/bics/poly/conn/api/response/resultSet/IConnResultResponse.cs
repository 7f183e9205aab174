/*
 * Exposes a result set's state, one axis per PolyAxis value, and the data axis. It also lists the
 * query ids of sources with duplicated measures; these ids are made from strings by the
 * IConnQueryIdFactory the caller passes in.
 */
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.poly.api.response.resultSet;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.conn.api.factory;

namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet {
	public interface IConnResultResponse {

		PolyResultSetState getState();
		IConnRsAxis getAxis(PolyAxis pa);
		IConnDataValueAxis getDataAxis();
		[Signature("(Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnQueryIdFactory;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;>;")]
		List getSourcesWithDuplicatedMeasures(IConnQueryIdFactory icqif);

	}
}
