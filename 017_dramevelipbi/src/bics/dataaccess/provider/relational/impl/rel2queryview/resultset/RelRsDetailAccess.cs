namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	using IKVM.Attributes;
	using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
	using IProviderRsDetailAccess = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess;
	using IProviderRsDetailAccessCharacteristicContext = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext;
	using List = java.util.List;
	using ArrayList = java.util.ArrayList;

	/// <summary>
	/// Provide access to the details which were used to evaluate the result set.
	/// 
	/// </summary>
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess"})]
	public sealed class RelRsDetailAccess : java.lang.Object, IProviderRsDetailAccess
	{
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDetailAccessCharacteristicContext;>;")]
		private readonly List rowsDetails;
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDetailAccessCharacteristicContext;>;")]
		private readonly List columnsDetails;

		/// <summary>
		/// Returns the definition of requested tracking attributes on the specified axis.
		/// If no tracking attributes where specified on this axis, or if the specified axis is the filter axis, <code>null</code> is returned.
		/// </summary>
		/// <param name="axis">the specified axis </param>
		/// <returns> the tracking attribute context </returns>
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Axis;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDetailAccessCharacteristicContext;>;")]
		public List getAxisDetails(Axis axis)
		{
			// Only rows and columns carry details; the filter axis and any other value give null.
			if (Axis.ROWS == axis)
			{
				// The live list is returned, so callers fill it in place.
				return rowsDetails;
			}
			else if (Axis.COLUMNS == axis)
			{
				return columnsDetails;
			}
			return null;
		}

		internal RelRsDetailAccess()
		{
			// Both lists start empty and are never replaced, so rows and columns always return
			// non-null lists.
			rowsDetails = new ArrayList();
			columnsDetails = new ArrayList();
		}

		// Sorting is never applied on any axis by this relational result set.
		public bool applySorting(Axis axis) => false;

		// Intentionally ignores the request, keeping applySorting constant.
		public void setApplySorting(Axis axis, bool applySorting)
		{
		}
	}
}
