/*
 * Declares how measure members are obtained: an artificial result measure, an existing measure
 * looked up by name, and a variant of a given measure. It also inherits getPresentationType, and
 * in the Java form all results share the type parameter MemberT.
 */
using System;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;

namespace dramevel.ip.bi.bics.poly.conn.api.factory {
	
	[Signature("<MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnPresentationFactory;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.factory.IConnPresentationFactory" })]
	public interface IConnMemberFactoryForMeasures : IConnPresentationFactory {

		[Signature("()TMemberT;")]
		IPolyDrillableMember getArtificialResultMeasure();

		[Signature("(Ljava/lang/String;)TMemberT;")]
		IPolyDrillableMember getExistingMeasure(String name);

		// Input and output share MemberT, so the result can stand wherever the given measure
		// stood.
		[Signature("(TMemberT;ZI)TMemberT;")]
		IPolyDrillableMember getMeasureConsideringHierarchyState(IPolyDrillableMember ipdm, bool b, int i);

	}
}
