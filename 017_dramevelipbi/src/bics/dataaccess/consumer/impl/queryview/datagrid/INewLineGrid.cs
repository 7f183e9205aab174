namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid
{

	using IKVM.Attributes;
	using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
	using IResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;
	using ITableDesignMatrix = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix;


	///
	/// <summary>
	/// @exclude
	/// 
	/// @since 5.0
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IMemberGrid" })]
	public interface INewLineGrid : IMemberGrid
	{
		// Tuple for the dummy data entry line, used in place of a tuple from the result set.
		IRsAxisTuple getDummyDataEntryTuple();

		bool isInitialAsDefault();

		/// <summary>
		/// @since 4.2 </summary>
		bool isNewLineCheckUsed();

		/// <summary>
		/// @since 5.2
		/// </summary>
		bool syncHeaderDataCellTuples();

		/// <returns> true if changed data cells in a new line should be taken into account by new line check and submit </returns>
		bool isIncludeChangedDataCells();

		// Headers can be built or updated from a result set or from a table design matrix.
		bool createHeaders(IResultSet irs);

		bool updateHeaders(IResultSet irs);

		bool createHeaders(ITableDesignMatrix itdm);

		bool updateHeaders(ITableDesignMatrix itdm);

		// Removes new lines from the result set; setClearNewLinesAfterCheck controls whether this
		// happens after checkNewLines.
		void clearNewLinesFromResultSet();

		bool setClearNewLinesAfterCheck(bool b);

		bool isClearNewLinesAfterCheck();

		// Setter with a boolean result; it pairs with isInitialAsDefault above.
		bool setInitialAsDefault(bool b);

		// Grid-level version of IDataGridHeader.setNewMembersAllowed.
		bool setNewMembersAllowed(bool b);

		// Controls whether changed data cells in new lines are included in the new line check and
		// in submit.
		void setIncludeChangedDataCells(bool b);

		/// <returns> status </returns>
		/// <exception cref="DataGridException"> </exception>
		[Throws(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridException" })]
		bool checkNewLines(bool b);

		/// <returns> status </returns>
		/// <exception cref="DataGridException"> </exception>
		[Throws(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl.DataGridException" })]
		bool submitNewLines();

		// setUseNewLineCheckService sets whether the check service is used; this reports whether
		// it is supported.
		bool isNewLineCheckServiceSupported();

		/// <summary>
		/// @since 5.1
		/// </summary>
		bool setUseNewLineCheckService(bool b);
	}

}
