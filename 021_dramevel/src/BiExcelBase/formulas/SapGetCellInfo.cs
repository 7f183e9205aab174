/*
 * Answers a worksheet query about a single crosstab cell: it resolves an Excel range to a grid
 * model object and returns a string, a string array or an Excel error value. The property names
 * DIMENSION, SELECTION, DATASOURCE and CROSSTAB are matched case-insensitively. Execute first
 * finds the owning grid item and can answer early when its query view has no synced or validated
 * result set. It lifts refresh and redisplay pauses only for the context lookup.
 * GetCellInfoSelection collects the measure and characteristic members behind a cell, and
 * GetArrayFromSelection lays them out as a three-row array.
 */
using System;
using SapDataAccess = dramevel.ip.bi.bics.dataaccess.consumer;
using SapDataAccessBase = dramevel.ip.bi.bics.dataaccess.@base;
using SapBasis = dramevel.ip.bi.@base.application.@base;
using SapGrid = dramevel.ip.bi.pioneer.core.models.grid;
using SapSelector = dramevel.ip.bi.bics.dataaccess.consumer.selector;
using SapPioCore = dramevel.ip.bi.pioneer.core;
using SapPioCommon = dramevel.ip.bi.pioneer.common;
using SapPioExcel = dramevel.ip.bi.pioneer.excel;
using SapXl = dramevel.ip.bi.pioneer.excel.xl;
using System.Collections;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

namespace BiExcelBase.formulas
{
	public class SapGetCellInfo: SapVbaBase
	{
		/// <summary>
		/// The dimensions argument is read only for SELECTION, as a semicolon-separated filter of
		/// characteristic names.
		/// </summary>
		public static object Execute(String commandName, SapXl.IRange range, /*optional*/ String property, String dimensions)
		{
			object retValue = null;
			property = property ?? string.Empty;
			EaMultiRange multirange = new EaMultiRange();
			multirange.CreateFromXlRange(range, EaSession.Instance.ActiveWbApplication);

			/* try to get interesting cell from selection. */
			/* temporarily disable refresh and redisplay, may trigger recalculation if prompts are involved - which might lead to problems. */
			bool oldModelApplicationValue = EaSession.Instance.ActiveWbApplication.IsRefreshPaused;
			// The saved value is restored in the finally block, which also runs when one of the
			// early returns inside the try is taken.
			EaSession.Instance.ActiveWbApplication.IsRefreshPaused = false;
			EaCommandContext cxt = null;
			bool? oldValue = null;
			EaItemGrid dataProviderItem = null;
			try
			{
				// This first lookup is used only to reach the owning grid item and check its
				// result-set state. The cell itself comes from the second lookup further down.
				EaCommandContext contextFullSelection = EaSession.Instance.GetContextFromRange(multirange, true);

				if (contextFullSelection.FirstView?.ModelObject != null)
				{
					dataProviderItem = contextFullSelection.FirstView.ModelObject as EaItemGrid;
					if (dataProviderItem != null)
					{
						/* If refresh or redisplay is paused, there is no guarantee that everything was calculated */
						/* If application has no result set (e.g. no commands executed before) -> trigger calculation */
						if (oldModelApplicationValue || dataProviderItem.DataProvider.IsRedisplayPaused)
						{
							// With no usable result set, only DATASOURCE and CROSSTAB can still be
							// answered, because they come from keys rather than from cell data.
							if (!dataProviderItem.DataProvider.CrQueryView.QueryView.hasInSyncResultSet() || !dataProviderItem.DataProvider.CrQueryView.QueryView.isValidated())
							{
								// property was replaced by an empty string on entry if it was omitted,
								// so it can be dereferenced here and below.
								if (property.Equals("DATASOURCE", StringComparison.InvariantCultureIgnoreCase))
								{
									return dataProviderItem.DataProvider.Key.StringValue;
								}
								if (property.Equals("CROSSTAB", StringComparison.InvariantCultureIgnoreCase))
								{
									return dataProviderItem.Key.StringValue;
								}
								// Any other property, including an empty one, gets #N/A together
								// with a selection error that names the crosstab.
								SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.SelectionInvalid, dataProviderItem.Key.StringValue);
								return new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
							}
						}
						/* redisplay causes access violation issues (unmanaged calls to unmanaged code) and may also lead to performance issues. */
						if (dataProviderItem.DataProvider.IsRedisplayPaused)
						{
							// The old value is recorded only when this method changes it, so the
							// finally block restores nothing it did not touch.
							oldValue = dataProviderItem.DataProvider.IsRedisplayPaused;
							dataProviderItem.DataProvider.IsRedisplayPaused = false;
						}
					}
				}

				// The context from this second lookup, made with false, supplies the model object
				// that every property branch below reads.
				cxt = EaSession.Instance.GetContextFromRange(multirange, false);
			}
			finally
			{
				EaSession.Instance.ActiveWbApplication.IsRefreshPaused = oldModelApplicationValue;
				if (dataProviderItem != null && oldValue.HasValue)
					dataProviderItem.DataProvider.IsRedisplayPaused = oldValue.Value;
			}



			// A missing context, a missing view or an empty model object all map to #REF.
			if (cxt == null || cxt.FirstView == null || cxt.FirstView.ModelObject is EaEmpty)
			{
				SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidCellRef);
				retValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrRef);
			}
			else
			{
				SapGrid.cell.ICrGridCell gridCell = cxt.FirstView.ModelObject as SapGrid.cell.ICrGridCell;
				// The model object is either a single grid cell or a whole grid item; each
				// property branch checks whichever form it can use.
				CrModelItemGrid item = cxt.FirstView.ModelObject as CrModelItemGrid;

				if (property.Equals("DIMENSION", System.StringComparison.InvariantCultureIgnoreCase))
				{
					if (gridCell != null)
					{
						retValue = GetCellInfoDimension(gridCell);
					}
				}
				else if (property.Equals("SELECTION", System.StringComparison.InvariantCultureIgnoreCase))
				{
					if (gridCell != null)
					{
						retValue = GetCellInfoSelection(gridCell, dimensions);
					}
				}
				else if (property.Equals("DATASOURCE", System.StringComparison.InvariantCultureIgnoreCase))
				{
					// DATASOURCE and CROSSTAB take the grid item directly when the range maps to
					// it, and otherwise go through the cell's grid.
					if (item != null)
					{
						retValue = item.DataProvider.Key.StringValue;
					}
					else if (gridCell != null)
					{
						retValue = gridCell.Grid.ModelItem.DataProvider.Key.StringValue;
					}
				}
				else if (property.Equals("CROSSTAB", StringComparison.InvariantCultureIgnoreCase))
				{
					if (item != null)
					{
						retValue = item.Key.StringValue;
					}
					else if (gridCell != null)
					{
						retValue = gridCell.Grid.ModelItem.Key.StringValue;
					}
				}
				else
				{
					// An omitted property was turned into an empty string on entry, so it is
					// reported as missing rather than invalid.
					if (string.IsNullOrEmpty(property))
						SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Property");
					else
						SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Property", property);
					retValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
				}

				// A known property whose branch produced nothing, such as DIMENSION on a non-cell
				// object, ends as #REF.
				if (retValue == null)
				{
					SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidCellRef);
					retValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrRef);
				}
			}

			return retValue;
		}

		private static object GetCellInfoDimension(SapGrid.cell.ICrGridCell gridCell)
		{
			object retValue;
			// Only characteristic cells yield a 2x1 array holding the data source key and the
			// characteristic name. Other grid cells get #N/A.
			if (gridCell is SapGrid.cell.ICrCharacteristicCell characteristicCell)
			{
				retValue = new string[,] { 
					{ characteristicCell.Grid.ModelItem.DataProvider.Key.StringValue },
					{ characteristicCell.CrQvCharacteristic.GetName() } };
			}
			else
				retValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
			return retValue;
		}

		private static object GetCellInfoSelection(SapGrid.cell.ICrGridCell gridCell, string dimensions)
		{
			object retValue = null;
			Hashtable dimensionsNameHashtable = null;
			if (!string.IsNullOrEmpty(dimensions))
			{
				// Keys are trimmed and values are kept as typed: "A; B" gives the keys "A" and
				// "B". Two names that are equal after trimming make Hashtable.Add throw. An empty
				// argument leaves the table null, which is passed on unchanged as the filter.
				string[] values = dimensions.Split(';');
				dimensionsNameHashtable = new Hashtable(values.Length);
				for (int i = 0; i < values.Length; ++i)
				{
					dimensionsNameHashtable.Add(values[i].Trim(), values[i]);
				}
			}
			switch (gridCell)
			{
				// Both guarded cases share one body: data cells count only when they have a
				// result-set cell, and tuple element cells only when they are not new-line cells.
				// Any other cell goes to the #N/A default.
				case SapGrid.sectionIV.ICrDataCell dataCell when dataCell.RsDataCell != null:
				case SapGrid.sectionIII.ICrTupleElementCell textCell when !textCell.IsNewLineCell:
				{
					SapSelector.IInfoObjectMember measure = null;
					System.Collections.Generic.List<SapDataAccess.queryview.IQvCharacteristicMember> members = null;
					// The inner switch dispatches on type again to pick the helper that matches
					// the cell kind.
					switch (gridCell)
					{
						case SapGrid.sectionIV.ICrDataCell selectedDataCell:
							EaFormulaHelper.GetSelectionFromDataCell(selectedDataCell.RsDataCell,
								true, dimensionsNameHashtable, out measure, out members);
							break;
						case SapGrid.sectionIII.ICrTupleElementCell selectedTextCell:
							EaFormulaHelper.GetSelectionFromAxisTuple(selectedTextCell.Tuple, true, dimensionsNameHashtable, out measure,
								out members);
							break;
					}

					// When a filter is given, the measure is dropped unless its characteristic's
					// name is among the filter keys.
					if (dimensionsNameHashtable != null && measure != null && !dimensionsNameHashtable.Contains(((SapDataAccess.queryview.IQvCharacteristicMember)measure).getCharacteristic().getName()))
					{
						measure = null;
					}

					retValue = GetArrayFromSelection(gridCell.Grid.ModelItem.DataProvider, measure, members);
					break;
				}
				// Scaling cells read their selection from the axis tuple, the same way as text
				// cells, but with no measure filter applied afterwards.
				case SapGrid.sectionIII.ICrScalingCell scalingCell:
				{
					SapSelector.IInfoObjectMember scalingMeasure = null;
					System.Collections.Generic.List<SapDataAccess.queryview.IQvCharacteristicMember> scalingMembers = null;
					EaFormulaHelper.GetSelectionFromAxisTuple(scalingCell.Tuple, true, dimensionsNameHashtable, out scalingMeasure,
						out scalingMembers);
					retValue = GetArrayFromSelection(scalingCell.Grid.ModelItem.DataProvider, scalingMeasure, scalingMembers);
					break;
				}
				default:
					retValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
					break;
			}

			return retValue;
		}

		private static object GetArrayFromSelection(SapPioCore.models.ICrDataProvider dataProvider, SapSelector.IInfoObjectMember measure,
			System.Collections.Generic.List<SapDataAccess.queryview.IQvCharacteristicMember> members)
		{

			// iRows is 1 when a measure exists and 0 otherwise, and it is the column offset for
			// the members. For example, a measure plus 2 members gives iRows 1 and iColumns 3. The
			// measure fills column 0 and the members fill columns 1 and 2. With neither, iColumns
			// is 0 and #VALUE is returned.
			int iRows = measure == null ? 0 : 1;
			int iColumns = members == null ? iRows : iRows + members.Count;

			if (iColumns < 1)
				return new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);

			// Each column holds the data source key in row 0, the characteristic name in row 1 and
			// the member key in display form in row 2.
			var dataArray = new string[3, iColumns];

			// The HANA flag is computed once and passed to every GetMemberKey call.
			var isHana = SapPioCore.utils.CrResultSetCache.IsHanaDataSource(dataProvider.CrQueryView);
			if (measure != null)
			{
				SapBasis.IObject characteristic = ((SapDataAccess.queryview.IQvCharacteristicMember)measure).getCharacteristic();
				dataArray[0, 0] = dataProvider.Key.StringValue;
				dataArray[1, 0] = characteristic.getName();
				dataArray[2, 0] = SapPioCore.utils.CrResultSetCache.GetMemberKey(measure,
					SapDataAccessBase.constants.Presentation.DISPLAY_KEY, isHana);
			}

			// This loop runs members.Count times. When members is null, iColumns equals iRows, so
			// the loop body never runs.
			for (int i = 0; i < iColumns - iRows; ++i)
			{
				SapBasis.IObject characteristic = members[i].getCharacteristic();
				dataArray[0, i + iRows] = dataProvider.Key.StringValue;
				dataArray[1, i + iRows] = characteristic.getName();
				dataArray[2, i + iRows] = SapPioCore.utils.CrResultSetCache.GetMemberKey(members[i], SapDataAccessBase.constants.Presentation.DISPLAY_KEY,
					isHana);
			}

			return dataArray;
		}
	}
}
