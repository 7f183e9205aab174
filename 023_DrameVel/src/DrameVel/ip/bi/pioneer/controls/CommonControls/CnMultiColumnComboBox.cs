/*
 * A multi-column combo box with a flat style, separator items that cannot be chosen, grey italic
 * placeholder text, and a drop-down width fitted to its items. Each selection change sends a
 * CommandMultiColumnComboBoxSelectedIndexChanged command that carries the index and the control's
 * Name through the command processor. When such a command finishes, ProcessingFinishedHandler
 * applies it to the control with the matching Name, with DisableCommand set so that it does not
 * send again. SetDefaultText shows the placeholder, typing or clicking restores the normal font,
 * and leaving an empty box brings the placeholder back.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.commands;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public sealed class CnMultiColumnComboBox : Syncfusion.Windows.Forms.Tools.MultiColumnComboBox, ICnCommandEnabledControl
    {
        /// <summary>
        /// Starts as true, so the first popup measures the items. OnSizeChanged sets it again, and
        /// callers can set it through AdjustWidthNecessary to ask for a new measurement.
        /// </summary>
        [NonSerialized]
        private bool _adjustWidthNecessary = true;
        
        /// <summary>
        /// Only stored and exposed through TraceSerializingForSelectedItemsOnly here.
        /// </summary>
        [NonSerialized]
        private bool _traceSerializingForSelectedItemsOnly;
        
        public bool AdjustWidthNecessary
        {
            set { _adjustWidthNecessary = value; }
        }

        /// <summary>
        /// Placeholder remembered by SetDefaultText so that OnLeave can restore it.
        /// </summary>
        [NonSerialized]
        private string _defaultText;

        /// <summary>
        /// When true, selection changes raise the base event but send no command.
        /// </summary>
        [NonSerialized]
        private bool _disableCommand;
        /// <summary>
        /// Name under which the selection command is registered and looked up on the processor.
        /// </summary>
        const string msCommandSelectedIndexChanged = "CnMultiColumnComboBox.SelectedIndexChanged";

        public CnMultiColumnComboBox()
            : base()
        {
            this.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Flat;
            this.ListBox.ShowColumnHeader = false;
            this.ListBox.Grid.DisplayHorizontalLines = false;
            this.ListBox.Grid.DisplayVerticalLines = true;
            this.ListBox.Grid.QueryCellInfo += Grid_QueryCellInfo;
            this.ListBox.Grid.AllowColumnResizeUsingCellBoundaries = false;
            this.ListBox.Grid.AllowRowResizeUsingCellBoundaries = false;
        }

        public bool DisableCommand
        {
            get
            {
                return _disableCommand;
            }
            set
            {
                _disableCommand = value;
            }
        }
        /// <summary>
        /// Gives the cells of the last column a solid right border, closing off the right edge of
        /// the list.
        /// </summary>
        private void Grid_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            if (e.ColIndex == this.ListBox.Grid.ColCount)
            {
                e.Style.Borders.Right = new GridBorder(GridBorderStyle.Solid);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            _adjustWidthNecessary = true;
        }

        /// <summary>
        /// Measures at most once per size change, not on every popup.
        /// </summary>
        protected override void OnBeforePopup()
        {
            base.OnBeforePopup();
            if (_adjustWidthNecessary)
            {
                AdjustDropDownWidth();
                _adjustWidthNecessary = false;
            }
        }

        /// <summary>
        /// Italic text means the placeholder is showing, so the first key press clears it and
        /// restores the normal font. Return on a separator is marked handled, so the separator can
        /// never be confirmed.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.Font.Italic)
            {
                SetNormalTextRendering();
                this.Text = "";
            }
            if (e.KeyCode == Keys.Return && SelectedItem is CnSeparator)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// A click restores the normal font but keeps the text; a click while a separator is
        /// selected is not passed to the base.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (this.Font.Italic)
            {
                SetNormalTextRendering();
            }
            if (SelectedItem is CnSeparator)
            {
                return;
            }
            base.OnClick(e);
        }

        /// <summary>
        /// The drop-down is closed first. Then empty text, or the separator's text, is replaced by
        /// the saved placeholder.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {            
            DroppedDown = false;

            if (Text.Length < 1 || Text.Equals(CnSeparator.AsString))
            {
                SetDefaultText(_defaultText);
            }
            base.OnLeave(e);
        }
        
        /// <summary>
        /// Choosing a separator returns before the base call, so no handlers run and no command is
        /// sent. The single registered command instance is refilled with the index and sender name
        /// each time before it is executed.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if( SelectedItem is CnSeparator)
            {
                return;
            }
            base.OnSelectedIndexChanged(e);
            if (ControlCommandProcessor != null && !DisableCommand)
            {
                CommandMultiColumnComboBoxSelectedIndexChanged LCommand = (CommandMultiColumnComboBoxSelectedIndexChanged)ControlCommandProcessor.GetCommand(msCommandSelectedIndexChanged);

                if (LCommand != null)
                {
                    LCommand.SelectedIndex = SelectedIndex;
                    LCommand.SenderName = Name;
                    ControlCommandProcessor.DoExecuteCommand(LCommand);
                }
            }
            this.Invalidate();
            this.Refresh();   
        }

        /// <summary>
        /// Reverses SetDefaultText's italic grey look.
        /// </summary>
        private void SetNormalTextRendering()
        {            
            this.Font = new Font(this.Font, FontStyle.Regular);
            this.ForeColor = SystemColors.WindowText;            
        }

        
        /// <summary>
        /// The default value matches what the constructor sets, so the designer does not write Flat
        /// out.
        /// </summary>
        [DefaultValue(Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Flat)]
        public override Syncfusion.Windows.Forms.Tools.ComboFlatStyle FlatStyle
        {
            get
            {
                return base.FlatStyle;
            }
            set
            {
                base.FlatStyle = value;
            }
        }

        #region ICnCommandEnabledControl
        /// <summary>
        /// Applies the replayed index only to the control whose Name matches the sender and only
        /// when items are loaded; an index beyond the loaded items is ignored.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, dramevel.ip.bi.pioneer.common.commands.CoProcessingFinishedEventArgs eventArgs)
        {
            if (eventArgs.Command is CommandMultiColumnComboBoxSelectedIndexChanged)
            {
                CommandMultiColumnComboBoxSelectedIndexChanged LCommand = eventArgs.Command as CommandMultiColumnComboBoxSelectedIndexChanged;
                    if (LCommand != null && LCommand.SenderName.Equals(Name) && Items.Count > 0 && LCommand.SelectedIndex < Items.Count)
                    {
                        // Setting SelectedIndex runs OnSelectedIndexChanged, so DisableCommand is
                        // set to stop it from sending the same command again. The finally block
                        // restores the earlier value even if the assignment throws.
                        bool disableCommand = DisableCommand;
                        DisableCommand = true;
                        try
                        {
                            SelectedIndex = LCommand.SelectedIndex;
                        }
                        finally
                        {
                            DisableCommand = disableCommand;
                        }
                    }
              
            }
        }
       /// <summary>
       /// Carries the chosen index and the Name of the sending control. It starts at -1 and an
       /// empty name until OnSelectedIndexChanged fills it.
       /// </summary>
       [Serializable]
        private class CommandMultiColumnComboBoxSelectedIndexChanged : CoCommandBase
        {
            private int mSelectedIndex = -1;
            private string mSenderName = "";

            public int SelectedIndex
            {
                get
                {
                    return mSelectedIndex;
                }
                set
                {
                    mSelectedIndex = value;
                }
            }
            public string SenderName
            {
                get
                {
                    return mSenderName;
                }
                set
                {
                    mSenderName = value;
                }
            }

            public CommandMultiColumnComboBoxSelectedIndexChanged(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
            {
            }

            protected override void Init()
            {
                Init(msCommandSelectedIndexChanged, -1, "SelectedIndexChanged");
            }
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }
        /// <summary>
        /// A new instance is built on every call but registered only when none with that name
        /// exists yet. All combo boxes on a processor therefore share one command and are told
        /// apart by SenderName.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            CommandMultiColumnComboBoxSelectedIndexChanged LCommand = new CommandMultiColumnComboBoxSelectedIndexChanged(commandProcessor);
            if (commandProcessor.GetCommand(LCommand.Name) == null)
            {
                commandProcessor.AddCommand(LCommand);
            }
        }

        /// <summary>
        /// While null, selection changes send no command.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor { get; set; }
        public bool TraceSerializingForSelectedItemsOnly
        {
            get
            {
                return _traceSerializingForSelectedItemsOnly;
            }
            set
            {
                _traceSerializingForSelectedItemsOnly = value;
            }
        }
        #endregion

        /// <summary>
        /// Sets and remembers the placeholder, shows it in grey italics, and clears the selection
        /// so the text is not highlighted.
        /// </summary>
        public void SetDefaultText(string iText)
        {
            _defaultText = Text = iText;
            Font = new Font(Font, FontStyle.Italic);
            ForeColor = Color.Gray;
            SelectionStart = 0;
            SelectionLength = 0;
        }

        /// <summary>
        /// Starts from the control's own width, so the list is never narrower than the box. The
        /// scroll bar width is added to each item only when there are more items than
        /// MaxDropDownItems. For example, with a width of 120, items measuring 90 and 150, and a
        /// scroll bar of 17, the result is 167.
        /// </summary>
        private void AdjustDropDownWidth()
        {
            int width = base.Width;
            int totalVerticalScrollBarWidth = (this.Items.Count > base.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

            foreach (object item in this.Items)
            {
                int newWidth = TextRenderer.MeasureText(GetItemText(item), this.Font, this.Size, TextFormatFlags.NoPrefix).Width + totalVerticalScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            base.DropDownWidth = width;
        }
    }
}
