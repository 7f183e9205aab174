/*
 * Creates the cells of a pivot table: data and header cells, and title, scaling, twin and select
 * cells. Some are built without arguments and some from pivot table settings, title states and an
 * axis.
 */
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell
{
	using IPivotTableSettings = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings.IPivotTableSettings;
	using ITitleState = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState;
	using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
	using IDataPivotCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data.IDataPivotCell;
	using IHeaderPivotCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderPivotCell;
	using CustomObjectFactory = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory;

	/// <summary>
	/// Subcomponent: PIVOT
	/// </summary>

	public interface IPivotCellFactory
	{

		/// <summary>
		/// Factory obtained through CustomObjectFactory.create with the component BICS and the key
		/// PIVOT_CELL_FACTORY.
		/// </summary>
		static readonly CustomObjectFactory FACTORY = dramevel.ip.bi.@base.service.objectfactory.CustomObjectFactory.create("BICS", "PIVOT_CELL_FACTORY");

		IDataPivotCell createDataCell();

		IHeaderPivotCell createHeaderCell();

		IPivotCell createTitleCell();

		IPivotCell createScalingCell();

		IPivotCell createTwinCell();

		/// <summary>
		/// Twin cell built from the table settings plus separate row and column title states.
		/// </summary>
		IPivotCell createTwinCell(IPivotTableSettings pivotTableSetting, ITitleState rowTitle, ITitleState colTitle);

		/// <summary>
		/// Title cell for one axis position, with a flag for column suppression.
		/// </summary>
		IPivotCell createTitleCell(IPivotTableSettings pivotTableSetting, ITitleState title, Axis position, bool columnSuppression);

		/// <summary>
		/// Select cell for an axis, shaped by maximized and outer momentum flags.
		/// </summary>
		IPivotCell createSelectCell(Axis axis, bool isMaximized, bool isOuterMomentum);

	}
}
