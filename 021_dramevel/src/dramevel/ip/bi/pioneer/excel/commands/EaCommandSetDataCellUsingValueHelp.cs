/*
 * Runs value help for one data cell of a planning grid in an Excel sheet. ExecuteCommand finds the
 * grid and cell, switches the cell's member accessor to a lookup access mode and suppresses the
 * grid's BICS events. It then hands off to ExecuteCommandIntern. CreateFddContextProvider builds
 * the member list for the help and turns text typed into the cell into a prefix search.
 * ApplyNewSelectionFromValueHelp writes the picked member's key into either the result set or the
 * grid's new-line area, then echoes it to the Excel cell as text. The access mode saved before the
 * switch is restored in ExecuteCommand's finally block and again at the start of the apply step.
 */
using System;
using System.Drawing;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    //HTML_Tag<codeBehind> no class definition line in code-behind
    [Serializable]
    //HTML_Tag<codeBehind> serializable used for macro recording
    public class EaCommandSetDataCellUsingValueHelp : EaCommandSetFddValueUsingValueHelp
    {
        #region Member Variablen
        /// <summary>
        /// Name of the access mode the cell's accessor had before ExecuteCommand switched it. It is
        /// null when nothing waits to be restored, and RestoreAccessMode clears it after a
        /// successful restore, so a second restore does nothing.
        /// </summary>
        [NonSerialized()]
        private String _savedMemberAccessMode = null;

        /// <summary>
        /// Key string of the grid. Unlike _itemGrid it is not marked NonSerialized, so it is the
        /// grid reference kept for macro recording; it is set only through the ItemGrid setter.
        /// </summary>
        private String _itemGridKey;

        [NonSerialized()]
        private EaItemGrid _itemGrid;

        /// <summary>
        /// Target range for the write-back. The caller sets it through CellRange, and
        /// ApplyNewSelectionFromValueHelp reads it both for the position check in the new-line
        /// branch and for the final SetValue2.
        /// </summary>
        [NonSerialized()]
        private dramevel.ip.bi.pioneer.excel.xl.IRange _cellRange;

        #endregion Member Variablen

        #region Properties

        public dramevel.ip.bi.pioneer.excel.xl.IRange CellRange
        {
            set { _cellRange = value; }
        }

        public EaItemGrid ItemGrid
        {
            get { return _itemGrid; }
            // Precondition: the value must not be null, because the key is read from it straight
            // away.
            set
            {
                _itemGrid = value;
                _itemGridKey = _itemGrid.Key.StringValue;
            }
        }
        #endregion Properties

        #region method Init

        protected override void Init()
        {
            String text = CoLanguageOptions.GetLocalizedText("cmd.SetHeaderCellUsingValueHelp", "Value Help");
            Init(CoSharedConstants.SetAttributePlanningCellUsingValueHelp, 0xAD, text);
        }

        protected override void Init(String name, int iconId, String text)
        {
            base.Init(name, iconId, text);

            this.IsContextDependent = true;
            this.Visible = true;
            this.IsChanging = true;
            this.IsUndoable = true;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = false;
            this.IsInnerCommand = true;
            this._inSheetValueHelpControl = false; //only the input_enabled info is needed
        }
        #endregion method Init

        #region method EaCommandSetValueUsingValueHelp

        public EaCommandSetDataCellUsingValueHelp(CoCommandProcessor commandProcessor)
         : base(commandProcessor) { }

        public EaCommandSetDataCellUsingValueHelp(CoCommandBase command)
          : base(command) { }

        #endregion method EaCommandSetValueUsingValueHelp

        #region method CreateUdfContextProvider

        /// <summary>
        /// The value-help function is built from the cell's data-provider key and member accessor
        /// in single-selection mode and calculated before the base provider is created. Its
        /// SourceDimension then supplies the characteristic used to resolve a fallback member when
        /// the list comes back empty.
        /// </summary>
        public override EaFddContextProvider CreateFddContextProvider(EaFddItem item)
        {
            var attributePlanningCellDropDownItem = (EaAttributePlanningCellDropDownItem)item;
            var dataCell = attributePlanningCellDropDownItem.DataCell;
            var memberAccessor= GetMemberAccessor(dataCell);
            attributePlanningCellDropDownItem.UdfFunction = new EaUdfSetFilterByDropDownBox(dataCell.Grid.ModelItem.DataProvider.CrQueryView.DataProvider.Key.Value.ToString(), memberAccessor, EaUdfSetFilterByDropDownBox.SelectionTypeEnum.Single.ToString());            
            attributePlanningCellDropDownItem.UdfFunction.CalculateValue();

            var contextProvider = base.CreateFddContextProvider(item);
            var characteristic = attributePlanningCellDropDownItem.UdfFunction.SourceDimension;
            string currCellText;
            // Example: the Excel cell holds 'ABC' while the result cell shows 'XYZ', so
            // SearchString becomes 'ABC*'.
            if (CheckForAutoComplete(attributePlanningCellDropDownItem, out currCellText))
            {
                contextProvider.SearchString = currCellText + @"*";
            }
            // An empty list is seeded with one member. It is resolved from the typed text, or from
            // '#' when the text is blank or whitespace, using the characteristic's first selection
            // presentation, so at least one presentation must exist.
            if (contextProvider.ComponentList.isEmpty())
            {
                String value = String.IsNullOrWhiteSpace(currCellText) ? "#" : currCellText;//# for empty
                Presentation presentation = (Presentation)characteristic.getSelectionPresentations().get(0);
                IInfoObjectMember member = characteristic.getMember(value, presentation);
                contextProvider.ComponentList.addMember(member);
            }
            // The returned provider carries no space restriction, whatever the base set.
            contextProvider.SpaceRestriction = null;

            return contextProvider;
        }

        /// <summary>
        /// Returns null for a null cell. For a new-line cell whose grid data provider supports the
        /// new-lines check service, the row is made relative to the end of the grid. Example: a
        /// grid of 10 rows and a cell at GridRow 12 give new-lines row 2, and the accessor comes
        /// from the NewLineGrid. In every other case the cell's own accessor is returned.
        /// </summary>
        private IInfoObjectMemberAccessor GetMemberAccessor(ICrDataCell dataCell)
        {
            IInfoObjectMemberAccessor memberAccessor = null;
            if (dataCell == null)
            {
                return null;
            }
            if (dataCell.IsInNewLine && CrNewLinesCheckService.IsNewLinesCheckServiceSupported(_itemGrid?.DataProvider))
            {
                int NewLinesRow = dataCell.GridRow - dataCell.Grid.getRowsCount();
                memberAccessor = CrNewLinesCheckService.GetMemberAccessorForCell(dataCell.Grid.ModelItem.NewLineGrid, NewLinesRow, dataCell.GridColumn);
            }
            else
            {
                memberAccessor = dataCell.GetMemberAccessor();// As ICharacteristic
            }
            return memberAccessor;
        }
        #endregion method CreateUdfContextProvider

        #region method ApplyNewSelectionFromValueHelpForDataFillCell

        /// <summary>
        /// Restores the saved access mode first, then writes the single picked member. The new-line
        /// area is used when the cell has no result-set cell behind it, and the result set
        /// otherwise. The Excel cell is rewritten only when that write reports success.
        /// </summary>
        internal override void ApplyNewSelectionFromValueHelp(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList componentList)
        {
            RestoreAccessMode();
            EaAttributePlanningCellDropDownItem ectaItem = null;
            if (_itemGrid != null)
            {
                ectaItem = _itemGrid.AttributePlanningCellDropDownItem as EaAttributePlanningCellDropDownItem;
            }

            // Only a throw matters here: if reading the sheet's protection flag fails, the method
            // logs at Information level and returns before anything is written.
            try
            {
                var isProtected = ectaItem.EaRange.Worksheet.Worksheet.ProtectContents;
            }
            catch (Exception ex)
            {
                CoLogger.Write("Error in ProtectContents: for security reasons handle worksheet as protected, don't write value to excel cell", ex, CoLogger.Severity.Information);
                return;
            }

            // The value help runs in single-selection mode, so one member is taken. Its
            // DISPLAY_KEY is written when the characteristic offers that presentation, and its KEY
            // otherwise.
            var member = (ICharacteristicMember)componentList.getSingleMember();
            ICharacteristic characteristic = ectaItem.DataCell.GetMemberAccessor() as ICharacteristic;
            CrGrid2 grid = (CrGrid2)ectaItem.DataCell.Grid;
            IRsDataCell rsDataCell = ectaItem.DataCell.RsDataCell;
            String cellContent = member.getValue(characteristic.getPresentations().contains(Presentation.DISPLAY_KEY) ? Presentation.DISPLAY_KEY : Presentation.KEY);
            bool setValueSuccessful = false;
            if (rsDataCell == null)
            {
                // adapted from dramevel.ip.bi.pioneer.excel.EaSheetEventHandler.ApplyFfItemToRange(EaGrid eaGrid, EaTransientItem transientItem)
               //  This data cell refers to Dragdrop Area

                dramevel.ip.bi.pioneer.core.models.CrRange dragDataArea = grid.GetDataDropRange();


                EaItemGrid tableItemGrid = grid.ModelItem as EaItemGrid;
                // Offsets stay 0 when the grid's model item is not an EaItemGrid.
                int tableGridTopRowIndex = 0, tableGridLeftColumnIndex = 0;
                if (tableItemGrid != null)
                {
                    tableGridTopRowIndex = tableItemGrid.EaRange.P.Row;
                    tableGridLeftColumnIndex = tableItemGrid.EaRange.P.Col;
                }
                // Only cells strictly right of and below the table's top-left corner are written,
                // with coordinates taken relative to that corner. Example: table corner at row 5,
                // column 2 and a cell at row 8, column 4 give SetNewLineCellText(2, 3).
                if (_cellRange.Column > tableGridLeftColumnIndex && _cellRange.Row > tableGridTopRowIndex)
                {
                    // When the check service is active, the grid item performs the write itself
                    // and setValueSuccessful stays false, so the Excel cell is not rewritten
                    // below.
                    if (CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(grid))
                    {
                        tableItemGrid.ApplyNewSelectionFromValueHelpForDataFillCell(_cellRange, cellContent);
                    }
                    else
                    {
                        // The column offset comes first and the row offset second; the return
                        // value decides whether the Excel cell is updated afterwards.
                        setValueSuccessful = grid.SetNewLineCellText(_cellRange.Column - tableGridLeftColumnIndex, _cellRange.Row - tableGridTopRowIndex, cellContent);
                    }

                }
            }
            else
            {
                //adapted from DrameVel.BI.Pioneer.SACC.API.dramevel.ip.bi.pioneer.excel.commands.ExecuteSetValueCommand
                setValueSuccessful = CrBicsResultSetHelper.SetCellValue(grid.ModelItem.DataProvider.CrQueryView, rsDataCell, true, cellContent).ValueChanged;
            }

            //we need to take the display_key value back to the Excel cell, but if it is null so then take empty string as value
            if (setValueSuccessful)
            {
                // '#' marks the empty member and is written as an empty string; any other content,
                // null included, passes through unchanged.
                String value = cellContent != null && cellContent.Equals("#") ? "" : cellContent;

                //Since we still have a problem with excel decimal values as strings setting the format to text and giving the 
                //value as a string will ensure that the value will be NOT interpreted as numeric (101.23456 --> 101,5)
                //Note: To make sure that the setting of the cell value is NOT redundant set the ignore events state to true
                //for a moment

                bool _ignoreEvents = EaSession.Instance.IgnoreEvents;
                this._cellRange.SetNumberFormat("@", true);
                EaSession.Instance.IgnoreEvents = true;
                this._cellRange.SetValue2(value);
                // The earlier IgnoreEvents state is put back, whatever it was, rather than forced
                // to false.
                EaSession.Instance.IgnoreEvents = _ignoreEvents;

            }
        }

        /// <summary>
        /// Walks the accessor's modes and activates the first one whose name equals value exactly.
        /// It returns false and leaves the current mode unchanged for a null accessor, a null
        /// value, a null mode list or no match.
        /// </summary>
        private bool SetMemberAccessMode(IInfoObjectMemberAccessor memberAccessor, String value)
        {
            if (memberAccessor == null)
            {
                return false;
            }
            if (value == null)
            {
                return false;
            }

            dramevel.ip.bi.@base.application.@base.IUnmodifiableList memberAccessModes = memberAccessor.getMemberAccessModes();
            if (memberAccessModes == null)
            {
                return false;
            }
            java.util.Iterator iterator = memberAccessModes.iterator();
            while (iterator.hasNext())
            {
                IMemberAccessMode memberAccessMode = iterator.next() as IMemberAccessMode;
                if (value.Equals(memberAccessMode.getName()))
                {
                    memberAccessor.setMemberAccessMode(memberAccessMode);
                    return true;
                }
            }
            return false;
        }
        #endregion method ApplyNewSelectionFromValueHelpForDataFillCell

        #region method ExecuteCommand

        /// <summary>
        /// Returns false when no cell or accessor can be found, when an exception occurs, or when
        /// ExecuteCommandIntern does; otherwise it returns that method's result. Access mode and
        /// the BICS event flag are set for the run and restored in finally.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            bool result = false;
            EaAttributePlanningCellDropDownItem ectaItem = null;

            ICrDataCell dataCell = null;

            //In case the value help is called from the toolbar use the last FF cell
            bool? preIgnoreBicsEvents = null;

            try
            {
                ectaItem = null;
                if (_itemGrid == null)
                {
                    // With no grid preset, for example when the command comes from the toolbar,
                    // the grid is looked up from the context's first view.
                    _itemGrid = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
                }

                if (_itemGrid != null)
                {
                    ectaItem = _itemGrid.AttributePlanningCellDropDownItem as EaAttributePlanningCellDropDownItem;
                    if (ectaItem != null)
                    {
                        dataCell = ectaItem.DataCell;
                    }

                    if (dataCell == null)
                    {
                        // The drop-down item's cell takes precedence, and the view's model object
                        // is only the fallback.
                        dataCell = CommandContext.FirstView.ModelObject as ICrDataCell;
                    }
                }

                IInfoObjectMemberAccessor memberAccessor = GetMemberAccessor(dataCell);
                if (dataCell == null || memberAccessor == null)
                {
                    // Leaves before any state is changed; finally still runs, and the event flag
                    // is left alone because preIgnoreBicsEvents is null.
                    return false;
                }

                // The saved mode is read from the cell's own accessor, which for new-line cells
                // can differ from memberAccessor. The mode switched to is MASTER_DATA, or
                // DIMENSION_TABLE for the 0INFOPROV characteristic, and with no matching mode the
                // accessor keeps its current one.
                SaveAccessMode(dataCell.GetMemberAccessor());
                String value = "MASTER_DATA";
                if (((memberAccessor as ICharacteristic))?.getName() == "0INFOPROV")
                {
                    value = "DIMENSION_TABLE";
                
                }
                SetMemberAccessMode(memberAccessor, value);


                //adapted from DrameVel.BI.Pioneer.SACC.API.dramevel.ip.bi.pioneer.excel.commands.EaCommandSetCellUsingValueHelp 
                if (CellRectangle.Top == -1 || CellRectangle.Left == -1 || CellRectangle.Height == -1 || CellRectangle.Width == -1)
                {

                    //CELL BORDER
                    EaRange currentRange = ((EaCommandContext)CommandContext)?.MultiRange?.RangeList[0];
                    // Reached when the cell rectangle above has any side equal to -1. The
                    // rectangle is then taken from the first range of the context after the sheet
                    // metadata cache is invalidated; it stays unset when there is no range or no
                    // metadata provider.
                    if (currentRange != null && EaSession.Instance.SheetMetadataProvider != null)
                    {
                        EaSession.Instance.SheetMetadataProvider.Invalidate();
                        Rectangle cellBorder = EaSession.Instance.SheetMetadataProvider.CellBorderOf(currentRange.GetXlRange());
                        // since we dont have a border in this context, we need to instantitate it here:
                        CellRectangle = cellBorder;
                    }
                }
                // Captured before the flag is changed, so finally restores exactly this value. If
                // something throws earlier, it stays null and the flag is not touched.
                preIgnoreBicsEvents = _itemGrid.IgnoreBicsEvents;
                // required for situation of multiple Context commands, because they read BICS state of the grid
                _itemGrid.IgnoreBicsEvents = true;
                // ectaItem may be null here when the cell came from the view rather than from the
                // drop-down item.
                result = ExecuteCommandIntern(ectaItem);
            }
            catch (Exception ex)
            {
                // Any exception is reported through the session messenger, and result stays false.
                CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Error, ex);
                EaSession.Instance.Messenger.Add(config);
            }
            finally
            {
                // Runs on every exit path and does nothing when no mode name was saved.
                RestoreAccessMode();
                if (_itemGrid != null && preIgnoreBicsEvents.HasValue)
                {
                    _itemGrid.IgnoreBicsEvents = preIgnoreBicsEvents.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Records only the mode's name. With a null accessor or mode nothing is recorded, and any
        /// name saved earlier stays in place.
        /// </summary>
        private void SaveAccessMode(IInfoObjectMemberAccessor memberAccessor)
        {
            if (memberAccessor?.getMemberAccessMode() == null)
            {
                return;
            }
            _savedMemberAccessMode = memberAccessor.getMemberAccessMode().getName();
        }

        /// <summary>
        /// Resolves the current cell again instead of keeping an accessor, then re-applies the
        /// saved name. The name is cleared only once a cell with an accessor was found, so a failed
        /// lookup keeps it for a later call.
        /// </summary>
        private void RestoreAccessMode()
        {
            if (String.IsNullOrEmpty(_savedMemberAccessMode))
            {
                return;
            }
            ICrDataCell dataCell = GetCurrentDataCell();
            if (dataCell?.GetMemberAccessor() == null)
            {
                return;
            }
            var memberAccessor = dataCell.GetMemberAccessor();
            SetMemberAccessMode(memberAccessor, _savedMemberAccessMode);

            _savedMemberAccessMode = null;
        }

        /// <summary>
        /// Prefers the drop-down item's cell and falls back to the context's first view; it returns
        /// null when neither yields a data cell.
        /// </summary>
        private ICrDataCell GetCurrentDataCell()
        {
            EaAttributePlanningCellDropDownItem attrPlanItem = null;
            if (_itemGrid != null)
            {
                attrPlanItem = _itemGrid.AttributePlanningCellDropDownItem as EaAttributePlanningCellDropDownItem;
            }

            return attrPlanItem?.DataCell ?? (CommandContext?.FirstView?.ModelObject as ICrDataCell);
        }


        #endregion method ExecuteCommand

        #region method UpdateUndoSate

        protected override void CaptureUndoState()
        {

        }
        #endregion method UpdateUndoSate

        /// <summary>
        /// This method methods whether any changes are necessary on the value help panel which is used for attribute planning, 
        /// i.e. decision whether the current Excel cell value differs from the original BEx output query content, based on the 
        /// enhancements for Value help via available option 'Micro Navigation'
        /// </summary>
        private bool CheckForAutoComplete(EaAttributePlanningCellDropDownItem item, out String currentCellText)
        {
            // Set first so that every return path leaves a defined out value.
            currentCellText = string.Empty;
            var autoCompleteRequired = false;
            //Get the current Cell value form exceel
            var dataCellFormula = item?.EaRange?.GetXlRange()?.Value2;
            // A null Value2, from an empty cell or a missing range, never triggers autocomplete.
            if (dataCellFormula == null)
            {
                return false;
            }

            switch (dataCellFormula)
            {
                case double d:
                    // Numbers use the client culture, so under a culture with a comma separator
                    // 101.5 becomes '101,5' before the comparison.
                    currentCellText = d.ToString(new dramevel.ip.bi.pioneer.common.Configuration.LanguageConfiguration().ClientCulture);
                    break;
                default:
                    currentCellText = dataCellFormula.ToString();
                    break;
            }

            if (item.DataCell == null)
            {
                return false;
            }

            if (item.DataCell.IsInNewLine)
            {
                // A new-line cell needs no comparison: any non-empty text triggers autocomplete.
                return !string.IsNullOrEmpty(currentCellText);
            }

            // RsDataCell must be non-null from here on. The comparison is ordinal string equality,
            // so '100' and '100.00' count as different, and an empty formatted value leaves
            // autoCompleteRequired false.
            var dataCellFormatedValue = item.DataCell.RsDataCell.getFormattedValue();

            //Check whether the excel content (cell value ) is different to the BEx Output query content and block it's not empty.
            if (!string.IsNullOrEmpty(currentCellText) && !string.IsNullOrEmpty(dataCellFormatedValue))
            {
                autoCompleteRequired = !Object.Equals(currentCellText, dataCellFormatedValue);
            }
            return !string.IsNullOrEmpty(currentCellText) && autoCompleteRequired;
        }

        #region :::::::::::::::  method UpdateVisibleState

        /// <summary>
        /// The command is shown, enabled and listed in the context menu only when the context's
        /// first view maps to a data cell that supports value help; otherwise all three are turned
        /// off.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            ICrDataCell crDataCell = CrTypes.Instance.TryGetGridCell(commandContext.FirstView.ModelObject) as ICrDataCell;

            if (crDataCell == null || !((ICrDataCell)crDataCell).SupportsValueHelp())
            {
                VisibleInContextMenu = false;
                Enabled = false;
                Visible = false;
                return;
            }


            VisibleInContextMenu = true;
            Enabled = true;
            Visible = true;
        }
        #endregion ::::::::::::::: method UpdateVisibleState
    }
}
