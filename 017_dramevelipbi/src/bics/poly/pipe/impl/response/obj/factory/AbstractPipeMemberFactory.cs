/*
 * Base for presentation factories that turn a presentation id into its presentation type by
 * scanning the drillable properties given at construction. Code in the same assembly may replace
 * the properties through the internal setter. getPresentationType always reads the current value.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.obj.factory
{
	
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.factory.IConnPresentationFactory" })]
	public abstract class AbstractPipeMemberFactory : java.lang.Object, dramevel.ip.bi.bics.poly.conn.api.factory.IConnPresentationFactory
	{
		
		internal dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties m_properties;
		protected internal dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties properties
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return this.m_properties;
			}
			internal set
			{
				this.m_properties = value;
			}
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 156, 104, 103 })]
		public AbstractPipeMemberFactory(dramevel.ip.bi.bics.poly.api.request.@base.IPolyDrillableProperties properties)
		{
			this.m_properties = properties;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 162, 108, 120, 113, 9, 232, 69 })]
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyPresentationType getPresentationType(string id)
		{
			// Scans the presentations in list order. The first presentation whose id equals the
			// given one wins, so duplicate ids resolve to the earliest. An id with no match falls
			// through to null.
			java.util.List presentations = this.properties.getPresentations();
			java.util.Iterator iterator = presentations.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation presentation = (dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation) iterator.next();
				if (java.lang.String.instancehelper_equals(presentation.getId(), id))
				{
					return presentation.getPresentationType();
				}
			}
			return null;
		}
	}
}
