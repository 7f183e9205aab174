/*
 * Shared by formulas, formula modules and formula elements: reports validity and the pre-existing
 * measures and formulas a formula references.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula
{
	public interface IMokuFormulaBase
	{
		bool isValid();
		java.util.Set /*<dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure>*/ getReferencedPreExistingMeasures();
		java.util.Set /*<dramevel.ip.bi.bics.poly.provider.obj.measure.formula.IMokuFormula>*/ getReferencedFormulas();
	}
}
