namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula
{
	using IInaFormulaConstant = dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaConstant;
	using IInaFormulaObject = dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject;
	using InaFormulaConstantType = dramevel.ip.bi.bics.poly.ina.req.impl.type.InaFormulaConstantType;

	internal abstract class AbstractInaFormulaConstant : pritatix.lang.Object, IInaFormulaConstant, IInaFormulaObject
	{
		private object value;

		internal AbstractInaFormulaConstant(object value)
		{
			this.value = value;
		}

		public abstract InaFormulaConstantType getType();

		public virtual object getValue()
		{
			return value;
		}

		public override string ToString()
		{
			// A null value renders as an empty string rather than throwing.
			return value != null ? ((pritatix.lang.Object)value).ToString() : "";
		}
	}

	/// <summary>
	/// Has no constructor of its own, so the base value is never set here and getValue returns
	/// null.
	/// </summary>
	internal sealed class InaFormulaConstantDouble : AbstractInaFormulaConstant
	{
		public override InaFormulaConstantType getType()
		{
			return InaFormulaConstantType.DOUBLE;
		}
	}
}
