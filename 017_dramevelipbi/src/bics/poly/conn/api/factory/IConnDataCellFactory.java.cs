/*
 * Builds one data cell of type T from an untyped value, a PolyValueException, a bool and an
 * IPolyUnitDefinition. The Signature fixes T as an IPolyDataCell subtype.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.factory
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;")]
	public interface IConnDataCellFactory
	{
		[Signature("(Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueException;ZLcom/sap/ip/bi/bics/poly/api/query/member/measure/preexisting/IPolyUnitDefinition;)TT;")]
		dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell newDataCell(object o, dramevel.ip.bi.bics.poly.api.types.PolyValueException pve, bool b, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition ipud);
	}

}
