/*
 * A measure computed from a formula tree rooted at an IInaFormulaObject, plus an exception
 * aggregation setting.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.formula
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure"})]
	public interface IInaFormula : dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure {
		 
		dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject getRoot();

		 
		dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyExceptionAggregation getExceptionAggregation();
	}
}
