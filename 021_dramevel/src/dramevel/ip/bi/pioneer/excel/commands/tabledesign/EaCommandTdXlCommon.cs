/*
 * Provides context-menu commands that let a user edit or delete the style operations applied to a
 * grid cell, and set a fixed row height or column width. EaCommandTdFormatCommandList builds two
 * lists: the cell's applied point style operations, and two sub-commands (modify and delete)
 * looked up by name. On execute it clones the chosen sub-command and runs it with the chosen value
 * index. It keeps that clone so that Undo and Redo can delegate to it. EaCommandTdFormatEdit and
 * EaCommandTdFormatDelete each rebuild their own value list from the cell's applied operations and
 * act on the entry at Index. EaCommandTdLineSize either shows a size dialog or, when run through
 * the API, uses a preset line name and size to replace the line's extent operation.
 */
#pragma warning disable 419
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using BiExcelBase.controls.SAPTableDesign;
using dramevel.ip.bi.pioneer.excel.xl;
using System;
using System.Collections.Generic;

using dramevel.ip.bi.pioneer.excel.controls.tableFormatDialog;

namespace dramevel.ip.bi.pioneer.excel.commands.tabledesign
{
    [Serializable]
    public class EaCommandTdFormatEdit : EaCommandTdCommon
    {
        /// <summary>
        /// Label shared by every value this command creates; it is resolved once per type, while
        /// Init resolves the same key again for the command caption.
        /// </summary>
        private static String MODIFY_TEXT = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.ModifyStyle", "Change...");

        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.ModifyStyle", "Change...");
            Init("dramevel.ip.bi.pioneer.excel.commands.tabledesign.ModifyStyle", -1, text);
        }

        public EaCommandTdFormatEdit(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
        public EaCommandTdFormatEdit(CoCommandBase iCommand) : base(iCommand) { }

        protected override void CreateValueListInternal(CoCommandContext iCommandContext)
        {
            // Each applied operation that implements ITableDesignOperation becomes one value,
            // keyed by its hash code as text and carrying the operation as Tag. Operations of
            // other types are skipped, so value indices count only the kept operations.
            java.util.List formats = GetGridCell(iCommandContext).GetAppliedStyleOperations();
            for (int i = 0; i < formats.size(); i++)
            {
                var operation = formats.get(i) as ITableDesignOperation;
                if (operation == null)
                {
                    continue;
                }
                CoCommandValue commandValue = new CoCommandValue(operation.GetHashCode().ToString(), MODIFY_TEXT, operation, true);
                Values.Add(commandValue);
            }
        }

        protected override Boolean ExecuteCommandInternal()
        {
            // Index is set by the caller, for example the command list passing its IndexValue
            // through parameters.
            var selectedValue = this.Values[Index];
            if (selectedValue != null)
            {
                CrGridCell2 cell = GetGridCell(CommandContext) as CrGridCell2;
                if (cell == null)
                {
                    return false;
                }
                // Only point operations can be modified; any other kind returns false without
                // setting the cancel flag.
                var operation = selectedValue.Tag as ITableDesignOperationPoint;
                if (operation == null)
                {
                    return false;
                }

                EaItemGrid grid = cell.Grid.ModelItem as EaItemGrid;
                int gridRow = cell.GridRow;
                // For a dependent grid the display row is translated through the container's cell
                // info, and the resulting matrix row is what the style lookup receives.
                if (grid != null && grid.IsDependent)
                {
                    gridRow = grid.GridContainer.GetCellInfo(cell.GridRow, grid).MatrixRow;
                }

                // The cell's style name is the default. It is replaced by the style the operation
                // references: custom styles by their own name, predefined styles by their mapped
                // display name. Any other style type keeps the default.
                string cStyleName = cell.GetStyleClassCustom(gridRow, null, null);
                var valueObject = operation.getValue() as ITdCellStyle;
                if (valueObject != null)
                {
                    var styleType = valueObject.getStyleId().getStyleType();
                    var styleName = valueObject.getStyleId().getName();
                    if (styleType.Equals(TdStyleType.CUSTOM))
                    {
                        cStyleName = styleName;
                    }
                    else if (styleType.Equals(TdStyleType.PREDEFINED))
                    {

                        cStyleName = TdCellStylePredefined.getEnum(styleName).getAnalysisOfficeName();
                    }
                }

                // The element name, the current scope index and the list of scope texts feed the
                // dialog; cFormatRange is an index into iScopeTexts.
                var iElementName = CrTdOperationManager.GetUiOperationContext(operation);
                var cFormatRange = CrTdFormatManager.GetOperationScopeIndex(operation);
                var iScopeTexts = CrTdFormatManager.GetOperationScopeTexts(operation);

                // The ref arguments are overwritten only when the dialog ends with OK.
                if (GetStyleByUserInput(iElementName, iScopeTexts, ref cStyleName, ref cFormatRange))
                {

                    // The chosen name is turned into a style object; if none is found the method
                    // returns false without marking the execution cancelled.
                    var cellStyle = EaCommandTdFormatNew.GetCellStyle(GetTableDesignManager(CommandContext), cStyleName, false);
                    if (cellStyle != null)
                    {
                        return cell.ModifyStyleOperation(operation, cellStyle, cFormatRange);
                    }
                }
                else
                {
                    // The cancel flag separates a user who closed the dialog from a failed
                    // modification.
                    mExecutionCancelled = true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the format dialog modally under a default WinForms DPI context, owned by the
        /// Office application's main window. On OK it copies the selected style and range back
        /// through the ref parameters, then disposes the dialog. It then checks for a stored
        /// session exception before returning true; any other dialog result returns false.
        /// </summary>
        private Boolean GetStyleByUserInput(String iElementName, List<String> iScopeTexts, ref String cStyleName, ref Int32 cFormatRange)
        {
            Boolean success = false;
           
            using (new DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks.DefaultWinFormsDpiContextBlock())
            {
                EaTableFormatDialog dialog = new EaTableFormatDialog(iElementName, cStyleName, cFormatRange, iScopeTexts);

                // The owner is built from the Office window handle so the dialog is parented to
                // that window.
                CrWin32Window owner = new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd));
                
                if (dialog.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                {
                    cStyleName = dialog.SelectedStyle;
                    cFormatRange = dialog.SelectedRange;
                    dialog.Dispose();
                    ((CrSession)EaSession.Instance).CheckThrowStoredException();
                    // success is set only after the stored-exception check, so if that check
                    // throws, the ref values are already changed but the method does not return
                    // true.
                    success = true;
                }
            }
            
            return success;
        }
    }

    [Serializable]
    public class EaCommandTdFormatDelete : EaCommandTdCommon, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Value label; it uses a different localization key from the command caption set in Init.
        /// </summary>
        private static String REMOVE_TEXT = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.RemoveOprtn", "Delete");

        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.Delete", "Delete");
            Init("dramevel.ip.bi.pioneer.excel.commands.tabledesign.DeleteStyle", -1, text);
        }

        /// <summary>
        /// Marks the command as undoable, changing and context dependent, in addition to the base
        /// initialisation.
        /// </summary>
        protected override void Init(String iName, Int32 iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            Enabled = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
        }

        public EaCommandTdFormatDelete(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
        public EaCommandTdFormatDelete(CoCommandBase iCommand) : base(iCommand) { }
        
        /// <summary>
        /// Builds the value list in the same way as the modify command, so both commands see the
        /// same index for the same operation.
        /// </summary>
        protected override void CreateValueListInternal(CoCommandContext iCommandContext)
        {
            java.util.List formats = GetGridCell(iCommandContext).GetAppliedStyleOperations();
            for (int i = 0; i < formats.size(); i++)
            {
                var operation = formats.get(i) as ITableDesignOperation;
                if (operation == null)
                {
                    continue;
                }
                CoCommandValue commandValue = new CoCommandValue(operation.GetHashCode().ToString(), REMOVE_TEXT, operation, true);
                Values.Add(commandValue);
            }
        }

        protected override Boolean ExecuteCommandInternal()
        {
            var selectedValue = this.Values[Index];
            if (selectedValue != null)
            {
                var operation = selectedValue.Tag as ITableDesignOperation;
                // The selected operation is removed from the cell; if the Tag is not an
                // ITableDesignOperation, the as-cast passes null on.
                return GetGridCell(CommandContext).RemoveOperation(operation);
            }
            return false;
        }
    }

    [Serializable]
    public class EaCommandTdLineSize : EaCommandTdCommon
    {
        /// <summary>
        /// Localized labels for the row and column entries of the value list; the axis itself
        /// travels in the value's Tag.
        /// </summary>
        static readonly String RowOperationText = CoLanguageOptions.GetLocalizedText("cmd.TableFormat.RowHeight", "Row Height");
        static readonly String ColumnOperationText = CoLanguageOptions.GetLocalizedText("cmd.TableFormat.ColumnWidth", "Column Width");

        /// <summary>
        /// Not serialized, unlike mSize and mRuleName.
        /// </summary>
        [NonSerialized]
        private String mVirtualLineName;
        private Int32 mSize;
        private String mRuleName;

        /// <summary>
        /// Name of the add-line operation whose extent is set; GetVirtualLine finds the line by
        /// this name.
        /// </summary>
        public String VirtualLineName
        {
            get { return mVirtualLineName; }
            set { mVirtualLineName = value; }
        }

        /// <summary>
        /// Extent in pixels: the dialog path converts Excel points with DPI / 72 before showing it,
        /// and the value entered is stored as is.
        /// </summary>
        public Int32 Size
        {
            get { return mSize; }
            set { mSize = value; }
        }

        /// <summary>
        /// Name given to the created extent operation. When it is empty, the name of a removed
        /// extent is reused, or a fresh "LineSize_" name is generated.
        /// </summary>
        public String RuleName { get => mRuleName; set => mRuleName = value; }

        protected override void Init()
        {
            var cmdText = "Cell Size" ;
            Init("dramevel.ip.bi.pioneer.excel.commands.tabledesign.ChangeCellSize", -1, cmdText);
        }

        public EaCommandTdLineSize(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
        public EaCommandTdLineSize(CoCommandBase iCommand) : base(iCommand) { }

        /// <summary>
        /// API execution works without a value list. Otherwise one value is added per axis on which
        /// the cell lies on a virtual line, so a cell yields zero, one or two entries.
        /// </summary>
        protected override void CreateValueListInternal(CoCommandContext iCommandContext)
        {
            if (IsAPIExecution)
            {
                return;
            }

            ICrGridCell cell = GetGridCell(iCommandContext);

            if (cell.IsVirtualAxisLine(TdAxis.ROWS))
            {
                CoCommandValue row = new CoCommandValue(RowOperationText, TdAxis.ROWS);
                Values.Add(row);
            }
            if (cell.IsVirtualAxisLine(TdAxis.COLUMNS))
            {
                CoCommandValue column = new CoCommandValue(ColumnOperationText, TdAxis.COLUMNS);
                Values.Add(column);
            }
        }

        public override Boolean IsAPIExecutionApplicable(ICoModel iModel)
        {
            // API execution is accepted only when a line name and a positive size were set
            // beforehand.
            return VirtualLineName != null && Size > 0;
        }

        /// <summary>
        /// When Enabled changes, the new state is copied to each value. If any value changed, a
        /// Values change is raised once; that event does not carry the Enabled flag, so it does not
        /// re-enter this branch.
        /// </summary>
        protected override void OnCommandChanged(CoCommandChangedEventArgs iE)
        {
            if (iE.ChangedProperty == CoeCommandChangedFlags.Enabled)
            {
                bool changed = false;
                foreach (CoCommandValue commandValue in Values)
                {
                    if (commandValue.Enabled != Enabled)
                    {
                        commandValue.Enabled = Enabled;
                        changed = true;
                    }
                }
                if(changed)
                {
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
                }
            }
            base.OnCommandChanged(iE);
        }

        protected override Boolean ExecuteCommandInternal()
        {
            if (IsAPIExecution)
            {
                // The API path skips the dialog and uses the preset VirtualLineName and Size.
                return CreateSetSizeOperation(CommandContext) != null;
            }

            // Guards against an Index beyond the built list, for example when the cell lies on no
            // virtual line.
            if (Values.Count > Index)
            {
                var selectedValue = this.Values[Index];
                var axis = selectedValue.Tag as TdAxis;
                var dialogText = selectedValue.Text;
                var cell = GetGridCell(CommandContext);
                return SetSize(CommandContext, cell, dialogText, axis);
            }
            return false;
        }

        /// <summary>
        /// Row heights are capped at 409 points converted to pixels; at 96 DPI, 409 * 96 / 72 =
        /// 545.33, which Convert.ToInt32 rounds to 545. Columns keep the cap of 999.
        /// </summary>
        private Boolean SetSize(CoCommandContext iCommandContext, ICrGridCell iGridCell, String dialogText, TdAxis axis)
        {
            var iMaxSize = 999;
            if (axis == TdAxis.ROWS)
            {
                iMaxSize = Convert.ToInt32(409 * EaSession.Instance.DPI / 72);
            }
          
            var useFixed = false;

            if (!(iGridCell is CrGridCell2))
            {
                return false;
            }
            CrGridCell2 gc = (CrGridCell2)iGridCell;
            // A positive fixed size from the table design is shown as fixed. Otherwise the size is
            // taken from the first selected Excel range in points and converted to pixels, with a
            // minimum of 1. For example, a 15-point row at 96 DPI gives 20.
            var size = gc.GetFixedSize(axis);
            if (size > 0)
            {
                useFixed = true;
            }
            else
            {
                var context = CommandContext as EaCommandContext;
                if (context != null)
                {
                    var range = context.MultiRange.GetFirstRange().GetXlRange();
                    double xlSize;
                    if (axis == TdAxis.ROWS)
                    {
                        xlSize = range.Height;
                    }
                    else
                    {
                        xlSize = range.Width;
                    }
                    //size as it is fixed in excel
                    size = Convert.ToInt32(xlSize * EaSession.Instance.DPI / 72);
                    if (size < 1)
                    {
                        size = 1;
                    }
                }
            }

            using (EaTableDesignSizeControl cc = new EaTableDesignSizeControl())
            {
                // The dialog starts from the computed size and from whether a fixed size already
                // existed, and receives iMaxSize as its limit.
                var vm = new EaTableDesignSizeControlViewModel(dialogText, size, useFixed, 0, iMaxSize, 3);
                cc.DataContext = vm;
                var dialogResult = cc.ShowDialog();
                if (dialogResult == true)
                {
                    // The line name comes from the operation that created the cell's design line
                    // on this axis, so later lookups by name find the same line.
                    var line = gc.GetTableDesignLineOnAxis(axis);
                    mVirtualLineName = line.getCreatorOperation().getName();
                    // There are three outcomes. A fixed value that was entered creates an extent
                    // operation. Switching off a previously fixed size removes the extent and
                    // counts as success. Anything else changed nothing and is treated as
                    // cancelled.
                    if (vm.IsValueFixed)
                    {
                        if (vm.InputValue.HasValue)
                        {
                            mSize = vm.InputValue.Value;
                            return CreateSetSizeOperation(iCommandContext) != null;
                        }
                    }
                    if (useFixed)
                    {
                        RemoveLineExtent(iCommandContext);
                        return true;
                    }

                    mExecutionCancelled = true;
                }
                else
                {
                    mExecutionCancelled = true;
                }
            }
            return false;
        }

        /// <summary>
        /// Existing extents are removed first, and the last removed name is captured. The preset
        /// rule name wins; otherwise the removed name is used, or a new one is generated. If the
        /// chosen name is still assigned to an operation, a fresh one replaces it. Example: the
        /// line had the extent "LineSize_2" and mRuleName is empty. The extent is removed,
        /// mRuleName becomes "LineSize_2", that name is no longer assigned, and it is reused.
        /// </summary>
        private ITableDesignOperationLine CreateSetSizeOperation(CoCommandContext iCommandContext)
        {
            ITableDesignManager manager = GetTableDesignManager(iCommandContext);
            String existingRuleName = RemoveLineExtent(iCommandContext);
            if (String.IsNullOrEmpty(mRuleName))
            {
                if (String.IsNullOrEmpty(existingRuleName))
                {
                    mRuleName = CrTdOperationManager.GetNextFreeRuleName(manager, "LineSize_");
                }
                else
                {
                    mRuleName = existingRuleName;
                }
            }
            if (manager.getOperations().isOperationNameAssigned(mRuleName))
            {
                mRuleName = CrTdOperationManager.GetNextFreeRuleName(manager, "LineSize_");
            }
            // setExtent on the virtual line returns the new line operation, which then receives
            // the rule name.
            var newOperation = GetVirtualLine(iCommandContext).setExtent(mSize);
            newOperation.setName(mRuleName);
            return newOperation;
        }

        /// <summary>
        /// Removes every LINE_OBJECT child of the virtual line from the manager's operations. It
        /// returns the name of the last one removed, or null if there was none.
        /// </summary>
        private String RemoveLineExtent(CoCommandContext iCommandContext)
        {
            var manager = GetTableDesignManager(iCommandContext);
            String operationName = null;
            java.util.List operationChilds = GetVirtualLine(iCommandContext).getChildrenOperations();
            for (int i = 0; i < operationChilds.size(); i++)
            {
                var operation = operationChilds.get(i) as ITableDesignOperation;
                if (operation.getOperationType().Equals(TdOperationType.LINE_OBJECT))
                {
                    operationName = operation.getName();
                    manager.getOperations().remove(operation);
                }
            }
            return operationName;
        }

        private ITableDesignOperationAddLine GetVirtualLine(CoCommandContext iCommandContext)
        {
            // The as-cast yields null when the named operation is not an add-line operation.
            return GetTableDesignManager(iCommandContext).getOperations().getOperationByName(mVirtualLineName) as ITableDesignOperationAddLine;
        }
    }

    [Serializable]
    public class EaCommandTdFormatCommandList : CoCommandValueListCommandListBase
    {
        /// <summary>
        /// Clone of the sub-command that last ran; Undo and Redo act only on it.
        /// </summary>
        private CoCommandBase mCommand;

        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.FormatCells", "Format Cells");
            Init("dramevel.ip.bi.pioneer.excel.commands.tabledesign.CellFormats", -1, text);
        }

        protected override void Init(String iName, Int32 iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = true;
            IsChanging = false;
            IsContextDependent = true;
        }

        public EaCommandTdFormatCommandList(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
        public EaCommandTdFormatCommandList(CoCommandBase iCommand) : base(iCommand) { }

        /// <summary>
        /// Runs only when the first view holds a query view and both indices are within their
        /// lists. The cloned sub-command is forced to execute with IndexValue as its value index,
        /// and the forcing flag is cleared afterwards. The method returns true whether or not
        /// anything ran.
        /// </summary>
        protected override Boolean ExecuteCommand()
        {
            CoCommandValue selectedValue = null;
            CoCommandValue selectedCommandValue = null;
            CoCommandBase iCommand = null;

            if (CommandContext != null && CommandContext.FirstView != null && CommandContext.FirstView.ModelObject != null && CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject) != null)
            {
                if (Values.Count > IndexValue)
                {
                    if (Commands.Count > IndexCommand)
                    {
                        ITableDesignOperation operation = null;
                        selectedValue = Values[IndexValue];
                        if (selectedValue != null)
                        {
                            operation = selectedValue.Tag as ITableDesignOperation;
                        }
                        selectedCommandValue = Commands[IndexCommand];
                        if (selectedCommandValue != null)
                        {
                            if (selectedCommandValue.Tag is CoCommandBase)
                            {
                                iCommand = (CoCommandBase)selectedCommandValue.Tag;
                                mCommand = iCommand.Clone(CommandContext);
                            }
                        }

                        if (operation != null && mCommand != null)
                        {
                            CoCommandValueListBaseParameters parameters = new CoCommandValueListBaseParameters(IndexValue);
                            mCommand.IsForcingExecution = true;
                            CommandProcessor.DoExecuteCommand(mCommand, parameters);
                            mCommand.IsForcingExecution = false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false when no sub-command has been executed yet.
        /// </summary>
        public override Boolean Undo()
        {
            Boolean success = false;
            if (mCommand != null)
            {
                success = mCommand.Undo();
            }
            return success;
        }

        public override Boolean Redo()
        {
            Boolean success = false;
            if (mCommand != null)
            {
                success = mCommand.Redo();
            }
            return success;
        }

        /// <summary>
        /// Rebuilds both lists from the first view's model and announces the new values. The
        /// command is enabled only when at least one style operation is listed.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                CreateCommandList();
                CreateValueList(iCommandContext.FirstView.ModelObject);
                OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
            }
            if (Values != null && Values.Count > 0)
            {
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }

            // based on cassini history a general rule was implemented:
            // If this command is enabled, then also make it visible
            // We don't wish to encourage the common art of creating commands and switching on/off their visibility.
            // see history details in bug 168940
            VisibleInContextMenu = true;
            Visible = true;
        }

        /// <summary>
        /// The list stays empty for cells that are not CrGridCell2. In a query view it also stays
        /// empty for new-line tuple cells and for non-virtual data cells without result-set data.
        /// </summary>
        protected void CreateValueList(ICoModel iModel)
        {
            Values.Clear();
            ICrGridCell gridCell = EaTypes.Instance.TryGetGridCell(iModel) as CrGridCell2;

            if (gridCell == null)
            {
                return;
            }
            if (CrTypes.Instance.TryGetCrQueryView(iModel) != null)
            {
                bool isHidden = false;

                //exclude in-grid new and group cells
                var tupleCell = gridCell as ICrTupleElementCell;
                if (tupleCell != null)
                {
                    isHidden = tupleCell.IsNewLineCell;
                }

                //exclude /+/- cells
                var dataCell = gridCell as ICrDataCell;
                if (dataCell != null)
                {
                    if (dataCell.RsDataCell == null && !gridCell.IsVirtual)
                    {
                        isHidden = true;
                    }
                }
                if (isHidden)
                {
                    return;
                }
            }
            java.util.List operations = gridCell.GetAppliedStyleOperations();
            for (int i = 0; i < operations.size(); i++)
            {
                var operation = operations.get(i) as ITableDesignOperationPoint;
                if (operation == null)
                {
                    continue;
                }
                var text = CrTdOperationManager.GetUiOperationContext(operation);
                // The label joins the operation context and the scope text at its current index.
                // For example, context "A" with scope texts ["B", "C"] and index 1 gives "A (C)".
                var scope = CrTdFormatManager.GetOperationScopeTexts(operation)[CrTdFormatManager.GetOperationScopeIndex(operation)];
                text = text + " (" + scope + ")";
                CoCommandValue commandValue = new CoCommandValue(operation.GetHashCode().ToString(), text, operation, true);
                Values.Add(commandValue);
            }
        }

        /// <summary>
        /// Sub-commands are fetched by the names their own Init registers; modify is at index 0 and
        /// delete at index 1, which is what IndexCommand selects.
        /// </summary>
        protected override void CreateCommandList()
        {
            Commands.Clear();
            CoCommandBase cmd = null;
            CoCommandValue cmdValue = null;

            cmd = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.excel.commands.tabledesign.ModifyStyle");
            cmdValue = new CoCommandValue(cmd.Name, cmd.Text, cmd, true);
            Commands.Add(cmdValue);

            cmd = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.excel.commands.tabledesign.DeleteStyle");
            cmdValue = new CoCommandValue(cmd.Name, cmd.Text, cmd, true);
            Commands.Add(cmdValue);
        }

        /// <summary>
        /// Parameters of any other type are ignored and the previous indices stay in place.
        /// </summary>
        public override void SetParameters(CoCommandParameters iParameters)
        {
            CoCommandValueListCommandListBaseParameters parameters = null;

            if (iParameters is CoCommandValueListCommandListBaseParameters)
            {
                parameters = (CoCommandValueListCommandListBaseParameters)iParameters;
                this.IndexValue = parameters.IndexValue;
                this.IndexCommand = parameters.IndexCommand;
            }
        }

        /// <summary>
        /// Mirrors the line-size command: changes to Enabled are pushed to each value, followed by
        /// a single Values change event.
        /// </summary>
        protected override void OnCommandChanged(CoCommandChangedEventArgs iE)
        {
            if (iE.ChangedProperty == CoeCommandChangedFlags.Enabled)
            {
                bool changed = false;
                foreach (CoCommandValue commandValue in Values)
                {
                    if (commandValue.Enabled != Enabled)
                    {
                        commandValue.Enabled = Enabled;
                        changed = true;
                    }
                }
                if (changed)
                {
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
                }
            }
            base.OnCommandChanged(iE);
        }
    }
}
#pragma warning restore 419
