/*
 * Declares a formula module that holds a root formula element and points back to the IMokuFormula
 * containing it.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula
{
	public interface IMokuFormulaModule :
		dramevel.ip.bi.bics.poly.provider.obj.measure.formula.IMokuFormulaBase,
		dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyMeasureRuntime
	{
		dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element.IMokuFormulaElement getRootElement();
		/// <summary>
		/// The setter takes the provider formula element type, while getRootElement returns the
		/// narrower IMokuFormulaElement.
		/// </summary>
		void setRootElement(dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaElement ipqfe);
		string getDefaultPrefix();
		dramevel.ip.bi.bics.poly.provider.obj.measure.formula.IMokuFormula getContainer();
	}
}
