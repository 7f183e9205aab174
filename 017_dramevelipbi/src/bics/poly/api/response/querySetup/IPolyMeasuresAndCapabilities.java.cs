/*
 * Pairs a list of MeasureT measures with an IPolyCapabilitiesFromQueryMeasures object, so one call
 * returns both.
 */
namespace dramevel.ip.bi.bics.poly.api.response.querySetup
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Signature("<MeasureT::Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;>Ljava/lang/Object;")]
	public interface IPolyMeasuresAndCapabilities
	{
		[Signature("()Ljava/util/List<TMeasureT;>;")]
		java.util.List getMeasures();

		dramevel.ip.bi.bics.poly.api.capabilities.query.IPolyCapabilitiesFromQueryMeasures getMeasureCapabilities();
	}

}
