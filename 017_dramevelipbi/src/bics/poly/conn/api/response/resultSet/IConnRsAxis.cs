/*
 * Gives an axis' drillables, each an IConnRsDrillable or a subtype, together with its tuple axis.
 */
using IKVM.Attributes;
using java.util;


namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet {
	public interface IConnRsAxis {

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsDrillable;>;")]
		List newDrillables();

		IConnTupleAxis newTuples();

	}
}
