using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	/// <summary>
	/// Represents an object that belongs to a query view.
	/// </summary>
	public interface IQvContext : IContext
	{
		/// <summary>
		/// Returns the query view this object belongs to.
		/// </summary>
		IQueryView getQueryView();
		/// <summary>
		/// Redeclared with new to narrow IContext.getSelector to IQueryView. Calls through
		/// IQvContext bind here.
		/// </summary>
		new IQueryView getSelector();
	}
}
