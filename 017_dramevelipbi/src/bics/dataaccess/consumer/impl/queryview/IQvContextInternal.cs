/*
 * Joins the public query view context with the selector context base, and gives internal query
 * view access through two getters.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{

	using IKVM.Attributes;
	using IQvContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext;
	using IContextBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase;

	///
	/// <summary>
	/// @exclude
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase" })]
	public interface IQvContextInternal : IQvContext, IContextBase
	{

		// Returns the internal query view type rather than the public one.
		IQueryViewInternal getQueryViewBase();

		IQueryViewInternal getSelectorBase();

	}

}
