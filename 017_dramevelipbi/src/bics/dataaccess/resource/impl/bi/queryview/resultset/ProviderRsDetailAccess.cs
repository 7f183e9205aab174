/*
 * Holds per-axis detail lists and sort flags for a result set, with separate storage for the ROWS
 * and COLUMNS axes only; both lists start empty and both flags start false.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
	using BicsProgrammErrorException = dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException;
	using IProviderRsDetailAccess = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess;
	using List = java.util.List;
	using ArrayList = java.util.ArrayList;
	public class ProviderRsDetailAccess : java.lang.Object, IProviderRsDetailAccess
	{
		public ProviderRsDetailAccess()
		{
			rowsDetails = new ArrayList();
			columnsDetails = new ArrayList();
			applySortingRows = false;
			applySortingColumns = false;
		}
		/// <summary>
		/// Returns the stored list itself rather than a copy, so callers add details by changing
		/// it; any axis other than ROWS or COLUMNS, including null, gets null.
		/// </summary>
		public virtual List getAxisDetails(Axis axis)
		{
			if ((object) axis == (object) Axis.ROWS)
			{
				return rowsDetails;
			}
			if ((object) axis == (object) Axis.COLUMNS)
			{
				return columnsDetails;
			}
			return null;
		}
		/// <summary>
		/// Unlike getAxisDetails, an axis other than ROWS or COLUMNS here calls
		/// BicsProgrammErrorException.fly and then throws BicsProgrammErrorException.
		/// </summary>
		public virtual bool applySorting(Axis axis)
		{
			if ((object) axis == (object) Axis.ROWS)
			{
				return applySortingRows;
			}
			if ((object) axis == (object) Axis.COLUMNS)
			{
				return applySortingColumns;
			}
			BicsProgrammErrorException.fly();
			throw new BicsProgrammErrorException();
		}
		/// <summary>
		/// Compares with Equals rather than by reference; an axis that is neither ROWS nor COLUMNS
		/// changes nothing, and a null axis throws on the Equals call.
		/// </summary>
		public virtual void setApplySorting(Axis axis, bool applySorting)
		{
			int i = applySorting ? 1 : 0;
			if (axis.Equals((object) Axis.ROWS))
			{
				applySortingRows = i != 0;
			}
			if (axis.Equals((object) Axis.COLUMNS))
			{
				applySortingColumns = i != 0;
			}
		}
		private readonly List rowsDetails;
		private readonly List columnsDetails;
		private bool applySortingRows;
		private bool applySortingColumns;
	}
}
