/*
 * Inserts a crosstab grid item into a worksheet range and binds it to the data provider named by
 * DpKey, extending the insert-query command. EndExecute builds the grid under a generated or
 * remembered key and copies every display option that has a value. It then switches the sheet to
 * the add-in worksheet type, adds the item, and records the range, key and previous sheet type.
 * Undo deletes that item inside a temporarily unlocked workbook, first saving conflicting auto
 * filters and restoring the old sheet type, then runs the base undo. Redo checks the recorded
 * range and key and the sheet's state before running the base redo. When _isRedo is set,
 * EndExecute uses the active workbook application and reuses the recorded key and range.
 */
using System;
using System.Collections.Generic;

using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.cofloaderplugin;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;

using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.commands
{

    [Serializable]
    public class EaCommandInsertSourceAndTable : CrCommandInsertQuery
    {
        protected override void Init()
        {
            // The localized label falls back to "Select Data Source for Analysis..."; the command
            // registers under the insert-query constant with no icon.
            string description = CoLanguageOptions.GetLocalizedText("btn.xl.rbn.dc.othsrc2.lbl", "Select Data Source for Analysis...");
            Init(CrCommandConstants.InsertQuery, -1, description);
        }

        /// <summary>
        /// Inits the command.
        /// </summary>
        /// <param name="name">The command name.</param>
        /// <param name="iconId">The command icon id.</param>
        /// <param name="text">The command text.</param>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);

            IsContextDependent = true;
            // Visible from the start. UpdateVisibleState only changes Enabled, never Visible.
            Visible = true;
            IsChanging = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public EaCommandInsertSourceAndTable(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }


        public EaCommandInsertSourceAndTable(CoCommandBase command)
                : base(command)
        {
        }

        #region Properties

        /// <summary>
        /// Target range for the grid. When it is null, EndExecute uses the range of the empty-sheet
        /// model in the context. After EndExecute it holds the range actually used, and Redo
        /// requires that value.
        /// </summary>
        public EaRange RequestedRange
        {
            get { return _requestedRange; }
            set { _requestedRange = value; }
        }

        #endregion Properties

        #region Fields

        /// <summary>
        /// Key of the inserted grid. EndExecute sets it; Undo uses it to look the item up; a later
        /// EndExecute reuses it, so a redone item keeps the same key.
        /// </summary>
        private string _itemGeneratedKey;
        private EaRange _requestedRange;
        /// <summary>
        /// Worksheet type id read just before the sheet is switched to the add-in type; Undo maps
        /// it back to a type.
        /// </summary>
        private string _undoWorksheetTypeId;

        #endregion Fields

        /// <summary>
        /// Enabled only when the first view's model is an empty-sheet model on an unprotected
        /// worksheet. Any other model, or a protected sheet, leaves the command disabled.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            bool enabled = false;
            EaEmpty emptyModel = commandContext.FirstView.ModelObject as EaEmpty;

            //#9752652
            if(null != emptyModel && !emptyModel.WorksheetProtected() )
            {
                enabled = true;
            } 

            Enabled = enabled;
        }

        /// <summary>
        /// internal helper method
        /// </summary>
        protected override bool EndExecute()
        {
        	bool returnValue = true;

			EaModelWbApplication modelWbApplication;
			// On redo the active workbook application is used and no context check runs. Otherwise
			// the application is resolved from the context model. If that model is not an
			// empty-sheet model and no RequestedRange was given, the command fails.
			if (_isRedo)
			{
				modelWbApplication = EaSession.Instance.ActiveWbApplication;
			}
			else
			{
	            modelWbApplication = (EaModelWbApplication)EaTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
	            if (!(CommandContext.FirstView.ModelObject is EaEmpty) && _requestedRange == null)
	            {
	            	returnValue = false;
	            }
			}
			

            if (null != modelWbApplication && returnValue)
            {
                ICrDataProvider dataProvider = modelWbApplication.DataProviderManager.GetDataProvider(DpKey);

                // The first run generates a new key based on "Crosstab"; later runs reuse the
                // stored key so the grid is recreated under the same key.
                string newAnalysisKey = _itemGeneratedKey ?? modelWbApplication.ItemManager.GenerateNewItemKey("Crosstab");
                EaItemGrid item = EaItemGridFactory.CreateEaItemGrid(modelWbApplication.ItemManager, newAnalysisKey);
                // Each option is applied only when set. A negative line count or a null value
                // leaves the grid's own default in place.
                if (NumberOfNewLines >= 0)
                {
                    item.NumberOfNewLines.Value = NumberOfNewLines;
                }
                if (ApplyDefaultFormats.HasValue)
                {
                    item.ApplyFormatting.Value = (bool)ApplyDefaultFormats;
                }
                if (DisplaySymbols.HasValue)
                {
                    item.HierarchyDisplayType.Value = DisplaySymbols;
                }
                if (OptimumCellWidthHeight.HasValue)
                {
                    item.AutoFit.Value = (bool)OptimumCellWidthHeight;
                }
                if (RepeatMembers.HasValue)
                {
                    item.DisplayRepeatedTexts.Value = (bool)RepeatMembers;
                }
                if (RepeatTitles.HasValue)
                {
                    item.DisplayRepeatedTitles.Value = (bool)RepeatTitles;
                }
                if (DisplayScalingUnitsInHeader.HasValue)
                {
                    item.DisplayScalingUnitsInHeader.Value = (bool)DisplayScalingUnitsInHeader;
                }

                item.AssignDataProvider(dataProvider);

                // The empty-sheet cast is reached only when RequestedRange is null. That happens
                // only for an empty-sheet context, because Redo refuses a null stored range and
                // non-empty contexts fail earlier.
                EaRange requestedRange = RequestedRange ?? ((EaEmpty)CommandContext.FirstView.ModelObject).EaRange;
                item.EaRangeRequested = requestedRange;

                //set application internal worksheet type - the previous type is restored on undo
                _undoWorksheetTypeId = requestedRange.Worksheet.CofWorksheet.WorksheetType.Id;
                requestedRange.Worksheet.CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType;

                requestedRange.Worksheet.AddItem(item);

                // Recorded so Redo can check the same range and so a repeat EndExecute can rebuild
                // the grid there under the same key.
                _requestedRange = requestedRange;
                _itemGeneratedKey = newAnalysisKey;
				
				// Requests the task pane only once per workbook application: on the first insert
				// while an active task pane exists, after which the flag stays set.
				if ((null != EaSession.Instance.TaskpaneManager.GetActiveTaskpane()) 
				&& (false == ((CrModelApplication)EaSession.Instance.ActiveWbApplication).FirstInsertQueryOccurred))
				{
					((CrModelApplication)EaSession.Instance.ActiveWbApplication).FirstInsertQueryOccurred = true;
					CrCofGlobals.CofApplication.TaskPaneManager.RequestShowPane(show: true, pluginId: "dramevel.ip.bi.pioneer");
				}
            }
            
            return returnValue;
        }
        /// <summary>
        /// Undo the command
        /// </summary>
        /// <returns>becomes the result of the command=Undo; true for succes, overwrite InnerUndoable-property (public virtual)</returns>
        public override bool Undo()
        {
            bool redoable = false;

            // Without a generated key nothing was inserted, so there is nothing to delete and undo
            // reports false.
            if (null == _itemGeneratedKey)
            {
                return false;
            }

            EaModelWbApplication modelWbApplication = EaSession.Instance.ActiveWbApplication;
            ICofWorkbook workbook = modelWbApplication.CofWorkbook;
            // The workbook is unlocked for the deletion and relocked in the finally block, even if
            // deleting throws.
            ICofProtectionHelper protectionHelper = CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(workbook, true);
            protectionHelper.Unlock();

            // The prepare call pairs with OnDocumentChangeFinished on the normal path and with
            // OnDocumentFinallyAfterChange on every path.
            modelWbApplication.OnDocumentPrepareForChange();
            try
            {
                ICrModel item = modelWbApplication.ItemManager.GetItem(_itemGeneratedKey);
                EaItemGrid crosstabItem;
                if (null != (crosstabItem = item as EaItemGrid))
                {
                    var redisplay = new EaRedisplayHelper(modelWbApplication);
                    redisplay.Init();

                    var listObjectAndRangeDict = new Dictionary<EaListObjectAndRange, EaListObjectAndRange>();

                    // Auto filters on the sheet or on list objects that conflict with the grid's
                    // range are stored on the worksheet before the grid is deleted.
                    bool wsFilterConflicting = redisplay.IsWorksheetAutoFilterConflicting(crosstabItem.EaRange);
                    bool listObjectFilterConflicting = redisplay.UpdateListObjectsWithFilterConflicts(crosstabItem.EaRange, listObjectAndRangeDict);
                    if (wsFilterConflicting || listObjectFilterConflicting)
                    {
                        crosstabItem.EaRange.Worksheet.StoreAutoFilter(wsFilterConflicting, listObjectAndRangeDict);
                    }

                    //restore the previous worksheet type
                    crosstabItem.EaRange.Worksheet.CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType.GetWorksheetTypeFromId(_undoWorksheetTypeId);

                    item.Delete();
                    // The base undo runs only when the key still resolves to a grid item;
                    // otherwise the result stays false.
                    redoable = base.Undo();
                }
                modelWbApplication.OnDocumentChangeFinished();
            }
            finally
            {
                modelWbApplication.OnDocumentFinallyAfterChange();
                protectionHelper.Lock();
            }
            return redoable;
        }


        /// <summary>
        /// Redo the command
        /// </summary>
        /// <returns>becomes the result of the command=Redo; true for succes, overwrite InnerRedoable-property (public virtual)</returns>
        public override bool Redo()
        {
        	bool redoable = false;
        	//precondition - _requestedRange - for uninitialized source
			//precondition - _itemGeneratedKey - otherwise exception in undo after delete
			if ((null == _requestedRange) || (null == _itemGeneratedKey))
	        {
	        	return false;
	        }
        	
        	//check for worksheet type, worksheet protection
			if (!(_requestedRange.Worksheet.CanAoContentBeCreated()))
			{				
                string message = CoLanguageOptions.GetLocalizedText("msg.InsertCrosstab.RedoFailed", "Reinserting Crosstab to sheet {0} failed, non compatible worksheet type or protected sheet");				  
                // add error message
				CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Error, message){Var1 = _requestedRange.Worksheet.GetDisplayText()};
				EaSession.Instance.Messenger.Add(messengerConfig);
			}
			else
			{
	            redoable = base.Redo();
			}
        	return redoable;
        }
    }
}
