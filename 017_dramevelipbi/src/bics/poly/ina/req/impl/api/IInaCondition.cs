/*
 * Describes a condition on one measure: a compare operator, an integer value, and a list of drill
 * context id strings.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	public interface IInaCondition {
		 
		int getValue();

		 
		dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator getOperator();

		 
		dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure getMeasure();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		java.util.List getDrillContextIds();
	}
}
