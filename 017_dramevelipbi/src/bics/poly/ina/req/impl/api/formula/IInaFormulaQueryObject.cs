namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.formula
{
	/// <summary>
	/// A formula operand that names a query object, such as a measure or a dimension, by its id.
	/// </summary>
	public interface IInaFormulaQueryObject :
		dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject
	{
		string getId();
	}
}
