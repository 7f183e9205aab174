/*
 * A grid control that turns finished cell edits into multi-property change commands and writes
 * property changes back into its cells. SetColumnProperty binds a property object to a column by
 * storing it in the column style's Tag. When an edit completes, TriggerPropertyChangedCommand
 * copies the cell value into that property and Execute sends a clone of the command template,
 * holding a clone of the property, to the command processor. In the other direction, a property
 * change event writes the new value into the matching column, with mPreventCommandExecution set so
 * that the write does not send a command back. The template comes from InitializeCommandsHandler
 * or from setting ControlCommandProcessor, and Execute sends nothing until both the processor and
 * the template are present.
 */
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.GridHelperClasses;
using System.ComponentModel;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.controls.main;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnCommandGrid : GridControl, ICnCommandEnabledControl
    {
        /// <summary>
        /// Set while PropertyChangedEventHandler writes a cell value, so that cell events raised by
        /// that write do not send a command.
        /// </summary>
        private bool mPreventCommandExecution;
        private CoCommandProcessor mCommandProcessor;
        /// <summary>
        /// Template command. Execute works on a fresh clone each time, so source properties are
        /// added to the clone and not to this template.
        /// </summary>
        private CrCommandMultiPropertyChange mCommand;
        /// <summary>
        /// Property of the column edited last. TriggerPropertyChangedCommand sets it and Execute
        /// reads it.
        /// </summary>
        private CoPropertyBase mCurrentControlProperty;

        /// <summary>
        /// Names that GetCurrentCellType maps from cell type strings; any other cell type counts as
        /// Static.
        /// </summary>
        public enum CellType
        {
            Static, TextBox, CheckBox, ComboBox, NumericUpDown
        }

        private CoUseWaitCursorEnum mUseWaitCursorEnum = CoUseWaitCursorEnum.Yes;

        /// <summary>
        /// Maps the current cell's style CellType string to the enum, and gives Static when there
        /// is no current cell. A "ComboBox" style gives ComboBox, but a button-edit cell set up by
        /// ShowButton is not one of the four names, so it counts as Static and its validation sends
        /// no command.
        /// </summary>
        public CellType GetCurrentCellType()
        {

            if (this.CurrentCell == null)
            {
                return CellType.Static;
            }
            switch (this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellType)
            {
                case "TextBox":
                    return CellType.TextBox;
                case "CheckBox":
                    return CellType.CheckBox;
                case "ComboBox":
                    return CellType.ComboBox;
                case "NumericUpDown":
                    return CellType.NumericUpDown;
                default:
                    return CellType.Static;
            }
        }
        public CrCommandMultiPropertyChange Command
        {
            get
            {
                return mCommand;
            }
        }

        /// <summary>
        /// Registering the ButtonEdit cell model here is what lets ShowButton assign that cell type
        /// later.
        /// </summary>
        public CnCommandGrid()
        {

            this.AllowRowResizeUsingCellBoundaries = false;
            this.Properties.MarkColHeader = false;
            this.AutoScrolling = ScrollBars.Both;
            this.Properties.CenterHorizontal = true;
            this.Properties.RowHeaders = false;
            this.DefaultRowHeight = 22;
            this.ThemesEnabled = true;
            this.ShowCurrentCellBorderBehavior = GridShowCurrentCellBorder.AlwaysVisible;
            this.ShowDisabledGridAsGray = true;

            RegisterCellModel.GridCellType(this, CustomCellTypes.ButtonEdit);

        }

        /// <summary>
        /// Subscribes to the property's change event so outside changes reach this column, and
        /// stores the property in the column's Tag. TriggerPropertyChangedCommand and
        /// PropertyChangedEventHandler both look it up there. Calling this twice with the same
        /// property adds the handler twice.
        /// </summary>
        public void SetColumnProperty(CoPropertyBase iColumnProperty, int iColumnIndex)
        {
            iColumnProperty.PropertyChangedEvent += PropertyChangedEventHandler;
            this.ColStyles[iColumnIndex].Tag = iColumnProperty;
        }

        /// <summary>
        /// Switches one cell between a browse button-edit cell and a plain text box. Hiding the
        /// button always makes the cell a TextBox, whatever type it had before.
        /// </summary>
        public void ShowButton(GridStyleInfo iCell, bool iShow)
        {
            if (iShow)
            {
                ButtonEditStyleProperties LButtonEditBrowseProperties = new ButtonEditStyleProperties(iCell);
                LButtonEditBrowseProperties.ButtonEditInfo.ButtonEditType = ButtonType.Browse;
                LButtonEditBrowseProperties.ButtonEditInfo.Width = iCell.GetGridModel().RowHeights[1]; // button width and row height should be the same
                iCell.CellType = CustomCellTypes.ButtonEdit.ToString();
            }
            else
            {
                iCell.CellType = "TextBox";
            }
        }

        /// <summary>
        /// Nothing is sent if the processor, the template, the current column property or its clone
        /// is missing.
        /// </summary>
        public void Execute()
        {
            if (mCommandProcessor != null && mCommand != null)
            {
                CrCommandMultiPropertyChange LClonedCommand = mCommand.Clone(mCommandProcessor.CommandContext) as CrCommandMultiPropertyChange;
                if (mCurrentControlProperty != null)
                {
                    CoPropertyBase LClonedProperty = mCurrentControlProperty.Clone() as CoPropertyBase;
                    if (LClonedProperty != null)
                    {
                        LClonedCommand.SourceProperties.Add(LClonedProperty);
                        mCommandProcessor.DoExecuteCommand(LClonedCommand);
                    }
                }
            }
        }

        /// <summary>
        /// Closing any cell's drop-down sends the current value, whatever the cell type.
        /// </summary>
        protected override void OnCurrentCellCloseDropDown(Syncfusion.Windows.Forms.PopupClosedEventArgs e)
        {
            base.OnCurrentCellCloseDropDown(e);
            TriggerPropertyChangedCommand();
        }

        /// <summary>
        /// Check box and numeric cells send as soon as the current cell changes; text boxes wait
        /// for validation, handled below.
        /// </summary>
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            CellType LType = GetCurrentCellType();
            if (CellType.CheckBox.Equals(LType) || CellType.NumericUpDown.Equals(LType))
            {
                TriggerPropertyChangedCommand();
            }
        }

        protected override void OnCurrentCellValidated(EventArgs e)
        {
            base.OnCurrentCellValidated(e);
            CellType LType = GetCurrentCellType();
            if (CellType.TextBox.Equals(LType))
            {
                TriggerPropertyChangedCommand();
            }
        }

        /// <summary>
        /// Runs inside CnSession's user action, using the wait cursor setting from
        /// UseWaitCursorEnum. It looks up the property bound to the current column; a column
        /// without a bound property sends nothing. Check box values are read from the renderer's
        /// style info, and every other cell type uses the renderer's GetCellValue.
        /// </summary>
        private void TriggerPropertyChangedCommand()
        {
            if (!mPreventCommandExecution)
            {
                CnSession.Instance.DoControlUserAction(this, delegate
                {
                    mCurrentControlProperty = this.ColStyles[this.CurrentCell.ColIndex].Tag as CoPropertyBase;
                    if (mCurrentControlProperty != null)
                    {
                        mCurrentControlProperty.ResetValue();
                        CellType LType = GetCurrentCellType();
                        if (CellType.CheckBox.Equals(LType))
                        {
                            mCurrentControlProperty.Value = this.CurrentCell.Renderer.StyleInfo.CellValue;
                        }
                        else
                        {
                            mCurrentControlProperty.Value = this.CurrentCell.Renderer.GetCellValue();
                        }
                        Execute();
                    }

                }, mUseWaitCursorEnum);
            }
        }

        /// <summary>
        /// Writes an incoming property value into the row being edited. When there is no current
        /// data row (index 0), the first view's key in the command context is parsed as the row
        /// number, so a key of "3" writes into row 3. Columns are scanned from 1 to ColCount, and
        /// the first column whose property name matches gets the value.
        /// </summary>
        private void PropertyChangedEventHandler(CoEventArgs iEventArgs)
        {
            mPreventCommandExecution = true;
            CoPropertyBase.EventArgs LEventArgs = iEventArgs as CoPropertyBase.EventArgs;
            if (LEventArgs != null)
            {
                int LRowIndex = this.CurrentCell.RowIndex > 0 ? this.CurrentCell.RowIndex : int.Parse(ControlCommandProcessor.CommandContext.FirstView.Key);
                for (int i = 1; i <= this.ColCount; i++)
                {
                    CoPropertyBase LProperty = this.ColStyles[i].Tag as CoPropertyBase;
                    if (LProperty != null && LProperty.Name == LEventArgs.Property.Name)
                    {
                        this[LRowIndex, i].CellValue = LEventArgs.Property.Value;
                        break;
                    }
                }
            }
            mPreventCommandExecution = false;
        }

        #region ICnCommandEnableControl

        /// <summary>
        /// The grid does not react to processing-finished or deserialization events; these three
        /// handlers are empty.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Registers the shared MultiPropertyChange command on the processor if it is missing, then
        /// keeps a clone as the template only if none is set yet. The first processor to supply a
        /// template keeps it.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            CrCommandMultiPropertyChange LCommand = commandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange") as CrCommandMultiPropertyChange;

            if (LCommand == null)
            {
                LCommand = new CrCommandMultiPropertyChange(commandProcessor);
                commandProcessor.AddCommand(LCommand);
            }

            if (mCommand == null && LCommand != null)
            {
                mCommand = LCommand.Clone(commandProcessor.CommandContext) as CrCommandMultiPropertyChange;
            }
        }

        /// <summary>
        /// The setter only looks the command up and does not register it. If the processor does not
        /// have it yet, the template stays null until InitializeCommandsHandler runs.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor
        {
            get
            {
                return mCommandProcessor;
            }
            set
            {
                mCommandProcessor = value;
                if (mCommand == null && mCommandProcessor != null)
                {
                    CrCommandMultiPropertyChange LCommand = mCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange") as CrCommandMultiPropertyChange;

                    if (LCommand != null)
                    {
                        mCommand = LCommand.Clone(mCommandProcessor.CommandContext) as CrCommandMultiPropertyChange;
                    }
                }
            }
        }

        /// <summary>
        /// Passed to DoControlUserAction to decide whether a wait cursor shows while the command
        /// runs; it starts as Yes.
        /// </summary>
        public CoUseWaitCursorEnum UseWaitCursorEnum
        {
            get
            {
                return mUseWaitCursorEnum;
            }
            set
            {
                mUseWaitCursorEnum = value;
            }
        }
        #endregion
    }
}
