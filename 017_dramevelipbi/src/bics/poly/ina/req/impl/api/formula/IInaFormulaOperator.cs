/*
 * An inner formula tree node that applies an operator type to a list of argument objects.
 * Arguments may be constants or further operators, so formulas can nest to any depth.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.formula
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject"})]
	public interface IInaFormulaOperator : dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject {
		 
		dramevel.ip.bi.bics.poly.ina.@internal.reqresp.type.InaFormulaOperatorType getOperatorType();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/formula/IInaFormulaObject;>;")]
		java.util.List getArguments();
	}
}
