namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	using IKVM.Attributes;
	using IQvDesignTimeInfo = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDesignTimeInfo;
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using IProviderQueryView = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView;

	///
	/// <summary>
	/// @exclude
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDesignTimeInfo" })]
	public interface IQvDesignTimeInfoInternal : IQvDesignTimeInfo
	{
		/// <summary>
		/// Used internally to setup query view design time info.
		/// </summary>
		/// <param name="iqv">
		///             the query view </param>
		/// <param name="ipqv">
		///             the provider query view
		/// @since 4.6 </param>
		void setupQvDesignTimeInfo(IQueryView iqv, IProviderQueryView ipqv);
	}

}
