/*
 * Wraps the one IPolyMeasure passed to the constructor and returns it unchanged from
 * getSingleMeasureInBackgroundFilter. That single value is what both positioning interfaces it
 * implements expose.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response
{
	[IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositionSingleBackgroundFilter"})]
	public class PipeMeasurePositioningSingleBackgroundFilter : java.lang.Object, dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositionSingleBackgroundFilter, dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositioning
	{
		// Set only in the constructor, with no null check, so a null measure is stored and later
		// returned as null.
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure singleMeasureInBackgroundFilter;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 152, 104, 103})]
		public PipeMeasurePositioningSingleBackgroundFilter(dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure singleMeasureInBackgroundFilter)
		{
			this.singleMeasureInBackgroundFilter = singleMeasureInBackgroundFilter;
		}
		// Virtual, so a subclass may return a different measure than the stored one.
		public virtual dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure getSingleMeasureInBackgroundFilter()
		{
			return singleMeasureInBackgroundFilter;
		}
	}
}
