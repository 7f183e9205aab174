/*
 * A dimension that also supplies runtime measures, returned as a wildcard list of IInaMeasure
 * subtypes, for example restrictions or formulas.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaDimension"})]
	public interface IInaMeasureStructure : dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaDimension {
		 
		[IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaMeasure;>;")]
		java.util.List newRuntimeMeasures();
	}
}
