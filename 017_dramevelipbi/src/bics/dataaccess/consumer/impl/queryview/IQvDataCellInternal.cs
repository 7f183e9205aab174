namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{

	using IKVM.Attributes;
	using IQvDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell;
	using ICustomParameterContainerBase = dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase;

	///
	/// <summary>
	/// @exclude
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess", "dramevel.ip.bi.bics.dataaccess.base.ICustomParameterContainerBase" })]
	public interface IQvDataCellInternal : IQvDataCell, IObjectProviderAccess, ICustomParameterContainerBase
	{

		/// <summary>
		/// Decides wether computation has to be made on a Java List or if
		/// DataProvider supports it.
		/// </summary>
		/// <returns> true if dp support it </returns>
		bool supportsNativeListCalculation();
	}

}
