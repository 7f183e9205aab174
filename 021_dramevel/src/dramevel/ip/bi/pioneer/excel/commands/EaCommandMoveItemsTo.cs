/*
 * Moves the selected grid and chart items of a workbook to another place, either to a cell range
 * the user picks or to another worksheet, and makes the move undoable. When the command runs, it
 * gathers the selected items and any dependent grids, and validates them with CheckModelList,
 * which also decides between a range move and a sheet move. It then asks the user for the target
 * and hands the items, the target sheet and the row and column offsets to the item manager.
 * Because the items and sheets cannot be serialized, the undo data is kept as sheet ids, negated
 * offsets and model keys. Undo and Redo later rebuild the item list from those keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.controls;
using dramevel.ip.bi.pioneer.excel.controls.structurepane;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.cofloaderplugin;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [System.Serializable()]
    public class EaCommandMoveItemsTo : CoCommandBase
    {
        /// <summary>
        /// Range moves keep the items' layout and shift them by a row and column offset. Sheet
        /// moves only pick a target worksheet. Unspecified is left when validation found neither a
        /// source range nor a source sheet.
        /// </summary>
        public enum MoveType { Unspecified, Range, Sheet }

        /// <summary>
        /// Set by CheckModelList on every call, including calls from UpdateVisibleState.
        /// </summary>
        private MoveType mMoveType;
        /// <summary>
        /// Set at the end of every ExecuteCommand, whatever its result. A second range execution
        /// therefore skips the picker and resolves the sheets from the stored ids.
        /// </summary>
        private bool mExecutedOnce;

        [System.NonSerialized()]
        private EaWorksheet mTargetSheet;
        /// <summary>
        /// True only while Redo runs. ExecuteCommand checks it to skip the dialogs and the undo
        /// bookkeeping.
        /// </summary>
        private bool mInUndoRedo;

        #region FromUndoRedo
        /// <summary>
        /// These values are filled by PrepareForUndo and survive serialization, unlike the model
        /// and sheet references. The offsets are stored negated so that Undo can pass them straight
        /// to MoveItems.
        /// </summary>
        private string mUndoSourceXlSheetId;
        private string mUndoTargetXlSheetId;
        private int mUndoOffsetCols;
        private int mUndoOffsetRows;
        private string mUndoWorksheetTypeId;
        #endregion

        /// <summary>
        /// Only the range-picker branch assigns the offsets, so a sheet move passes whatever is
        /// stored here, which is -1 unless an earlier range move changed it.
        /// </summary>
        private int mOffsetCols = -1;
        private int mOffsetRows = -1;

        /// <summary>
        /// Range of the top-most, then left-most non-dependent grid. Picked target cells are
        /// measured against its top-left cell.
        /// </summary>
        [System.NonSerialized()]
        private EaRange mFirstSourceRange;

        [System.NonSerialized()]
        private EaWorksheet mSourceSheet;

        /// <summary>
        /// After deserialization this field is null, because field initializers do not run then.
        /// The property below recreates an empty list in that case.
        /// </summary>
        [System.NonSerialized()]
        private List<IEaItem> mTargetModels = new List<IEaItem>();
        public List<IEaItem> TargetModels
        {
            get
            {
                if (mTargetModels == null)
                {
                    mTargetModels = new List<IEaItem>();
                }
                return mTargetModels;
            }
            set
            {
                mTargetModels = value;
            }
        }

        /// <summary>
        /// Serializable keys of the moved models, written by FillKeysFromModels and read back by
        /// FillModelFromKeys at undo and redo time.
        /// </summary>
        private List<CoModelFactoryInfo> mTargetModelKeys = new List<CoModelFactoryInfo>();

        public EaCommandMoveItemsTo(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.MoveItemsTo", "Move To");

            Init(CoSharedConstants.MoveItemsTo, -1, text);
        }

        /// <summary>
        /// Marks the command as context dependent, changing and undoable, and turns on comment
        /// syncing and plan value transfer for the command processor.
        /// </summary>
        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            this.Visible = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Yields the command text followed by the first moved item's description, which
        /// PrepareForUndo stores in TextUndoRedo, for example "Move To: Sales grid".
        /// </summary>
        public override String UndoRedoDisplayText
        {
            get
            {
                return Text + ": " + TextUndoRedo;
            }
        }

        /// <summary>
        /// The steps run in a fixed order: collect and validate the items, choose the target,
        /// record the undo state, move, then release references. Returns false when validation
        /// fails or a dialog is cancelled.
        /// </summary>
        protected override Boolean ExecuteCommand()
        {
            bool toReturn = true;

            // A list that is already filled, for example by UpdateVisibleState, is kept as it is.
            // Dependents are added only when the list is built here.
            if (mTargetModels == null || mTargetModels.Count < 1)
            {
                FindModelList(CommandContext);
                AddDependentsToModelList();
            }

            if (mTargetModels != null && mTargetModels.Count > 0)
            {
                // Besides validating, this sets mMoveType, mSourceSheet and mFirstSourceRange,
                // which the switch below relies on.
                toReturn = CheckModelList();

                if (toReturn && !mInUndoRedo)
                {
                    switch (mMoveType)
                    {
                        case MoveType.Range:
                            // First run: the user picks the target cell. Later runs reuse the
                            // sheet ids recorded by PrepareForUndo.
                            if (!mExecutedOnce)
                            {
                                using (new DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks.DefaultWinFormsDpiContextBlock())
                                {
                                    using (EaRangePickerControl rp = new EaRangePickerControl())
                                    {
                                        rp.InvalidRangeEntered += new EaRangePickerControl.InvalidRangeEventHandler(RangePicker_InvalidRangeEntered);
                                        rp.OccupiedRangeEntered += new EaRangePickerControl.OccupiedRangeEventHandler(RangePicker_OccupiedRangeEntered);
                                        // The picker starts at Excel's active cell, resolved in
                                        // the first item's workbook.
                                        rp.Range = new EaRange();
                                        rp.ModelWbApplication = mTargetModels[0].ModelWbApplication;
                                        rp.Range.CreateFromXlRange(EaSession.Instance.XlApplication.ActiveCell, rp.ModelWbApplication);
                                        rp.Text = CoLanguageOptions.GetLocalizedText("tit.MoveTo", "Move to");
                                        // When the starting cell's sheet cannot hold this content,
                                        // the error message is shown right away, before the dialog
                                        // opens.
                                        if (!rp.Range.Worksheet.CanAoContentBeCreated())
                                        {
                                            RangePicker_InvalidRangeEntered(rp.Range.Worksheet.GetDisplayText());
                                        }

                                        // statistic
                                        ICoStatisticEvent uscEvent = CnSession.Instance.StatisticAdaptor.StartEvent(null, CrStatisticManager.USER_AT_DIALOG, "Choose Range");

                                        DialogResult result;
                                        using (DrameVel.Cof.Interfaces.Profiling.IProfilingEntry profEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.AtDialog, "Show Range Picker"))
                                        {
                                            // The Excel window handle is passed as owner, so the
                                            // picker is modal to Excel.
                                            result = rp.ShowDialog(new CrWin32Window(new System.IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                                        }

                                        // Handlers are detached before the picker is disposed at
                                        // the end of the using block.
                                        rp.InvalidRangeEntered -= new EaRangePickerControl.InvalidRangeEventHandler(RangePicker_InvalidRangeEntered);
                                        rp.OccupiedRangeEntered -= new EaRangePickerControl.OccupiedRangeEventHandler(RangePicker_OccupiedRangeEntered);

                                        // statistic
                                        CnSession.Instance.StatisticAdaptor.EndEvent(null, uscEvent);
                                        CnSession.Instance.CheckThrowStoredException();

                                        // Processes pending window messages, so the closed dialog
                                        // is gone before the move starts.
                                        Application.DoEvents();

                                        if (result == DialogResult.OK)
                                        {
                                            string worksheetName = rp.ResultValue;
                                            // Only the text before the first colon is resolved.
                                            // For example "B4:D9" becomes "B4", so the top-left
                                            // cell of the picked area defines the target.
                                            int colonIndex = rp.ResultValue.IndexOf(":");
                                            if (colonIndex > 0)
                                            {
                                                worksheetName = rp.ResultValue.Substring(0, colonIndex);
                                            }
                                            EaRange range = rp.ModelWbApplication.GetRangeFromAddress(worksheetName);
                                            mTargetSheet = range.Worksheet;
                                            // Offsets are measured from the first source range. A
                                            // source at row 5, column 3 picked to row 12, column 8
                                            // gives 7 rows and 5 columns.
                                            mOffsetCols = range.P.Col - mFirstSourceRange.P.Col;
                                            mOffsetRows = range.P.Row - mFirstSourceRange.P.Row;
                                        }
                                        else
                                        {
                                            toReturn = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                EaItemManager targetWsManager = mTargetModels[0].ModelWbApplication.ItemManager;
                                mTargetSheet = targetWsManager.GetEaWorksheetById(mUndoTargetXlSheetId);
                                mSourceSheet = targetWsManager.GetEaWorksheetById(mUndoSourceXlSheetId);
                            }
                            break;

                        case MoveType.Sheet:
                            // mUndoSourceXlSheetId is set only by PrepareForUndo, so a null value
                            // means the move has not run yet and the user must choose a sheet.
                            if (mUndoSourceXlSheetId == null)
                            {
                                using (new DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks.DefaultWinFormsDpiContextBlock())
                                {
                                    using (EaChooseSheetDialog form = new EaChooseSheetDialog())
                                    {
                                        // The dialog starts on the sheet the items currently sit
                                        // on.
                                        form.StartValue = mSourceSheet.Worksheet.Name;

                                        List<string> sheetNames = new List<string>();
                                        // Only visible sheets are offered. The chosen name is
                                        // looked up in this map to get the target worksheet.
                                        var sheets = new Dictionary<string, EaWorksheet>();
                                        var worksheetEnum = mTargetModels[0].ModelWbApplication.ItemManager.GetEaWorksheetEnumerator();
                                        while (worksheetEnum.MoveNext())
                                        {
                                            if (worksheetEnum.Current.Worksheet.Visible)
                                            {
                                                sheetNames.Add(worksheetEnum.Current.Worksheet.Name);
                                                sheets.Add(worksheetEnum.Current.Worksheet.Name, worksheetEnum.Current);
                                            }
                                        }

                                        form.Values = sheetNames;
                                        form.Inititialize();

                                        form.Text = CoLanguageOptions.GetLocalizedText("tit.MoveTo", "Move to");

                                        // statistic
                                        ICoStatisticEvent uscEvent = CnSession.Instance.StatisticAdaptor.StartEvent(null, CrStatisticManager.USER_AT_DIALOG, "Choose Sheet");

                                        DialogResult result;
                                        using (DrameVel.Cof.Interfaces.Profiling.IProfilingEntry profEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.AtDialog, "Show Choose Sheet"))
                                        {
                                            result = form.ShowDialog(new CrWin32Window(new System.IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                                        }

                                        // statistic
                                        CnSession.Instance.StatisticAdaptor.EndEvent(null, uscEvent);
                                        CnSession.Instance.CheckThrowStoredException();

                                        if (result == DialogResult.OK)
                                        {
                                            mTargetSheet = sheets[form.ResultValue];
                                        }
                                        else
                                        {
                                            toReturn = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                EaItemManager targetWsManager = mTargetModels[0].ModelWbApplication.ItemManager;
                                mTargetSheet = targetWsManager.GetEaWorksheetById(mUndoTargetXlSheetId);
                            }
                            break;
                    }
                }

                if (toReturn)
                {
                    // CheckTarget accepts any target, so a chosen target always leads to the move.
                    toReturn = CheckTarget();
                    if (toReturn)
                    {
                        if (!mInUndoRedo)
                        {
                            // Must run before the worksheet type is changed below, because it
                            // records the target's current type for Undo to restore.
                            this.PrepareForUndo();
                        }

                        // A single chart does not change the target sheet's type. Any grid in the
                        // list does.
                        if (!IsProcessingChartItem())
                        {
                            mTargetSheet.CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType;
                        }
                        // The first item's workbook moves all listed items, dependents included,
                        // in one call.
                        mTargetModels[0].ModelWbApplication.ItemManager.MoveItems(mTargetModels, mTargetSheet, mOffsetCols, mOffsetRows);

                        if (!mInUndoRedo)
                        {
                            // Releases the item and sheet references once the undo data has been
                            // captured.
                            this.PrepareForUndoStack();
                        }
                    }
                }
            }
            this.mExecutedOnce = true;
            return toReturn;
        }

        /// <summary>
        /// True only when the list holds exactly one item and that item is a chart. A null list, an
        /// empty list or more items all give false.
        /// </summary>
        private bool IsProcessingChartItem()
        {
            // check the mTargetModels if we are dealing with a chart only
            if (mTargetModels == null)
            {
                return false;
            }

            if (mTargetModels.Count != 1)
            {
                return false;
            }

            if (!(mTargetModels[0] is EaItemChart))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Raised by the picker for a sheet whose type cannot take the items, and called directly
        /// when the starting cell is already on such a sheet. It posts a localized error naming the
        /// sheet.
        /// </summary>
        private void RangePicker_InvalidRangeEntered(String iSheetName)
        {
            string message = CoLanguageOptions.GetLocalizedText(
                "msg.MoveItems.WrongSheetType",
                "Moving items to sheet {0} not possible due to non compatible worksheet type", iSheetName);

            CoMessengerConfig messageData = new CoMessengerConfig(CoeMessageType.Error, message);
            messageData.Var1 = iSheetName;
            EaSession.Instance.Messenger.Add(messageData, null);
        }

        /// <summary>
        /// Raised by the picker when the chosen cells are already taken. It posts a localized error
        /// naming the occupying item's alias.
        /// </summary>
        private void RangePicker_OccupiedRangeEntered(String iItemAlias)
        {
            string message = CoLanguageOptions.GetLocalizedText(
                "msg.MoveItem.OccupiedRange", "Move not possible, range is occupied by {0}", iItemAlias);

            CoMessengerConfig messageData = new CoMessengerConfig(CoeMessageType.Error, message);
            messageData.Var1 = iItemAlias;
            EaSession.Instance.Messenger.Add(messageData, null);
        }

        /// <summary>
        /// Moves the items back to the source sheet using the negated offsets. It then restores the
        /// target sheet's worksheet type from the id saved before the move. Returns false when no
        /// items could be rebuilt or the source sheet id no longer resolves.
        /// </summary>
        public override Boolean Undo()
        {
            bool toReturn = false;

            //the models could not be serialized, therefore we store the "skeletons" = keys
            //at Undo/Redo time the real models are searched and the target models are filled
            FillModelFromKeys();

            if (mTargetModels != null && mTargetModels.Count > 0)
            {
                EaModelWbApplication modelWbApplication = mTargetModels[0].ModelWbApplication;
                EaWorksheet sourceSheet = modelWbApplication.ItemManager.GetEaWorksheetById(mUndoSourceXlSheetId);
                if (sourceSheet != null)
                {
                    if (!IsProcessingChartItem())
                    {
                        sourceSheet.CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType;
                    }
                    toReturn = modelWbApplication.ItemManager.MoveItems(mTargetModels, sourceSheet, mUndoOffsetCols, mUndoOffsetRows);
                    // The target's type is restored after the move back, so the sheet keeps the
                    // type it had before this command changed it.
                    modelWbApplication.ItemManager.GetEaWorksheetById(mUndoTargetXlSheetId).CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType.GetWorksheetTypeFromId(mUndoWorksheetTypeId);
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Repeats the move with the forward offsets onto the recorded target sheet. It first
        /// checks that the sheet can still hold the content and otherwise reports an error and
        /// returns false.
        /// </summary>
        public override Boolean Redo()
        {
            bool toReturn = false;
            // The finally block clears the flag even when the move throws, so later executions
            // show their dialogs again.
            mInUndoRedo = true;
            try
            {
                if (mTargetModels != null && mTargetModels.Count > 0)
                {
                    //the models could not be serialized, therefore we store the "skeletons" = keys
                    //at Undo/Redo time the real models are searched and the Target models are filled
                    FillModelFromKeys();

                    EaModelWbApplication modelWbApplication = mTargetModels[0].ModelWbApplication;
                    EaWorksheet targetSheet = modelWbApplication.ItemManager.GetEaWorksheetById(mUndoTargetXlSheetId);
                    if (targetSheet != null)
                    {
                        if (targetSheet.CanAoContentBeCreated())
                        {
                            targetSheet.CofWorksheet.WorksheetType = LoaderGlobals.AoWorksheetType;
                            toReturn = modelWbApplication.ItemManager.MoveItems(mTargetModels, targetSheet, mOffsetCols, mOffsetRows);
                        }
                        else
                        {
                            toReturn = false;
                            string message = CoLanguageOptions.GetLocalizedText("msg.MoveItems.RedoFailed", "Moving items to sheet {0} failed, non compatible worksheet type");

                            CoMessengerConfig messageData = new CoMessengerConfig(CoeMessageType.Error, message);
                            messageData.Var1 = targetSheet.GetDisplayText();
                            EaSession.Instance.Messenger.Add(messageData, null);
                        }
                    }
                }
            }
            finally
            {
                mInUndoRedo = false;
            }
            return toReturn;
        }

        /// <summary>
        /// Shows and enables the command only while protection allows actions, the selection holds
        /// fewer than two items, and those items pass CheckModelList. Dependents are not added
        /// here.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool visible = false;
            if (ProtectionCheck.Instance.IsActionAllowed())
            {
                FindModelList(iCommandContext);
                if (mTargetModels.Count < 2)
                {
                    visible = CheckModelList();
                }
            }
            Enabled = visible;
            this.VisibleInContextMenu = visible;
            Visible = visible;
        }

        private void BeforeSerialize()
        { }

        /// <summary>
        /// Captures what Undo and Redo need as serializable values: both sheet ids, the negated
        /// offsets, the target's current worksheet type id, a display text and the model keys.
        /// </summary>
        private void PrepareForUndo()
        {
            mUndoSourceXlSheetId = mSourceSheet.PioneerSheetId;
            mUndoTargetXlSheetId = mTargetSheet.PioneerSheetId;
            // With forward offsets of 5 columns and 7 rows, Undo moves by -5 and -7.
            mUndoOffsetCols = -mOffsetCols;
            mUndoOffsetRows = -mOffsetRows;
            mUndoWorksheetTypeId = mTargetSheet.CofWorksheet.WorksheetType.Id;
            TextUndoRedo = mTargetModels[0].Description.StringValue;
            FillKeysFromModels();
        }

        public override void PrepareForUndoStack()
        {
            // Because these fields are null after this call, Undo and Redo have to rebuild
            // everything from the stored keys and ids.
            mTargetModels = null; //dangling references to masters are not undoable, so we release them here
            mSourceSheet = null; //dangling references to masters are not undoable, so we release them here
            mTargetSheet = null;
            mFirstSourceRange = null;
        }

        /// <summary>
        /// Each key pairs the model's key string with its assembly-qualified type name, which is
        /// enough to find the model again after serialization.
        /// </summary>
        private void FillKeysFromModels()
        {
            this.mTargetModelKeys = new List<CoModelFactoryInfo>(); //craete new key list
            CoModelFactoryInfo info = null;
            foreach (ICoModel current in mTargetModels)
            {
                info = new CoModelFactoryInfo(current.Key.StringValue, current.GetType().AssemblyQualifiedName);
                this.mTargetModelKeys.Add(info);
            }
        }

        /// <summary>
        /// Looks each key up in the active workbook. Models that are not found or are not IEaItem
        /// are left out, so the rebuilt list can be shorter than the original one.
        /// </summary>
        private void FillModelFromKeys()
        {
            this.mTargetModels = new List<IEaItem>(); //create new target model list
            ICoModel modelObject = null;
            foreach (CoModelFactoryInfo current in mTargetModelKeys)
            {
                modelObject = EaSession.Instance.ActiveWbApplication.GetModelByModelInfo(current);
                if (modelObject is IEaItem)
                {
                    mTargetModels.Add((IEaItem)modelObject);
                }
            }
        }

        /// <summary>
        /// All or nothing: if any selected view's model is not an IEaItem, the list ends up empty.
        /// A null context also gives an empty list.
        /// </summary>
        private void FindModelList(CoCommandContext iCommandContext)
        {
            mTargetModels = new List<IEaItem>();
            if (iCommandContext != null)
            {
                foreach (ICoSelectable current in iCommandContext.Views)
                {
                    if (current.ModelObject is IEaItem)
                    {
                        mTargetModels.Add((IEaItem)current.ModelObject);
                    }
                    else
                    {
                        mTargetModels.Clear();
                        return;
                    }
                }
            }
        }

        private void AddDependentsToModelList()
        {
            // Dependents are collected in a separate list and added after the loop, since adding
            // to mTargetModels while enumerating it would throw.
            List<EaItemGrid> aList = new List<EaItemGrid>();
            foreach (IEaItem current in mTargetModels)
            {
                EaItemGrid grid = current as EaItemGrid;
                // Only master grids bring their container's dependents with them.
                if (grid != null && grid.IsMaster)
                {
                    EaItemGridContainer gridContainer = grid.GridContainer;
                    if (gridContainer != null)
                    {
                        foreach (EaItemGrid dependent in gridContainer.Dependents)
                        {
                            aList.Add(dependent);
                        }
                    }
                }
            }
            mTargetModels.AddRange(aList);
        }

        /// <summary>
        /// Returns true only when every item is a grid with a range or an unreleased chart and all
        /// of them sit on one worksheet. An empty list returns false. Along the way it sets the
        /// source sheet and the top-left source range.
        /// </summary>
        private bool CheckModelList()
        {
            bool? returnValue = null;
            EaItemGrid aGrid = null;
            foreach (ICoModel current in mTargetModels)
            {
                if (current is EaItemGrid)
                {
                    aGrid = (EaItemGrid)current;
                    // A grid without a range fails the whole list, whether it is a dependent or
                    // not.
                    if (aGrid.EaRange == null)
                    {
                        returnValue = false;
                        mFirstSourceRange = null;
                        mSourceSheet = null;
                        break;
                    }

                    // Dependent grids pass without a sheet or position check, since they move with
                    // their master.
                    if (!aGrid.IsDependent)
                    {
                        if (returnValue == null)
                        {
                            returnValue = true;
                            // The first master grid takes its requested range as the starting
                            // reference. Later grids are compared by their actual range.
                            mFirstSourceRange = aGrid.EaRangeRequested;
                            mSourceSheet = aGrid.EaRangeRequested.Worksheet;
                        }
                        else
                        {
                            if (!aGrid.EaRange.Worksheet.Equals(mSourceSheet))
                            {
                                returnValue = false;
                                mFirstSourceRange = null;
                                mSourceSheet = null;
                                break;
                            }

                            if (mFirstSourceRange == null)
                            {
                                mFirstSourceRange = aGrid.EaRange;
                            }
                            else if (aGrid.EaRange.P.Row < mFirstSourceRange.P.Row || (aGrid.EaRange.P.Row == mFirstSourceRange.P.Row && aGrid.EaRange.P.Col < mFirstSourceRange.P.Col))
                            {
                                mFirstSourceRange = aGrid.EaRange;
                            }
                        }
                    }
                }
                else if (current is EaItemChart)
                {
                    EaItemChart eaItemChart = (EaItemChart)current;

                    // chart item must not be released yet, grid items are checked above
                    if (eaItemChart.IsReleased)
                    {
                        // A released chart makes the result false but does not stop the loop.
                        // Since only a null result is ever turned into true, the result stays
                        // false.
                        returnValue = false;
                        continue;
                    }

                    if (returnValue == null)
                    {
                        returnValue = true;
                        // A chart sets only the source sheet, not a range, so a single chart leads
                        // to a sheet move.
                        mSourceSheet = eaItemChart.Worksheet;
                    }
                    else
                    {
                        if (!eaItemChart.Worksheet.Equals(mSourceSheet))
                        {
                            returnValue = false;
                            mFirstSourceRange = null;
                            mSourceSheet = null;
                            break;
                        }

                        if (mFirstSourceRange == null)
                        {
                            mFirstSourceRange = aGrid.EaRange;
                        }
                        else if (aGrid.EaRange.P.Row < mFirstSourceRange.P.Row || (aGrid.EaRange.P.Row == mFirstSourceRange.P.Row && aGrid.EaRange.P.Col < mFirstSourceRange.P.Col))
                        {
                            mFirstSourceRange = aGrid.EaRange;
                        }
                    }
                }
                else
                {
                    // Any other item type rejects the whole list.
                    returnValue = false;
                    mFirstSourceRange = null;
                    mSourceSheet = null;
                    break;
                }
            }

            // The move type follows from what the loop found: a range means a range move, a sheet
            // alone means a sheet move.
            mMoveType = MoveType.Unspecified;

            if (mFirstSourceRange != null)
            {
                mMoveType = MoveType.Range;
            }
            else if (mSourceSheet != null)
            {
                mMoveType = MoveType.Sheet;
            }

            return (returnValue ?? false);
        }

        /// <summary>
        /// Returns true for every target.
        /// </summary>
        private bool CheckTarget()
        {
            return true;
        }
    }
}
