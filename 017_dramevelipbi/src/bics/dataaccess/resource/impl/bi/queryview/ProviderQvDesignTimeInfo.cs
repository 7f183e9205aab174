/*
 * Query-view design-time info that adds no behavior of its own: it only hands the provider query
 * view to the selector-level base class.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDesignTimeInfo"
	})]
	public class ProviderQvDesignTimeInfo : dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderDesignTimeInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDesignTimeInfo, dramevel.ip.bi.bics.dataaccess.consumer.selector.IDesignTimeInfo, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.@base.application.@base.IObject
	{
		// Forwards the query view to the base constructor unchanged and does nothing else.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 160, 103
		})]
		public ProviderQvDesignTimeInfo(ProviderQueryView queryView)
			: base(queryView)
		{
		}
	}
}
