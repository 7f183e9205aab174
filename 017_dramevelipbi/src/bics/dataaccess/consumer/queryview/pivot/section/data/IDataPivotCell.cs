using IKVM.Attributes;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;


namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data
{
	/// <summary>
	/// Data section cell. The set overloads fill a cell in one call from the result set data cell
	/// and a cell type, plus position ints and flags. The overloads differ only in how many ints
	/// and flags they take, so argument order must match the overload chosen.
	/// </summary>
	[Implements(new[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell" })]
	public interface IDataPivotCell : IPivotCell
	{
	    /**
	     * set the values of a data cell.
	     * @param ia - IApplication - dramevel.ip.bi.base.application.IApplication
	     * @param irdc - IRsDataCell - dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell
	     * @param ct - CellType - dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.CellType
	     */
	    void set(IApplication ia, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell irdc, CellType ct, int i1, int i2, bool b1, bool b2, bool b3, bool b4);

		/**
		 * set the values of a data cell.
		 * @param ia - IApplication - dramevel.ip.bi.base.application.IApplication
		 * @param irdc - IRsDataCell - dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell
		 * @param ct - CellType - dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.CellType
		 */
		void set(IApplication ia, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell irdc, CellType ct, int i1, int i2, int i3, int i4, bool b1, bool b2, bool b3, bool b4);


		// Data cell lock state; it is kept apart from isInteractionAllowed on the base cell.
		bool isLocked();



		// Widest set overload, taking one more flag than the four-int form above.
		void set(IApplication ia, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell irdc, CellType ct, int i1, int i2, int i3, int i4, bool b1, bool b2, bool b3, bool b4,bool b5);


	}
}
