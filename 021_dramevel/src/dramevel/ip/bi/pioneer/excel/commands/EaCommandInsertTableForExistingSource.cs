/*
 * Inserts a crosstab grid bound to an existing data provider at a worksheet range, and removes it
 * again on undo. ExecuteCommand gets the data provider from a stored key or from the selected
 * view. It gets the target range from a stored range or from a modal range picker, then creates
 * the grid item and adds it to the worksheet. After a successful run it keeps the range, item key
 * and data provider key in fields. Redo replays ExecuteCommand from those fields without the
 * picker, and Undo deletes the item found under the stored key.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.controls;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandInsertTableForExistingSource : CoCommandBase
    {
        /// <summary>
        /// Key of the grid created by the last successful ExecuteCommand, null until then. Undo
        /// deletes the item with this key, and a rerun reuses it, so redo recreates the grid under
        /// the same key.
        /// </summary>
        private string mItemGeneratedKey;
        /// <summary>
        /// Target range. When null, ExecuteCommand asks the user through the range picker. Once it
        /// is set, by a caller or as a clone after a successful run, the picker is skipped.
        /// </summary>
        private EaRange mRequestedRange;
        /// <summary>
        /// Key of the data provider to bind. When set, the provider is looked up in the active
        /// workbook application instead of being taken from the selected view. A successful run
        /// stores the used provider's key here for recording and redo.
        /// </summary>
        private string mDpKey;

        public EaRange RequestedRange
        {
            get { return mRequestedRange; }
            set { mRequestedRange = value; }
        }

        public string DpKey
        {
            get { return mDpKey; }
            set { mDpKey = value; }
        }

        /// <summary>
        /// Optional count of new lines for the grid; null keeps the grid's own setting. Negative
        /// values are ignored, and so are values above 1000 while legacy new-lines mode is on.
        /// </summary>
        public int? NumberOfNewLines { get; set; }

        #region construction
        protected override void Init()
        {
            Init(CoSharedConstants.InsertTableForExistingSource, -1, CoLanguageOptions.GetLocalizedText("cmd.InsertTableExisting", "Insert Crosstab"));
        }

        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            Visible = true;
            IsChanging = true;
            IsUndoable = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public EaCommandInsertTableForExistingSource(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        { }

        public EaCommandInsertTableForExistingSource(CoCommandBase iCommand) : base(iCommand)
        {}
        #endregion

        protected override bool ExecuteCommand()
        {
            ICrDataProvider dataProvider = null;

            bool success = true;
            EaModelWbApplication modelWbApplication = null;

            // A stored key takes precedence over the selection. This is the path a rerun takes,
            // where the selected view need not be the data provider.
            if (mDpKey != null)
            {
                modelWbApplication = EaSession.Instance.ActiveWbApplication;
                dataProvider = modelWbApplication.DataProviderManager.GetDataProvider(mDpKey);
            }
            else
            {
                ICrDataProvider tmpDataProvider;
                // Without a key the selected view must itself be the data provider. Otherwise
                // dataProvider stays null and the command returns below without inserting.
                if ((tmpDataProvider = CommandContext.FirstView.ModelObject as ICrDataProvider) != null)
                {
                    dataProvider = tmpDataProvider;
                    modelWbApplication = (EaModelWbApplication)dataProvider.ModelApplication;
                }
            }

            // Returning true here reports success although nothing was inserted. No fields are
            // updated, so Undo and Redo act only on what an earlier successful run stored.
            if (dataProvider == null || dataProvider.IsFormulaDriven)
            {
                // at this time inserting for formula driven SDPs not permitted yet (earlier known as "SAC DPs")
                return true;
            }

            EaRange rangeToInsert = null;

            if (mRequestedRange == null)
            {
                using (DefaultWinFormsDpiContextBlock dpiContextBlock = new DefaultWinFormsDpiContextBlock())
                {
                using (EaRangePickerControl rangePickerControl = new EaRangePickerControl())
                {
                    // The handlers are attached before the picker is filled so its warnings reach
                    // the messenger, and they are detached again after the dialog closes.
                    rangePickerControl.InvalidRangeEntered += RangePicker_InvalidRangeEntered;
                    rangePickerControl.OccupiedRangeEntered += RangePicker_OccupiedRangeEntered;

                    rangePickerControl.ModelWbApplication = modelWbApplication;
                    rangePickerControl.Range = new EaRange();
                    rangePickerControl.Range.CreateFromXlRange(EaSession.Instance.XlApplication.ActiveCell, rangePickerControl.ModelWbApplication);
                    rangePickerControl.Text = CoLanguageOptions.GetLocalizedText("tit.InsertCrossTab", "Insert Crosstab");

                    // If the active cell's worksheet cannot take such content, the warning is
                    // posted up front. The dialog is still shown afterwards.
                    if (!rangePickerControl.Range.Worksheet.CanAoContentBeCreated())
                    {
                        RangePicker_InvalidRangeEntered(rangePickerControl.Range.Worksheet.GetDisplayText());
                    }

                    // A user-at-dialog statistic event brackets the time the user spends in the
                    // picker. It is ended after the dialog closes.
                    ICoStatisticEvent statisticEvent =
                        CnSession.Instance.StatisticAdaptor.StartEvent(null, (CoStatisticEventType)CrStatisticManager.USER_AT_DIALOG,
                            "Choose Range", true);


                    DialogResult dialogResult;
                    // The profiling scope is optional: if the application or its profiling service
                    // is null, the using statement receives null and does nothing.
                    using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.AtDialog,
                               "Show Range Picker"))
                    {
                        // Modal, owned by the Office application's main window handle.
                        dialogResult = rangePickerControl.ShowDialog(new core.office.CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                    }


                    rangePickerControl.InvalidRangeEntered -= RangePicker_InvalidRangeEntered;
                    rangePickerControl.OccupiedRangeEntered -= RangePicker_OccupiedRangeEntered;

                    CnSession.Instance.StatisticAdaptor.EndEvent(null, statisticEvent);

                    // paranoia... VSTO documentation does not guarantee that an exception is raised in all cases
                    CnSession.Instance.CheckThrowStoredException();

                    // Only OK produces a range, resolved from the address the picker returns.
                    // Cancelling leaves rangeToInsert null and makes the command report failure.
                    if (dialogResult == DialogResult.OK)
                    {
                        rangeToInsert = rangePickerControl.ModelWbApplication.GetRangeFromAddress(rangePickerControl.ResultValue);
                    }
                    else
                    {
                        success = false;
                    }
                }
                }
            }
            else
            {
                rangeToInsert = mRequestedRange;
            }

            // Reached with null after a cancel, which returns false, or when an OK address
            // resolved to no range, which returns true. In both cases nothing is inserted.
            if (rangeToInsert == null)
            {
                return success;
            }

            string newKey = "";

            // On a rerun the stored key is reused, so the recreated grid carries the key that Undo
            // deletes. A first run generates a new key from the Crosstab prefix.
            if (mItemGeneratedKey != null)
            {
                newKey = mItemGeneratedKey;
            }
            else
            {
                newKey = modelWbApplication.ItemManager.GenerateNewItemKey("Crosstab");
            }

            EaItemGrid grid = EaItemGridFactory.CreateEaItemGrid(modelWbApplication.ItemManager, newKey);
            grid.AssignDataProvider(dataProvider);
            grid.EaRangeRequested = rangeToInsert;
            bool useNewLinesLegacyMode = new NewLinesConfiguration().UseNewLinesLegacyMode.Value;
            // Example: 1500 with legacy mode on is ignored and the grid keeps its default, while
            // with legacy mode off it is applied. A value of 0 is applied in both modes.
            if (NumberOfNewLines != null && NumberOfNewLines >= 0 && (NumberOfNewLines <= 1000 || !useNewLinesLegacyMode))
            {
                grid.NumberOfNewLines.IntegerValue = (int)NumberOfNewLines;
            }
            rangeToInsert.Worksheet.AddItem(grid); // Item must be added not before size/pos are adjusted otherwise Cof/Excel AutoFit!

            // We do not refresh here because of #5101027217

            mRequestedRange = rangeToInsert.Clone(); // required for Undo()
            // From here on Undo and Redo are active. Redo needs the range, the key and the data
            // provider key all non-null, and all three are set by this point.
            mItemGeneratedKey = newKey;

            // For recording command
            mDpKey = dataProvider.Key.StringValue;

            // The command's resulting context is built from the new grid rather than from the
            // context it was started with.
            IsNewCommandContext = true;
            NewCommandContext = CoCommandContext.CreateUntraceableCommandContext(grid); // paranoia... scheduled for 7.50

            return true;
        }

        private void RangePicker_InvalidRangeEntered(string iSheetName)
        {
            // Posts a warning naming the sheet. It runs from the picker's event and also directly
            // above, when the initial sheet cannot hold content.
            String txt = CoLanguageOptions.GetLocalizedText("msg.InsertCrosstab.WrngSheetType",
                "Inserting Crosstab to sheet {0} not possible due to non compatible worksheet type", iSheetName);
            CoMessengerConfig msgConfig = new CoMessengerConfig(CoeMessageType.Warning, txt);
            msgConfig.Var1 = iSheetName;
            EaSession.Instance.Messenger.Add(msgConfig);
        }

        private void RangePicker_OccupiedRangeEntered(string iItemAlias)
        {
            // Posts a warning naming the item alias that already occupies the picked range.
            String txt = CoLanguageOptions.GetLocalizedText("msg.InsertCrosstab.OccupiedRange",
                "Insert not possible, range is occupied by {0}", iItemAlias);
            CoMessengerConfig msgConfig = new CoMessengerConfig(CoeMessageType.Warning, txt);
            msgConfig.Var1 = iItemAlias;
            EaSession.Instance.Messenger.Add(msgConfig);
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            ProtectionCheck protectionCheck = ProtectionCheck.Instance;
            // The empty-cell check reads the main command processor's context, while the provider
            // check reads iCommandContext. Both must hold, together with the protection check, for
            // the command to be offered.
            if (IsEmptyWorksheetCellSelected() && IsSingleNonFormulaDrivenDataProviderSelected(iCommandContext) && protectionCheck.IsActionAllowed())
            {
                enabled = true;
            }

            Enabled = enabled;
            // A disabled command is also hidden, both in menus and in the context menu.
            Visible = enabled;
            VisibleInContextMenu = enabled;

        }

        private bool IsEmptyWorksheetCellSelected()
        {
            // Each step is null-conditional, so a missing session, manager, processor, context or
            // view yields false instead of throwing.
            return EaSession.Instance?.CommandManager?.MainCommandProcessor?.CommandContext?.FirstView?.ModelObject is EaEmpty;
        }

        private bool IsSingleNonFormulaDrivenDataProviderSelected(CoCommandContext iContext)
        {
            // A null context or null view list gives a null count, which is not 1, so the result
            // is false. Two or more views also give false.
            if (iContext?.Views?.Count != 1)
            {
                return false;
            }

            var cmContext = iContext.FirstView?.ModelObject as ICrDataProvider;
            return cmContext != null && !cmContext.IsFormulaDriven;
        }

        //This function must undo the functionality of the last Execute() call.
        public override bool Undo()
        {
            bool result = false;
            // Without a key, no earlier run inserted anything, so Undo changes nothing and reports
            // false.
            if (mItemGeneratedKey != null)
            {
                EaModelWbApplication modelWbApplication = EaSession.Instance.ActiveWbApplication;

                ICofWorkbook document = modelWbApplication.CofWorkbook;
                DrameVel.Cof.Interfaces.Excel.Protection.ICofProtectionHelper protectionHelper =
                    CrCofGlobals.CofExcelApplication.ProtectionService.GetProtectionHelper(document);
                // Protection is lifted for the deletion and restored in the finally block, even if
                // the deletion throws.
                protectionHelper.Unlock();

                // Prepare, change-finished and finally-after-change bracket the deletion.
                // Change-finished is skipped when an exception occurs, while finally-after-change
                // always runs.
                modelWbApplication.OnDocumentPrepareForChange();

                try
                {
                    ICrModel model = modelWbApplication.ItemManager.GetItem(mItemGeneratedKey);
                    // If the key no longer maps to a grid, nothing is deleted, yet Undo still
                    // returns true.
                    if (model is EaItemGrid modelGrid)
                    {
                        // must be calculated before grid is removed from document 
                        // to include other crosstabs on the same worksheet
                        EaRedisplayHelper redisplayHelper = new views.EaRedisplayHelper(modelWbApplication);
                        redisplayHelper.Init();

                        bool IsWorksheetAutoFilterConflicting = false;
                        bool isListObjectConflicting = false;
                        System.Collections.Generic.Dictionary<EaListObjectAndRange, EaListObjectAndRange> listObjectsWithFilterConflicts =
                                new System.Collections.Generic.Dictionary<EaListObjectAndRange, EaListObjectAndRange>();
                        // Auto-filter and list-object filter conflicts within the grid's range are
                        // collected before deletion and stored on the worksheet when any exist.
                        IsWorksheetAutoFilterConflicting = redisplayHelper.IsWorksheetAutoFilterConflicting(modelGrid.EaRange);
                        isListObjectConflicting = redisplayHelper.UpdateListObjectsWithFilterConflicts(modelGrid.EaRange, listObjectsWithFilterConflicts);
                        if (IsWorksheetAutoFilterConflicting || isListObjectConflicting)
                        {
                            modelGrid.EaRange.Worksheet.StoreAutoFilter(IsWorksheetAutoFilterConflicting, listObjectsWithFilterConflicts);
                        }

                        model.Delete();
                    }

                    modelWbApplication.OnDocumentChangeFinished();
                }
                finally
                {
                    modelWbApplication.OnDocumentFinallyAfterChange();
                    if (protectionHelper != null)
                    {
                        protectionHelper.Lock();
                    }
                }

                result = true;
            }

            return result;
        }

        public override bool Redo()
        {
            // Acts only after a successful execute has set all three fields. ExecuteCommand then
            // skips the picker and reuses the stored key and data provider key.
            bool result = false;

            if (mRequestedRange != null && mDpKey != null && mItemGeneratedKey != null)
            {
                result = ExecuteCommand();
            }

            return result;
        }
    }
}
