/*
 * Joins the internal result set base with the public blended result set interface and adds one
 * setup method.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.blending
{
	using IKVM.Attributes;
	using IResultSetBaseInt = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBaseInt;
	using IResultSetBlended = dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IResultSetBlended;
	using IResultSetManagerBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsResultSetManagerBase;
	using IProviderBlendedQueryView = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderBlendedQueryView;

	///
	/// <summary>
	/// @exclude
	/// @since 5.0
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBaseInt", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending.IResultSetBlended" })]
	public interface IResultSetBaseBlendedInternal : IResultSetBaseInt, IResultSetBlended
	{

		// Takes a result set manager, the internal query view and a blended provider query view;
		// the alias IResultSetManagerBase refers to IRsResultSetManagerBase.
		void setupResultSetBlended(IResultSetManagerBase irrsmb, IQueryViewInternal iqvi, IProviderBlendedQueryView ipbqv);

	}

}
