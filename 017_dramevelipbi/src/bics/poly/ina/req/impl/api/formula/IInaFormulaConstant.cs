/*
 * A formula tree leaf that holds an untyped value along with its InaFormulaConstantType.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.formula
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject"})]
	public interface IInaFormulaConstant : dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject {
		 
		object getValue();

		 
		dramevel.ip.bi.bics.poly.ina.req.impl.type.InaFormulaConstantType getType();
	}
}
