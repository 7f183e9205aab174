/*
 * Adapts a poly query measure to the INA request measure interface by keeping only the measure's
 * id.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using __String = System.String;
using __StringComparison = System.StringComparison;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{

	using IPolyMeasure = dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure;
	using IInaMeasure = dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure;

	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasure" }), Modifiers(Modifiers.Super)]
	internal sealed class InaMeasure : java.lang.Object, IInaMeasure
	{
		private readonly string measureName;

		[LineNumberTable(new byte[] { 159, 152, 104, 108}), MethodImpl(MethodImplOptions.NoInlining)]
		internal InaMeasure(IPolyMeasure polyMeasure)
		{
			// The id is read once here, so later getId calls return this captured string. A null
			// polyMeasure throws here.
			this.measureName = polyMeasure.getId();
		}

		/// <summary>
		/// {@inheritDoc} </summary>
		public string getId()
		{
			// Returns the id captured at construction.
			return measureName;
		}
	}

}
