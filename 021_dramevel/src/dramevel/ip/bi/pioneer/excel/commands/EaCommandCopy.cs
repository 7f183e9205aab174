/*
 * Copies one selected Pioneer model in Excel, a data provider, grid, chart or whole worksheet with
 * its dependent items, as an undoable command. ExecuteCommand takes exactly one template from
 * FindTemplateList and passes it to CopyModel. CopyModel's copy helpers record each copy in
 * mDoneInfoDic as original factory info mapped to the new key, and on the first run also in
 * mUndoInfoList. That map is then kept as mRedoInfoDic. Undo deletes the mUndoInfoList models in
 * reverse dependency order, and Redo sets mIsRedo and reruns ExecuteCommand so the helpers reuse
 * the recorded keys. Grid and chart copies take their target range from a range picker dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.controls;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.Interfaces.Profiling;

namespace dramevel.ip.bi.pioneer.excel.commands
{
	/// <summary>
	/// This command copies a selection of Pioneer Items
	/// </summary>
	[Serializable]
	public class EaCommandCopy : CoCommandBase
	{
		/// <summary>
		/// List of all Pioneer models to which the the command is applicable
		/// </summary>
		public List<ICrModel> TemplateList
		{
			get
			{
				// The backing field is [NonSerialized], and field initializers do not run on
				// binary deserialization, so it can be null here; the getter then replaces it with
				// an empty list.
				if (mTemplateList == null)
				{
					mTemplateList = new List<ICrModel>();
				}

				return mTemplateList;
			}
			set
			{
				mTemplateList = value;
			}

		}

		/// <summary>
		/// Holds the single model to copy, filled by FindTemplateList when empty or set from
		/// outside through TemplateList.
		/// </summary>
		[NonSerialized]
		private List<ICrModel> mTemplateList = new List<ICrModel>();

		/// <summary>
		/// Set by Redo and not reset afterwards. While true, the copy helpers take new keys from
		/// mRedoInfoDic instead of creating them, and mUndoInfoList and the variable helper keep
		/// what the first run recorded.
		/// </summary>
		[NonSerialized]
		private bool mIsRedo;

		/// <summary>
		/// Data providers cloned during a first run. Their keys are passed to
		/// mVarContextChangeHelper after the copy, and then the list is set to null.
		/// </summary>
		[NonSerialized]
		private List<ICrDataProvider> mDataProviderCopies = new List<ICrDataProvider>();

		/// <summary>
		/// Per-run map from each original model's factory info to the key of its copy. The helpers
		/// use it to avoid copying a shared data provider or grid twice, and Dictionary.Add makes a
		/// second copy of the same original in one run throw.
		/// </summary>
		[NonSerialized]
		private Dictionary<CoModelFactoryInfo, string> mDoneInfoDic;

		/// <summary>
		/// The mDoneInfoDic instance of the first run. On redo every helper reads the new key from
		/// here, so a missing entry throws KeyNotFoundException.
		/// </summary>
		[NonSerialized]
		private Dictionary<CoModelFactoryInfo, string> mRedoInfoDic;

		/// <summary>
		/// Factory infos of the created models, filled only on the first run; Undo resolves and
		/// deletes them.
		/// </summary>
		[NonSerialized]
		private List<CoModelFactoryInfo> mUndoInfoList;

		/// <summary>
		/// Created on the first run and reused by Undo and Redo to revert or restore the data
		/// provider additions.
		/// </summary>
		[NonSerialized]
		protected CrVarContextChangeCommandHelper mVarContextChangeHelper;

		/// <summary>
		/// Maps a source chart item key to the position of its chart object in the source sheet's
		/// ChartObjects; CopyChart uses the same position on the copied sheet.
		/// </summary>
		[NonSerialized]
		private Dictionary<string, int> mChartKeyToIndex = new Dictionary<string, int>();

		[NonSerialized]
		Dictionary<string, string> mRedoNavStates;

		/// <summary>
		/// Where grid and chart copies are placed; unlike most fields it is not [NonSerialized]. A
		/// grid copy leaves it set, so a redo skips the range dialog. A worksheet copy sets it per
		/// grid on the new sheet and clears it at the end.
		/// </summary>
		private EaRange mTargetRangeForGridCopy;

		/// <summary>
		/// The sheet created by the last worksheet copy; CopyChart and CopyWaterfallChart look up
		/// chart objects on it.
		/// </summary>
		[NonSerialized]
		private EaWorksheet mNewSheet;

		/// <summary>
		/// Copy of the first run's key map, not marked [NonSerialized]. When it is present on a
		/// later run without mIsRedo, a worksheet copy reuses its Pioneer sheet id.
		/// </summary>
		Dictionary<CoModelFactoryInfo, string> mTraceReplayDic;

		#region constructor

		/// <summary>
		/// Constructs command.
		/// </summary>
		/// <param name="iCommandProcessor">Command processor</param>
		public EaCommandCopy(CoCommandProcessor iCommandProcessor)
			: base(iCommandProcessor)
		{
		}

		/// <summary>
		/// Constructor to initialize command from a base object
		/// </summary>
		/// <param name="iCommand">Base command to start from</param>
		public EaCommandCopy(CoCommandBase iCommand)
			: base(iCommand)
		{
		}

		#endregion

		#region overrides

		/// <summary>
		/// Initializes command.
		/// </summary>
		protected override void Init()
		{
			string text = CoLanguageOptions.GetLocalizedText("cmd.Copy", "Copy");
			// Registers under CoSharedConstants.Copy with icon id -1 and the localized caption.
			Init(CoSharedConstants.Copy, -1, text);
		}


		/// <summary>
		/// Initializes command.
		/// </summary>
		/// <param name="iName">Command name</param>
		/// <param name="iIconId">Command icon id</param>
		/// <param name="iText">Command text</param>
		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			// Flags the command as context dependent, changing and undoable; UpdateVisibleState
			// later overwrites Visible.
			IsContextDependent = true;
			IsChanging = true;
			IsUndoable = true;
			Visible = true;
			IsSyncComments = true;
			IsTransferringPlanValues = true;
		}


		/// <summary>
		/// This method does the copy & pasting. All copies are registered in mDoneInfoDic as a dictionary
		/// that contains the models original model factory informations as keys and the current known 
		/// informations of the new entities as entries.
		/// </summary>
		/// <returns></returns>
		protected override bool ExecuteCommand()
		{
			// Per-run maps are rebuilt on every execution, including redo, so keys recorded by an
			// earlier run cannot make Dictionary.Add throw.
			mDataProviderCopies = new List<ICrDataProvider>();
			mDoneInfoDic = new Dictionary<CoModelFactoryInfo, string>();
			mChartKeyToIndex = new Dictionary<string, int>();

			// Undo bookkeeping and the redo map are built only on the first run. A redo must keep
			// them so that the recreated models get the keys Undo already holds.
			if (!mIsRedo)
			{
				mRedoInfoDic = new Dictionary<CoModelFactoryInfo, string>();
				mUndoInfoList = new List<CoModelFactoryInfo>();
				mVarContextChangeHelper = new CrVarContextChangeCommandHelper(CrSession.Instance.ActiveApplication);
				mRedoNavStates = new Dictionary<string, string>();
			}

			bool done = false;
			if (mTemplateList == null)  // Should not be needed anymore but keep it here for safety
			{
				mTemplateList = new List<ICrModel>();
			}

			// The template is looked up only when none was given, so a preset TemplateList takes
			// precedence over the command context.
			if (mTemplateList.Count == 0)
			{
				FindTemplateList(mTemplateList, CommandContext);
			}

			// Exactly one template is required; an empty list or a multi-selection leaves done
			// false and copies nothing.
			if (mTemplateList.Count > 0 && mTemplateList.Count < 2)
			{
				// Begin actions
				done = CopyModel(mTemplateList[0]);

				// Variable prompts run only for data providers cloned on the first run. On redo,
				// Redo calls the helper's Redo before this method instead.
				if (mDataProviderCopies.Count > 0 && !mIsRedo)
				{
					mVarContextChangeHelper.FillFromApplication(); // must be last operation to get refreshed variables and prompts

					foreach (ICrDataProvider dp in mDataProviderCopies)
					{
						mVarContextChangeHelper.ListOfAddedDpKeys.Add(dp.Key.StringValue);
					}
					mVarContextChangeHelper.Execute(CreWithVariablePrompt.Yes, false);
				}

			}

			mDataProviderCopies = null;   // forget old dataproviders to prevent hanging references

			// On the first run the done map becomes the redo map. It is the same instance, which
			// survives the nulling below, and a separate copy is kept in mTraceReplayDic.
			if (!mIsRedo)
			{
				mRedoInfoDic = mDoneInfoDic;
				mTraceReplayDic = new Dictionary<CoModelFactoryInfo, string>();
				foreach (KeyValuePair<CoModelFactoryInfo, string> pair in mRedoInfoDic)
				{
					mTraceReplayDic.Add(key: pair.Key, value: pair.Value);
				}

			}

			mDoneInfoDic = null;

			return done;
		}


		/// <summary>
		/// Undoes paste
		/// </summary>
		/// <returns>true if undo was likely to be successful</returns>
		public override bool Undo()
		{
			// Every recorded model is resolved first; if any can no longer be found, the method
			// returns false before anything is deleted.
			List<ICrModel> modelsToUndo = new List<ICrModel>();
			List<EaWorksheet> newWorksheets = new List<EaWorksheet>();
			EaModelWbApplication modelWbApp = EaSession.Instance.ActiveWbApplication;
			// get all newly created models 

			foreach (CoModelFactoryInfo modelFactoryInfo in mUndoInfoList)
			{
				ICrModel model = (ICrModel)modelWbApp.GetModelByModelInfo(modelFactoryInfo);
				if (model == null) return false;
				modelsToUndo.Add(model);
				if (model is EaWorksheet newWorksheet)
				{
					newWorksheets.Add(newWorksheet);
				}
			}

			// delete models in opposite order to dependency
			modelWbApp.SortModelsByDependence(modelsToUndo);
			ICofProtectionHelper protHelper = null;			// Need it outside try-block to revert it in redo.
			try
			{
				ICofWorkbook cofWorkbook = CrCofGlobals.CofExcelApplication.ActiveWorkbook;
				// Workbook protection is lifted for the deletion and locked again in the finally
				// block, even when a deletion throws. If getting the helper fails, protHelper
				// stays null and nothing is relocked.
				protHelper = CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(cofWorkbook, true);
				protHelper.Unlock();
				modelWbApp.OnDocumentPrepareForChange();
				EaRedisplayHelper redisplayHelper = new EaRedisplayHelper(modelWbApp);
				redisplayHelper.Init();
				Dictionary<EaListObjectAndRange, EaListObjectAndRange> modifiedListObjects = new Dictionary<EaListObjectAndRange, EaListObjectAndRange>();
		
				// delete them
				for (int i = modelsToUndo.Count - 1; i > -1; i--)
				{
					// Walks the sorted list backwards so dependents are deleted before what they
					// depend on. Data providers are skipped here and left to the steps below.
					ICrModel model = modelsToUndo[i];
					if (model is ICrDataProvider)
						continue;
					if (model is EaItemGrid grid)
					{
						// When the redisplay helper reports an autofilter conflict for the grid
						// range, the worksheet stores the autofilter state before the grid is
						// deleted.
						bool worksheetAutoFilterConflict = redisplayHelper.IsWorksheetAutoFilterConflicting(grid.EaRange);
						bool listObjectAutoFilterConflict = redisplayHelper.UpdateListObjectsWithFilterConflicts(grid.EaRange, modifiedListObjects);
						if(worksheetAutoFilterConflict || listObjectAutoFilterConflict)
						{
							grid.EaRange.Worksheet.StoreAutoFilter(worksheetAutoFilterConflict, modifiedListObjects);
						}
					}
					model.Delete();
				}

				// revert DataProvider changes
				if (mVarContextChangeHelper.ListOfAddedDpKeys != null && mVarContextChangeHelper.ListOfAddedDpKeys.Count > 0)
				{
					// Runs only when the first run registered added data provider keys.
					mVarContextChangeHelper.Undo();
				}

				// undo sheets
				foreach (EaWorksheet modelSheet in newWorksheets)
				{
					// The model sheet is flagged and deleted first, then the Excel sheet itself.
					// DisplayAlerts is turned off so Excel does not ask for confirmation, and the
					// finally block restores it.
					modelSheet.ToBeDeleted = true;
					modelSheet.Delete();
					bool displayAlerts = EaSession.Instance.XlApplication.DisplayAlerts;
					try
					{
						EaSession.Instance.XlApplication.DisplayAlerts = false;
						modelSheet.Worksheet.Delete();
					}
					finally
					{
						EaSession.Instance.XlApplication.DisplayAlerts = displayAlerts;
					}
				}

				List<ICrModel> removedDps = new List<ICrModel>();
				// AdaptRangesFromExcel is called with a list that collects removed data providers;
				// when it returns true, each of them is deleted.
				if (modelWbApp.AdaptRangesFromExcel(null, null, removedDps))
				{
					foreach (ICrModel dp in removedDps)
						dp.Delete();
				}

				modelWbApp.OnDocumentChangeFinished();
			}
			finally
			{
				// Runs on success and on failure alike, closing the change bracket and relocking
				// protection.
				modelWbApp.OnDocumentFinallyAfterChange();
				protHelper?.Lock();
			}
			return true;
		}


		/// <summary>
		/// Redoes operation
		/// </summary>
		/// <returns>Returns true on success.</returns>
		public override bool Redo()
		{
			// mIsRedo stays true from here on, so any later execution reuses the recorded keys.
			// The helper's Redo runs before ExecuteCommand, which then skips the variable prompt.
			mIsRedo = true;
			if (mVarContextChangeHelper.ListOfAddedDpKeys != null && mVarContextChangeHelper.ListOfAddedDpKeys.Count > 0)
			{
				mVarContextChangeHelper.Redo();
			}
			return ExecuteCommand();

		}

		#endregion

		#region private methods

		/// <summary>
		/// This method creates copies from different object types.
		/// </summary>
		/// <param name="lModel"> Item to be copied. </param>
		/// <returns></returns>
		private bool CopyModel(ICrModel lModel)
		{
			// done starts true and becomes false only when no target range was picked or the
			// worksheet cannot be copied. A data provider copy counts as done even if
			// CopyDataProvider returns null.
			bool done = true;
			if (lModel is ICrDataProvider oldDp)
			{
				ICrDataProvider newDp = CopyDataProvider(oldDp);
				if (newDp != null)
				{
					// On success the new model becomes the command context for the next command.
					IsNewCommandContext = true;
					NewCommandContext = CoCommandContext.CreateUntraceableCommandContext(newDp);
				}
			}
			else if (lModel is EaItemGrid gridTemplate)
			{
				// Returns at once when a target range is already set, as on redo. Otherwise it
				// shows the range picker, and cancelling leaves the range null.
				CheckFillTargetRange(gridTemplate);
				// If a range was entered...
				if (mTargetRangeForGridCopy != null)
				{
					EaItemGrid newItem = CopyGrid(gridTemplate, null);
					if (newItem != null)
					{
						IsNewCommandContext = true;
						NewCommandContext = CoCommandContext.CreateUntraceableCommandContext(newItem);
					}
				}
				else
				{
					done = false;
				}
			}
			else if (lModel is EaItemChart chartTemplate)
			{
				CheckFillTargetRange((EaItemGrid)lModel);
				if (mTargetRangeForGridCopy != null)
				{
					EaItemChart newItem = CopyChart(chartTemplate, null);
					newItem.Grid.EaRangeRequested = mTargetRangeForGridCopy;
					if (newItem != null)
					{
						IsNewCommandContext = true;
						NewCommandContext = CoCommandContext.CreateUntraceableCommandContext(newItem);
					}
				}
				else
				{
					done = false;
				}
			}
			else if (lModel is EaWorksheet)
			{
				EaWorksheet ws = lModel as EaWorksheet;
				// Copying a sheet adds a sheet to the workbook, which a protected workbook
				// structure forbids, so an error message is posted instead.
				if (ws.ModelWbApplication.Workbook.ProtectStructure )	// Not allowed!
				{
					done=false;
					int resourceId = 103023;
					CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, resourceId));
				}
				else
				{
					// MService 2089105 - If workbook has chart objects, save charts first
					int chartIndex = -1;
					// Records each chart item's position among the source sheet's chart objects;
					// for example, the third chart object gets index 2. CopyChart later picks the
					// chart object at the same position on the copied sheet, so this relies on the
					// copy keeping that order. A chart object without a chart item still takes up
					// a position.
					foreach (IChart chart in ws.Worksheet.ChartObjects)
					{
						chartIndex++;
						List<EaItemChart> chartItems = new List<EaItemChart>();
						EaItemChart eachItem = ws.GetChartItemByChartObjectName(chart.ChartObjectName);
						if (eachItem != null)
						{
							chartItems.Add(eachItem);
							for (int i = 0; i < chartItems.Count; i++)
							{
								mChartKeyToIndex.Add(chartItems[i].Key.StringValue, chartIndex);
							}
						}
					}

					// Events are suppressed only during the Excel copy itself. The inner finally
					// turns them on for the model rebuild, and the outer finally restores the
					// caller's setting.
					bool oldIgnoreEvents = EaSession.Instance.IgnoreEvents;
					EaSession.Instance.IgnoreEvents = true;
					IWorksheet copyWorksheet = null;
					try
					{
						try
						{
							copyWorksheet = ws.Worksheet.Copy();
							EaSession.Instance.CheckThrowStoredException();
						}
						finally
						{
							EaSession.Instance.IgnoreEvents = false;
						}

						// Registers a model sheet for the new Excel sheet and gives it the source
						// sheet's worksheet type.
						mNewSheet = (EaWorksheet)ws.ModelApplication.ItemManager.CheckCreateContainer(copyWorksheet);
						if (mNewSheet != null)
						{
							mNewSheet.CofWorksheet.WorksheetType = ws.CofWorksheet.WorksheetType;
						}

						bool gotNewPioneerSheetId = false;
						// A redo gives the new sheet the Pioneer id from the first run. A first
						// run keeps the id the new sheet already has, unless mTraceReplayDic holds
						// one. gotNewPioneerSheetId marks the cases where the id was replaced.
						if (mIsRedo)
						{
							mNewSheet.PioneerSheetId = mRedoInfoDic[ws.GetModelFactoryInfo()];

							mDoneInfoDic.Add(ws.GetModelFactoryInfo(), mNewSheet.PioneerSheetId);
							gotNewPioneerSheetId = true;
						}
						else
						{
							if (mTraceReplayDic != null)
							{
								mNewSheet.PioneerSheetId = mTraceReplayDic[lModel.GetModelFactoryInfo()];
								gotNewPioneerSheetId = true;
							}
							mDoneInfoDic.Add(ws.GetModelFactoryInfo(), mNewSheet.PioneerSheetId);
						}
						// BUGFIX 1717538: Rename udfs, prior to call of BuildItemParts
						// to ensure that EffUdf are added to dynamicly generated formula strings
						if (gotNewPioneerSheetId)
						{
							// The source sheet's keys are added with the new sheet id before the items
							// are rebuilt, so that the renamed UDFs end up in the generated formula strings.
							Dictionary<string, List<EaUdfBase>> mapNewUdfsByCell = new Dictionary<string, List<EaUdfBase>>();
							// Duplicates each UDF entry of the source sheet under the new sheet
							// id, with both keys sharing the same list. For example, with source
							// id S1 and new id S2, the key _pio_f_S1_A1 has its first underscore
							// after the prefix at index 9, so the suffix _A1 yields _pio_f_S2_A1.
							// Entries of other sheets are copied unchanged.
							string sourcePrefix = "_pio_f_" + ws.PioneerSheetId + "_";
							foreach (var pair in mNewSheet.ModelWbApplication.FormulaManager.mUdfsByCell)
							{
								mapNewUdfsByCell[pair.Key] = pair.Value;
								if (!pair.Key.StartsWith(sourcePrefix, StringComparison.Ordinal))
								{
									continue;
								}
								int i = pair.Key.IndexOf('_', "_pio_f_".Length);
								string newKey = "_pio_f_" + mNewSheet.PioneerSheetId + pair.Key.Substring(i);
								mapNewUdfsByCell[newKey] = pair.Value;
							}
							mNewSheet.ModelWbApplication.FormulaManager.mUdfsByCell = mapNewUdfsByCell;
						}

						// The sheet id table is rebuilt after the new id is set and before
						// dependents are copied.
						ws.ModelWbApplication.ItemManager.RebuildSheetsById();

						// Collects the source sheet and every model depending on it, sorted by
						// dependence. When a chart is reached, its grid may already be in
						// mDoneInfoDic; otherwise the chart helpers copy the grid themselves.
						List<ICrModel> modelWithDependents = new List<ICrModel>() { ws };
						CrModelBase.CollectAllDependentModels(modelWithDependents);
						ws.ModelApplication.SortModelsByDependence(modelWithDependents);
		
						if (modelWithDependents.Count > 0)
						{
							foreach (ICrModel model in modelWithDependents)
							{
								if (model is EaItemGrid grid)
								{
									ICrDataProvider dpCopy = null;
									// Reuses the data provider copy when one was already made;
									// otherwise CopyGrid copies it.
									if (mDoneInfoDic.ContainsKey(grid.DataProvider.GetModelFactoryInfo()))
									{
										string newDpId = mDoneInfoDic[grid.DataProvider.GetModelFactoryInfo()];
										dpCopy = (ICrDataProvider)grid.ModelApplication.DataProviderManager.GetDataProvider(newDpId);
									}

									/* Set the current target range of the last copied item as the target range for the next Copy  - TASK 0004451774 2016*/
									mTargetRangeForGridCopy = grid.EaRangeRequested.Clone();
									// The copy lands at the source grid's address on the new
									// sheet; for example, a grid at B2:F10 on the source gives
									// B2:F10 on the copy.
									mTargetRangeForGridCopy.ForceWorkSheet(mNewSheet);

									// For a grid whose data provider has SyncRequested set, the
									// cells the Excel copy carried over are cleared on the new
									// sheet. A COM failure is only logged, and the copy goes on.
									if (grid.DataProvider.SyncRequested)
									{
										try
										{
											EaRange rangeToClearEmptyCells = grid.EaRange.Clone() as EaRange;
											rangeToClearEmptyCells.ForceWorkSheet(mNewSheet);
											rangeToClearEmptyCells.GetXlRange().Clear();
										}
										catch (COMException comException)
										{
											CoLogger.Write("Exception when clearing ranges in EaWorksheet Copy:", comException);
										}
									}

									// The return value is not needed, because the new grid is
									// found later through mDoneInfoDic. The sheet-scoped name
									// copied with the sheet for the source grid is then removed.
									CopyGrid(grid, dpCopy);
									DeleteSheetNamedRange(mNewSheet, grid);

								}
								// This is not part of the else-if chain below, so a grid is also
								// tested against the chart and data provider branches.
								if (model is EaFddItem fdd)
								{
									// The UDF's source data provider is copied if not yet done.
									// The copied sheet's FDD shape and sheet-scoped name are
									// removed, and a failing shape delete is ignored.
									if (fdd.UdfFunction?.SourceDp != null &&
										!mDoneInfoDic.ContainsKey(fdd.UdfFunction.SourceDp.GetModelFactoryInfo()))
									{
										CopyDataProvider(fdd.UdfFunction.SourceDp);
									}
									string shapeName = "_pio_f_fdd__" + fdd.Key.StringValue;
									IShape fddGraphicShape = copyWorksheet.Shapes?.GetItem(shapeName);
									if (fddGraphicShape != null)
									{
										try
										{
											fddGraphicShape.Delete();
										}
										catch (Exception)
										{

										}
									}
									DeleteSheetNamedRange(mNewSheet, fdd);
								}
								else if (model is EaItemWaterfallchart wfChart)
								{
									EaItemGrid newGrid = null;
									// Only charts on the source sheet are copied. The copied grid
									// is looked up when already made, or else CopyWaterfallChart
									// copies it.
									if (wfChart.Worksheet.Worksheet == ws.Worksheet)
									{
										if (mDoneInfoDic.ContainsKey(wfChart.Grid.GetModelFactoryInfo()))
										{
											string newGridId = mDoneInfoDic[wfChart.Grid.GetModelFactoryInfo()];
											newGrid = (EaItemGrid)model.ModelApplication.ItemManager.GetItem(newGridId);
										}
										CopyWaterfallChart(wfChart, newGrid);
									}
								}
								else if (model is EaItemChart chart)
								{
									EaItemGrid newGrid = null;
									// Same as the waterfall branch, for ordinary charts.
									if (chart.Worksheet.Worksheet == ws.Worksheet)
									{
										if (mDoneInfoDic.ContainsKey(chart.Grid.GetModelFactoryInfo()))
										{
											string newGridId = mDoneInfoDic[chart.Grid.GetModelFactoryInfo()];
											newGrid = (EaItemGrid)model.ModelApplication.ItemManager.GetItem(newGridId);
										}
										CopyChart(chart, newGrid);
									}
								}
								else if (model is ICrDataProvider dp)
								{
									// A data provider reached through a dependency is copied once,
									// since an earlier grid or UDF may already have done so.
									if (!mDoneInfoDic.ContainsKey(dp.GetModelFactoryInfo()))
									{
										CopyDataProvider(dp);
									}
								}
							}
							// Cache the Formula Strings for the new copied sheet
							ws.ModelWbApplication.FormulaManager.CacheNewFormulaStrings(copyWorksheet.UsedRange);

							if (!mIsRedo)
							{
								// Only the new sheet's container model is recorded for undo here;
								// its grids, charts and data providers were recorded by the
								// helpers.
								mUndoInfoList.Add(modelWithDependents[0].ModelApplication.ItemManager.ItemsByContainer[mNewSheet.Worksheet].GetModelFactoryInfo());
							}
						}

						// Clears the target range so a later grid copy by this command asks for a
						// range again.
						mTargetRangeForGridCopy = null;

						if (mNewSheet != null)
						{
							IsNewCommandContext = true;
							NewCommandContext = CoCommandContext.CreateUntraceableCommandContext(mNewSheet);
						}
						else
						{
							done = false;
						}
					}
					finally
					{
						EaSession.Instance.IgnoreEvents = oldIgnoreEvents;
					}
				}
			}

			if (done)
			{
				// The undo and redo caption is filled with the template's object type and display
				// text.
				if (lModel is ICrModel lModelBase)
				{
					TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.CopyUndoRedo", "Copy {0} '{1}'", lModelBase.GetObjectType(), lModelBase.GetDisplayText());
				}
			}

			return done;
		}


		private void DeleteSheetNamedRange(EaWorksheet iModelSheet, ICrModel iModel)
		{
			// Builds a sheet-scoped name such as Sheet1!SAP followed by the model key, deletes it
			// when the workbook has it, and does nothing otherwise.
			string nameOfName = iModelSheet.Worksheet.Name + "!SAP" + iModel.Key.StringValue;
			IName sheetNameName = iModelSheet.ModelWbApplication.Workbook.Names.GetItem(nameOfName);
			if (sheetNameName != null)
			{
				CoLogger.Write("Calling EaCommandCopy.DeleteSheetNamedRange for " + nameOfName, CoLogger.Severity.Verbose);
				sheetNameName.Delete();
			}
		}

		/// <summary>
		/// This method creates a copy from DataProvider a.
		/// </summary>
		/// <param name="iDp"> DataProvider to be copied. </param>
		/// <returns></returns>
		private ICrDataProvider CopyDataProvider(ICrDataProvider iDp)
		{
			ICrDataProvider newDataprovider;

			// On redo the data provider is not cloned again but fetched by the key from the first
			// run, and a missing entry throws. On the first run the clone is registered with the
			// manager and listed for the variable prompt.
			if (mIsRedo)
			{
				string newDpId = mRedoInfoDic[iDp.GetModelFactoryInfo()];
				newDataprovider = (ICrDataProvider)iDp.ModelApplication.DataProviderManager.GetDataProvider(newDpId);
				mDoneInfoDic.Add(iDp.GetModelFactoryInfo(), newDataprovider.Key.StringValue);
			}
			else
			{
				// The clone's factory info goes to mUndoInfoList, and the pair is recorded before
				// the clone is added to the manager.
				newDataprovider = (ICrDataProvider)iDp.Clone();
				mUndoInfoList.Add(newDataprovider.GetModelFactoryInfo());
				mDoneInfoDic.Add(iDp.GetModelFactoryInfo(), newDataprovider.Key.StringValue);
				iDp.DataProviderManager.AddDataProvider(newDataprovider);
				mDataProviderCopies.Add(newDataprovider);
			}


			return newDataprovider;
		}


		/// <summary>
		/// This method creates a copy from item grid a.
		/// </summary>
		/// <param name="iGrid"> ItemGrid to be copied</param>
		/// <returns></returns>
		private EaItemGrid CopyGrid(EaItemGrid iGrid, ICrDataProvider iNewDp)
		{
			// Chooses the data provider: the one passed in, else a copy already made in this run,
			// else a fresh copy. TryGetValue leaves oldNewDpId null when there is no entry.
			ICrDataProvider newDp = iNewDp;
			if (newDp == null)
			{
				mDoneInfoDic.TryGetValue(iGrid.DataProvider.GetModelFactoryInfo(), out string oldNewDpId);
				if(oldNewDpId == null)
				{
					newDp = CopyDataProvider(iGrid.DataProvider);
				}
				else
				{
					newDp = (ICrDataProvider)iGrid.ModelApplication.DataProviderManager.GetDataProvider(oldNewDpId);
				}
			}

			// On redo the clone's key is replaced by the first run's key, so Undo finds it again.
			EaItemGrid newGrid = (EaItemGrid)iGrid.Clone();
			if (mIsRedo)
			{
				newGrid.Key.StringValue = mRedoInfoDic[(iGrid.GetModelFactoryInfo())];
				mDoneInfoDic.Add(iGrid.GetModelFactoryInfo(), newGrid.Key.StringValue);
			}
			else
			{
				mUndoInfoList.Add(newGrid.GetModelFactoryInfo());
				mDoneInfoDic.Add(iGrid.GetModelFactoryInfo(), newGrid.Key.StringValue);
			}


			// Needs mTargetRangeForGridCopy to be set. The grid is added to the worksheet of that
			// range and then bound to its data provider.
			newGrid.EaRangeRequested = mTargetRangeForGridCopy;
			mTargetRangeForGridCopy.Worksheet.AddItem(newGrid);
			newGrid.AssignDataProvider(newDp);
			return newGrid;
		}


		/// <summary>
		/// This method copies a waterfall chart.
		/// </summary>
		/// <param name="iChart"> WaterfallChart to be copied</param>
		/// <param name="iNewGrid"> Grid chart belongs to.</param>
		/// <returns></returns>
		private EaItemWaterfallchart CopyWaterfallChart(EaItemWaterfallchart iChart, EaItemGrid iNewGrid)
		{
			// Resolves the grid the same way CopyChart does: passed in, found through
			// mDoneInfoDic, or copied.
			EaItemGrid newGrid = iNewGrid;
			if (newGrid == null)
			{
				mDoneInfoDic.TryGetValue(iChart.Grid.GetModelFactoryInfo(), out string newGridId);
				if (newGridId != null)
				{
					newGrid = (EaItemGrid)iChart.ModelApplication.ItemManager.GetItem(newGridId);
				}
				else
				{
					newGrid = CopyGrid(iChart.Grid, null);
				}
			}
			// The generated key is replaced on redo. The chart object is found by name on
			// mNewSheet, so mNewSheet must be set.
			string newChartKeyId = iChart.ModelApplication.ItemManager.GenerateNewItemKey("Chart");
			IChart chartObject = mNewSheet.Worksheet.GetChart(iChart.ChartObjectName);

			EaItemWaterfallchart newChart = new EaItemWaterfallchart(newGrid, newChartKeyId, chartObject, mNewSheet, iChart.UpperLeftCellOfHelpTable, iChart.ChartTitle, iChart.ChartType);
			if (mIsRedo)
			{
				newChart.Key.StringValue = mRedoInfoDic[(iChart.GetModelFactoryInfo())];
				mDoneInfoDic.Add(iChart.GetModelFactoryInfo(), newChart.Key.StringValue);
			}
			else
			{
				mUndoInfoList.Add(newChart.GetModelFactoryInfo());
				mDoneInfoDic.Add(iChart.GetModelFactoryInfo(), newChart.Key.StringValue); 
			}

			mTargetRangeForGridCopy.Worksheet.AddItem(newChart);
			return newChart;
		}


		/// <summary>
		/// This method creates a copy from item chart a.
		/// </summary>
		/// <param name="iChart"> ItemChart to be copied</param>
		/// <param name="iNewGrid"> Grid chart belongs to.</param>
		/// <returns></returns>
		private EaItemChart CopyChart(EaItemChart iChart, EaItemGrid iNewGrid)
		{
			EaItemGrid newGrid = iNewGrid;
			EaItemChart newChart = null;
			if (newGrid == null)
			{
				mDoneInfoDic.TryGetValue(iChart.Grid.GetModelFactoryInfo(), out string newGridId);
				if (newGridId != null)
				{
					newGrid = (EaItemGrid)iChart.ModelApplication.ItemManager.GetItem(newGridId);
				}
				else
				{
					newGrid = CopyGrid(iChart.Grid, null);
				}
			}

			string newChartKeyId = iChart.ModelApplication.ItemManager.GenerateNewItemKey("Chart");

			// Finds the chart object at the position recorded in mChartKeyToIndex. A source chart
			// without an entry there throws KeyNotFoundException, and no match leaves the result
			// null with nothing recorded.
			int index = -1;
			IChart chartObject = null;
 
			foreach (IChart chart in mNewSheet.Worksheet.ChartObjects)
			{
				index++;
				if (index == mChartKeyToIndex[iChart.Key.StringValue])
				{
					chartObject = chart;

				}
			}

			if (chartObject != null)
			{
				newChart = new EaItemChart(newGrid, newChartKeyId, chartObject, mNewSheet);
				if (mIsRedo)
				{
					newChart.Key.StringValue = mRedoInfoDic[iChart.GetModelFactoryInfo()];
					mDoneInfoDic.Add(iChart.GetModelFactoryInfo(), newChart.Key.StringValue);	// bugfix 1758322
				}
				else
				{
					mUndoInfoList.Add(newChart.GetModelFactoryInfo());
					mDoneInfoDic.Add(iChart.GetModelFactoryInfo(), newChart.Key.StringValue);
				}

				mTargetRangeForGridCopy.Worksheet.AddItem(newChart);
			}

			return newChart;
		}


		/// <summary>
		/// Determines an individual copy range if user wants to copy into a different 
		/// range than the source range.
		/// </summary>
		private void CheckFillTargetRange(EaItemGrid iTemplateItem)
		{
			// A range already set is kept, so on redo the first run's range is reused and no
			// dialog appears.
			if (mTargetRangeForGridCopy != null)
			{
				return;
			}
			// The picker runs in the default WinForms DPI context, starts at Excel's active cell,
			// and is modal to the Excel window.
			using (new DefaultWinFormsDpiContextBlock())
			{
				using (EaRangePickerControl rangePicker = new EaRangePickerControl())
				{
					rangePicker.InvalidRangeEntered += RangePicker_InvalidRangeEntered;
					rangePicker.OccupiedRangeEntered += RangePicker_OccupiedRangeEntered;

					rangePicker.Range = new EaRange();
					rangePicker.ModelWbApplication = (EaModelWbApplication)iTemplateItem.ModelApplication;
					rangePicker.Range.CreateFromXlRange(EaSession.Instance.XlApplication.ActiveCell, rangePicker.ModelWbApplication);

					// Time spent in the dialog is recorded as a statistic event and a profiling
					// span.
					ICoStatisticEvent statisticEvent = CnSession.Instance.StatisticAdaptor.StartEvent(null, CrStatisticManager.USER_AT_DIALOG, "Choose Range");

					rangePicker.Text = CoLanguageOptions.GetLocalizedText("tit.Copy", "Copy");

					DialogResult result;
					using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.AtDialog, "Show Range Picker"))
					{
						result = rangePicker.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
					}
					// Handlers are detached after the dialog closes. They post error messages for
					// ranges on incompatible sheets or ranges occupied by another item.
					rangePicker.InvalidRangeEntered -= RangePicker_InvalidRangeEntered;
					rangePicker.OccupiedRangeEntered -= RangePicker_OccupiedRangeEntered;

					CnSession.Instance.StatisticAdaptor.EndEvent(null, statisticEvent);
					CnSession.Instance.CheckThrowStoredException();
					Application.DoEvents();

					// Only OK sets the range; cancel leaves it null, and CopyModel then reports
					// failure.
					if (result == DialogResult.OK)
					{
						mTargetRangeForGridCopy = rangePicker.ModelWbApplication.GetRangeFromAddress(rangePicker.ResultValue);

					}
				}
			}
		}


		private void RangePicker_InvalidRangeEntered(string iSheetName)
		{
			// Posts a localized error naming the sheet that cannot take copied items.
			string errorMessage = CoLanguageOptions.GetLocalizedText("msg.CopyItems.WrongSheetType", "Copying items to sheet {0} failed, non compatible worksheet type", iSheetName);
			CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Error, errorMessage);
			config.Var1 = iSheetName;
			EaSession.Instance.Messenger.Add(config);
		}


		private void RangePicker_OccupiedRangeEntered(string iItemAlias)
		{
			// Posts a localized error naming the item that already occupies the picked range.
			string errorMessage = CoLanguageOptions.GetLocalizedText("msg.CopyItems.OccupiedRange", "Copy not possible, range is occupied by {0}", iItemAlias);
			CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Error, errorMessage);
			config.Var1 = iItemAlias;
			EaSession.Instance.Messenger.Add(config);
		}


		/// <summary>
		/// Updates the visible state
		/// </summary>
		/// <param name="iCommandContext">Current command context</param>
		public override void UpdateVisibleState (CoCommandContext iCommandContext)
		{
			bool enabled = false;
			bool visibleInContextMenu = false;

			// Enabled and visible only when protection allows the action and the context yields
			// exactly one template. Visible follows enabled, overriding the value set in Init.
			if (ProtectionCheck.Instance.IsActionAllowed())
			{
				List<ICrModel> cTemplateList = new List<ICrModel>();
				FindTemplateList(cTemplateList, iCommandContext);
				if (cTemplateList.Count > 0 && cTemplateList.Count < 2)
				{
					enabled = true;
					visibleInContextMenu = true;
				}
			}

			Enabled = enabled;
			VisibleInContextMenu = visibleInContextMenu;
			Visible = enabled;
		}


		/// <summary>
		/// This methods finds all pioneer models that match the command context and populates a template list.
		/// </summary>
		/// <param name="cTemplateList"></param>
		/// <param name="iCommandContext"></param>
		protected virtual void FindTemplateList(List<ICrModel> cTemplateList, CoCommandContext iCommandContext)
		{
			// Clears first so the caller's list reflects only this context; a null context leaves
			// it empty.
			cTemplateList.Clear();
			if (iCommandContext == null)
			{
				return;
			}
			// Accepts data providers, grids, and worksheets whose type is AoWorksheetType, and
			// skips other containers. Any other object empties the list and stops, so a mixed
			// selection disables the command.
			foreach (ICoSelectable view in iCommandContext.Views)
			{
				if (view.ModelObject is ICrDataProvider dataprovider)
				{
					cTemplateList.Add(dataprovider);
				}
				else if (view.ModelObject is EaItemGrid grid)
				{
					cTemplateList.Add(grid);
				}
				else if (view.ModelObject is CrItemContainer)
				{
					EaWorksheet eaSheet = (view.ModelObject as EaWorksheet);
					var sheet = eaSheet;
					if (sheet != null && sheet.CofWorksheet.WorksheetType is AoWorksheetType)
					{
						cTemplateList.Add(view.ModelObject as ICrModel);
					}
				}
				else
				{
					cTemplateList.Clear();
					return;
				}
			}
		}
		#endregion
	}
}
