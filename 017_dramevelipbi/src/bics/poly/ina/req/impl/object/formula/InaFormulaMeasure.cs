/*
 * Adapts a measure to the formula query object interface by handing back that measure's id.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula
{
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;

	[Implements(new string[] {"dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaQueryObject"})]
	public class InaFormulaMeasure : java.lang.Object, dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaQueryObject
	{
		// Set once by the internal constructor. If the constructor was given null, getId throws
		// NullReferenceException.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure measure;
		
		[
			LineNumberTable(new byte[] { 159, 152, 104, 103 }),
			MethodImpl(MethodImplOptions.NoInlining)
		]
		internal InaFormulaMeasure(dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure measure)
		{
			InaFormulaMeasure inaFormulaMeasure = this;
			this.measure = measure;
		}

		[
			LineNumberTable(16),
			MethodImpl(MethodImplOptions.NoInlining)
		]
		public virtual string getId()
		{
			return measure.getId();
		}
	}
}
