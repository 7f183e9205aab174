/*
 * Constant formula operand; a subtype of IPolyFormulaOperand that declares no members of its own.
 */
namespace dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object
{
	public interface IPolyFormulaOperandConstant :
		dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaOperand
	{
	}
}
