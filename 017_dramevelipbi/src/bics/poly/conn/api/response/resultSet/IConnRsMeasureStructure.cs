/*
 * Counterpart of IConnRsDimension for measures: it is drillable and identifiable, and builds a
 * member factory from one measure member factory.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.id;
using dramevel.ip.bi.bics.poly.conn.api.factory;


namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet {
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnRsDrillable" })]
	public interface IConnRsMeasureStructure : IConnRsDrillable, IPolyIdentifiable {

		// Unlike the dimension form, this takes no attribute factory; the result shares T with the
		// measure factory.
		[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>(Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnMemberFactoryForMeasures<TT;>;)Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsDrillableMemberFactory<TT;>;")]
		IConnRsDrillableMemberFactory newMemberFactory(IConnMemberFactoryForMeasures icmffm);
	}
}
