/*
 * Shows and edits display settings of a query view in a properties panel. Six check boxes are each
 * tied to a command looked up from the command processor: the command's Enabled and IconId decide
 * the box's state, and ticking a box runs that command. Two drop-downs and a text box are bound to
 * local property objects, into which Display copies the query view's sign and zero presentation
 * values. InitCommandInfrastructure must run before Display, because the refresh reads the command
 * fields without null checks. While attached, the panel listens to the query view's change event
 * and passes it on to onEvent.
 */
namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.controls.CommonControls;
    using dramevel.ip.bi.pioneer.controls.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.properties;
    using dramevel.ip.bi.pioneer.core.utils;
    using System;
    using System.Windows.Forms;

    public partial class CnPropertiesControlQueryView : CnPropertiesControl
    {
        /// <summary>
        /// Each command field pairs with one check box and is set in InitCommandInfrastructure;
        /// they stay null if no command processor is available then.
        /// </summary>
        private CoCommandBase mCommandSuppressZerosCols;
        private CoCommandBase mCommandSuppressZerosRows;

        private CoCommandBase mCommandCompactDisplayRows;
        private CoCommandBase mCommandCompactDisplayCols;

        private CoCommandBase mCommandTotalsLeftRight;
        private CoCommandBase mCommandTotalsTopBottom;

        /// <summary>
        /// Assign this only through the QueryView property, so the change-event subscription
        /// follows the current view.
        /// </summary>
        private CrQueryView mQueryView;

        /// <summary>
        /// Local property objects that back the two drop-downs and the custom text box;
        /// DisplayProperties overwrites their values from the query view on each Display.
        /// </summary>
        private CrPropertySignPresentation mPropertySignPresentation;
        private CrPropertyZeroPresentation mPropertyZeroPresentation;
        private CoPropertyString mPropertyZeroPresentationCustomString;

        /// <summary>
        /// Builds the three property objects, gives each a name and localized caption, and binds
        /// each to its control through Property. The drop-down items are then filled in a fixed
        /// order, so the list order is the order of the Add calls below.
        /// </summary>
        public CnPropertiesControlQueryView()
        {
            InitializeComponent();

            this.mPropertySignPresentation = new CrPropertySignPresentation();
            this.mPropertySignPresentation.Name = "SignPresentation";
            this.mPropertySignPresentation.Text = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayNegative", "Display of Negative Values:");
            this.mGeneralFormatNegativeValuesComboBox.Property = this.mPropertySignPresentation;

            this.mPropertyZeroPresentation = new CrPropertyZeroPresentation();
            this.mPropertyZeroPresentation.Name = "ZeroPresentation";
            this.mPropertyZeroPresentation.Text = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZero", "Display Zero as:");
            this.mGeneralFormatZerosComboBox.Property = this.mPropertyZeroPresentation;

            this.mPropertyZeroPresentationCustomString = new CoPropertyString();
            this.mPropertyZeroPresentationCustomString.Name = "ZeroPresentationCustomString";
            this.mPropertyZeroPresentationCustomString.Text = CoLanguageOptions.GetLocalizedText("lbl.MeasureDisplayZeroCustom", "Display Zeros as:");
            this.mGeneralFormatZerosCustomTextBox.Property = this.mPropertyZeroPresentationCustomString;

            // Clearing first ensures the list holds only the three sign options, whatever the
            // control held before.
            this.mGeneralFormatNegativeValuesComboBox.Items.Clear();
            this.mGeneralFormatNegativeValuesComboBox.Items.Add(CrPropertySignPresentation.Constants.Before);
            this.mGeneralFormatNegativeValuesComboBox.Items.Add(CrPropertySignPresentation.Constants.After);
            this.mGeneralFormatNegativeValuesComboBox.Items.Add(CrPropertySignPresentation.Constants.Brackets);

            this.mGeneralFormatZerosComboBox.Items.Clear();
            this.mGeneralFormatZerosComboBox.Items.Add(CrPropertyZeroPresentation.Constants.Normal);
            this.mGeneralFormatZerosComboBox.Items.Add(CrPropertyZeroPresentation.Constants.NoCurrenciesUnits);
            this.mGeneralFormatZerosComboBox.Items.Add(CrPropertyZeroPresentation.Constants.EmptyString);
            this.mGeneralFormatZerosComboBox.Items.Add(CrPropertyZeroPresentation.Constants.CustomString);

            // No styles for these controls in Medium Font Style!
            this.mGeneralFormatNegativeValuesComboBox.FlatStyle = FlatStyle.System;
            this.mGeneralFormatZerosComboBox.FlatStyle = FlatStyle.System;
        }

        /// <summary>
        /// The base call runs first so that CommandProcessor is available to the lookups below; the
        /// commands are fetched by full string id.
        /// </summary>
        protected override void InitCommandInfrastructure()
        {
            {
                base.InitCommandInfrastructure();
                if (CommandProcessor != null)
                {
                    this.mCommandSuppressZerosCols = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.FilterSuppressZerosColumns");
                    this.mCommandSuppressZerosRows = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.FilterSuppressZerosRows");

                    this.mCommandCompactDisplayCols = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.toggleCompactHierarchyColumns");
                    this.mCommandCompactDisplayRows = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.toggleCompactHierarchyRows");

                    this.mCommandTotalsLeftRight = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.CalcTotalsPositionLeftRight");
                    this.mCommandTotalsTopBottom = CommandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.CalcTotalsPositionTopBottom");

                    // Each bound editor gets the same processor and its command handler set up, so
                    // edits in the drop-downs and text box go through the command processor.
                    this.mGeneralFormatNegativeValuesComboBox.ControlCommandProcessor = CommandProcessor;
                    this.mGeneralFormatNegativeValuesComboBox.InitializeCommandsHandler(CommandProcessor);

                    this.mGeneralFormatZerosComboBox.ControlCommandProcessor = CommandProcessor;
                    this.mGeneralFormatZerosComboBox.InitializeCommandsHandler(CommandProcessor);

                    this.mGeneralFormatZerosCustomTextBox.ControlCommandProcessor = CommandProcessor;
                    this.mGeneralFormatZerosCustomTextBox.InitializeCommandsHandler(CommandProcessor);
                }
            }
        }

        /// <summary>
        /// The setter detaches the handler from the old view before attaching it to the new one, so
        /// the panel listens to at most one view. Setting the same view again leaves exactly one
        /// subscription, and setting null detaches fully.
        /// </summary>
        private CrQueryView QueryView
        {
            get
            { return this.mQueryView; }
            set
            {
                if (this.mQueryView != null)
                {
                    this.mQueryView.QueryViewChangedEvent -= this.QueryViewChangedHandler;
                }
                this.mQueryView = value;
                if (this.mQueryView != null)
                {
                    this.mQueryView.QueryViewChangedEvent += this.QueryViewChangedHandler;
                }
            }
        }
        /// <summary>
        /// True when the first view's model object resolves to a CrQueryView, or is a CrAvailables
        /// whose data provider holds a query view; a null context or a missing first view gives
        /// false.
        /// </summary>
        public override bool SupportsDisplay(CoCommandContext iCommandContext)
        {
            bool lSortPropertySupported = false;
            if ((iCommandContext != null) && (iCommandContext.FirstView != null))
            {
                if (CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject) != null)
                {
                    lSortPropertySupported = true;
                }
                CrAvailables lAvailables = iCommandContext.FirstView.ModelObject as CrAvailables;
                if (lAvailables != null && lAvailables.DataProvider != null && lAvailables.DataProvider.CrQueryView != null)
                {
                    lSortPropertySupported = true;
                }
            }
            return lSortPropertySupported;
        }
        /// <summary>
        /// Assigning Checked raises CheckedChanged, and Checkbox_CheckedChanged skips commands
        /// while mPreventCommandExecution is set, so the refresh is bracketed by
        /// PreventCommandExecution. With a null context only the flag is toggled.
        /// </summary>
        public override void Display(CoCommandContext iCommandContext)
        {
            this.PreventCommandExecution = true;
            if (iCommandContext != null)
            {
                base.Display(iCommandContext);
                if (iCommandContext.FirstView != null)
                {
                    // The query view is set before the steps below, since GetPropertiesEnabled and
                    // DisplayProperties read through QueryView.
                    this.QueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
                    this.DisplayGeneralProperties();

                    this.GetCheckboxControlsEnabled();
                    this.GetCheckboxControlsValue();
                    this.GetPropertiesEnabled();

                    this.DisplayProperties();
                }
            }
            this.PreventCommandExecution = false;
        }

        /// <summary>
        /// Fills the name and text fields from the query view before the base method shows them;
        /// with no query view it returns at once and the base method is not called.
        /// </summary>
        protected override void DisplayGeneralProperties()
        {
            if (this.mQueryView == null)
            {
                return;
            }
            this.mText = this.mQueryView.GetText();
            this.mKey = this.mQueryView.GetName();
            this.mIsCustomText = this.IsCustomText(this.mQueryView);

            base.DisplayGeneralProperties();
        }

        /// <summary>
        /// Each box is enabled exactly when its paired command is enabled.
        /// </summary>
        private void GetCheckboxControlsEnabled()
        {
            this.mZeroSuppressColsCheckBox.Enabled = this.mCommandSuppressZerosCols.Enabled;
            this.mZeroSuppressRowsCheckBox.Enabled = this.mCommandSuppressZerosRows.Enabled;

            this.mCompactDisplayColsCheckBox.Enabled = this.mCommandCompactDisplayCols.Enabled;
            this.mCompactDisplayRowsCheckBox.Enabled = this.mCommandCompactDisplayRows.Enabled;

            this.mTotalsAboveMembersCheckBox.Enabled = this.mCommandTotalsTopBottom.Enabled;
            this.mTotalsLeftMembersCheckBox.Enabled = this.mCommandTotalsLeftRight.Enabled;
        }

        /// <summary>
        /// A box is ticked when its command's IconId equals 100 and cleared for any other value.
        /// </summary>
        private void GetCheckboxControlsValue()
        {
            this.mZeroSuppressColsCheckBox.Checked = (this.mCommandSuppressZerosCols.IconId == 100);
            this.mZeroSuppressRowsCheckBox.Checked = (this.mCommandSuppressZerosRows.IconId == 100);

            this.mCompactDisplayColsCheckBox.Checked = (this.mCommandCompactDisplayCols.IconId == 100);
            this.mCompactDisplayRowsCheckBox.Checked = (this.mCommandCompactDisplayRows.IconId == 100);

            this.mTotalsLeftMembersCheckBox.Checked = (this.mCommandTotalsLeftRight.IconId == 100);
            this.mTotalsAboveMembersCheckBox.Checked = (this.mCommandTotalsTopBottom.IconId == 100);
        }

        /// <summary>
        /// The custom zero text box is editable only when the zero presentation is CustomString;
        /// for Normal, NoCurrenciesUnits or EmptyString it is disabled.
        /// </summary>
        private void GetPropertiesEnabled()
        {
            this.mGeneralFormatZerosCustomTextBox.Enabled = CrPropertyZeroPresentation.ZeroPresentation.CustomString.Equals(this.QueryView.ZeroPresentation.ZeroPresentationValue);
        }

        /// <summary>
        /// Copies the sign, zero and custom-string values from the query view into the local
        /// property objects, so the bound controls show the view's current settings.
        /// </summary>
        protected override void DisplayProperties()
        {
            mPropertySignPresentation.SignPresentationValue = QueryView.SignPresentation.SignPresentationValue;
            mPropertyZeroPresentation.ZeroPresentationValue = QueryView.ZeroPresentation.ZeroPresentationValue;
            mPropertyZeroPresentationCustomString.StringValue = QueryView.ZeroPresentationCustomString.StringValue;
        }

        /// <summary>
        /// Maps the sender to its paired command by reference; a sender matching no box leaves
        /// lCommand null and nothing runs. The new Checked value is not passed on: the command is
        /// executed as it is.
        /// </summary>
        private void Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (!mPreventCommandExecution)
            {
                CoCommandBase lCommand = null;
                if (sender == this.mZeroSuppressColsCheckBox)
                {
                    lCommand = this.mCommandSuppressZerosCols;
                }
                else if (sender == this.mZeroSuppressRowsCheckBox)
                {
                    lCommand = this.mCommandSuppressZerosRows;
                }
                else if (sender == this.mCompactDisplayColsCheckBox)
                {
                    lCommand = this.mCommandCompactDisplayCols;
                }
                else if (sender == this.mCompactDisplayRowsCheckBox)
                {
                    lCommand = this.mCommandCompactDisplayRows;
                }
                else if (sender == this.mTotalsAboveMembersCheckBox)
                {
                    lCommand = this.mCommandTotalsTopBottom;
                }
                else if (sender == this.mTotalsLeftMembersCheckBox)
                {
                    lCommand = this.mCommandTotalsLeftRight;
                }

                if (lCommand != null)
                {
                    // CallbackEnd sits in finally so it runs after every CallbackStart, even when
                    // the command throws; exceptions are handed to the session instead of leaving
                    // the event handler.
                    try
                    {
                        CnSession.Instance.CallbackStart();
                        this.CommandProcessor.DoExecuteCommand(lCommand);
                    }
                    catch (Exception lException)
                    {
                        CnSession.Instance.ProcessUnhandledException(lException);
                    }
                    finally
                    {
                        CnSession.Instance.CallbackEnd("Checkbox_CheckedChanged");
                    }
                }
            }
        }

        /// <summary>
        /// The event arguments are not forwarded; onEvent is called with null.
        /// </summary>
        private void QueryViewChangedHandler(CoEventArgs iEventArgs)
        {
            this.onEvent(null);
        }

        /// <summary>
        /// Designer components are disposed only on an explicit dispose, never from a finalizer
        /// pass; the base class is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
