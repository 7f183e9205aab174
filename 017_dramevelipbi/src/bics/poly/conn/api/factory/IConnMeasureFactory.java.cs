/*
 * Creates measures of type MeasureT, either as plain measures or as nodes. It also returns an
 * IPolyInfoObjectAncillaryFactory, the same type the dimension factory offers.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.factory
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>Ljava/lang/Object;")]
	public interface IConnMeasureFactory
	{
		dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory getAncillaryFactory();

		/// <summary>
		/// Takes four strings, a value type, a fifth string, a unit definition and a bool. Four
		/// adjacent string parameters make the argument order easy to get wrong.
		/// </summary>
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/query/member/measure/preexisting/IPolyUnitDefinition;Z)TMeasureT;")]
		dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure newMeasure(string s1, string s2, string s3, string s4, dramevel.ip.bi.bics.poly.api.types.PolyValueType pvt, string s5, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition ipud, bool b);

		/// <summary>
		/// According to the Signature, this takes the same eight parameters as newMeasure, then a
		/// MeasureT and an int. It returns the same MeasureT type, so the result of one call can be
		/// passed as the MeasureT argument of another.
		/// </summary>
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/query/member/measure/preexisting/IPolyUnitDefinition;ZTMeasureT;I)TMeasureT;")]
		dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure newMeasureNode(string s1, string s2, string s3, string s4, dramevel.ip.bi.bics.poly.api.types.PolyValueType pvt, string s5, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition ipud, bool b, dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure ipm, int i);
	}

}
