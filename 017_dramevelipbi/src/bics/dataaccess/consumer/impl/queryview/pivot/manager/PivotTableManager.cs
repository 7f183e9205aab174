/*
 * Supplies the concrete momentum sections for BasePivotTableManager: the standard hook returns a
 * Section_I_MomentumStd, the hierarchical hook a Section_I_MomentumHier, and each wraps the
 * dataset it is given.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.momentum;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.manager
{
	public class PivotTableManager : BasePivotTableManager
	{
		[LineNumberTable(13), MethodImpl(MethodImplOptions.NoInlining)]
		public PivotTableManager()
		{
		}

		[LineNumberTable(16), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override ISection_I_Momentum createSection_I_Std(IAxisDynamicAttributes dataset)
		{
			// A new section is created on every call, and the dataset is handed over as is.
			return new Section_I_MomentumStd(dataset);
		}

		[LineNumberTable(20), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override ISection_I_Momentum createSection_I_Hier(IAxisDynamicAttributes dataset)
		{
			return new Section_I_MomentumHier(dataset);
		}
	}
}
