/*
 * Formula constants keep their value as an untyped object in the abstract base, and each subclass
 * reports which constant type it holds. The double subclass boxes its argument into a
 * java.lang.Double before handing it to the base.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula
{
	using IInaFormulaConstant = dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaConstant;
	using IInaFormulaObject = dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaObject;
	using InaFormulaConstantType = dramevel.ip.bi.bics.poly.ina.req.impl.type.InaFormulaConstantType;

	internal abstract class AbstractInaFormulaConstant : java.lang.Object, IInaFormulaConstant, IInaFormulaObject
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
			// A null value renders as an empty string instead of throwing; otherwise the value's
			// own ToString supplies the text.
			return value != null ? ((java.lang.Object)value).ToString() : "";
		}
	}

	/// <summary>
	/// A double constant; the value is kept boxed.
	/// </summary>
	internal sealed class InaFormulaConstantDouble : AbstractInaFormulaConstant
	{
		internal InaFormulaConstantDouble(double value) : base(java.lang.Double.valueOf(value))
		{
		}

		/// <summary>
		/// The reported type has to agree with what the constructor boxed, so DOUBLE here pairs
		/// with the java.lang.Double stored by the base.
		/// </summary>
		public override InaFormulaConstantType getType()
		{
			return InaFormulaConstantType.DOUBLE;
		}
	}
}
