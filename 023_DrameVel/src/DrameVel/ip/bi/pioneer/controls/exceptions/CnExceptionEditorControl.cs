/*
 * Runs a dialog that edits one conditional-formatting exception of a query view: its name, base
 * measure, format type, rules, selections, and which parts of the grid it applies to. Init loads
 * the exception and query view into property objects bound to the controls and fills the combos,
 * then Redisplay copies model values in and sets which controls are enabled. Edits go through
 * ControlCommandProcessor; ProcessingFinishedHandler redraws after relevant property changes and
 * revalidates OK, which needs valid rules and at least one of cells, column headers or row
 * headers. OK and Cancel send a DialogResult command when a processor exists and otherwise close
 * directly. Closing the form detaches the dialog's handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.controls.exceptions
{
    /// <summary>
    /// Dialog for configuration of exceptions of cube views
    /// </summary>
    public class CnExceptionEditorControl : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
    {
        /// <summary>
        /// Exposes the edited model object; Init overwrites it, so a value set here before Init is
        /// replaced.
        /// </summary>
        public CrException Exception
        {
            get { return mException; }
            set { mException = value; }
        }

        #region Constructors

        public CnExceptionEditorControl()
        {
            // Controls must exist before the lines below set their text and bindings. The rules
            // control's ItemChanged event is then hooked so any rule edit recomputes whether OK is
            // enabled.
            InitializeComponent();

            mDefinitionTab.Text = CoLanguageOptions.GetLocalizedText("grp.Exc.Definition", "Definition");
            mSelectionTab.Text = CoLanguageOptions.GetLocalizedText("grp.Exc.Selection", "Selection");
            mFormattingTab.Text = CoLanguageOptions.GetLocalizedText("grp.Exc.Display", "Display");
     
            // Properties
            mPropertyDescription = new CoPropertyString();
            // These names are what ProcessingFinishedHandler compares against to decide whether a
            // finished command touched a displayed setting, so renaming one silently stops its
            // redraw.
            mPropertyDescription.Name = "Description";
            mNameTextBox.Property = mPropertyDescription;
            
            mPropertyApplyOnCells = new CoPropertyBool();
            mPropertyApplyOnCells.Name = "ApplyOnCells";
            mFormattingCellsCheckBox.Property = mPropertyApplyOnCells;
            
            mPropertyApplyOnHeadersColumns = new CoPropertyBool();
            mPropertyApplyOnHeadersColumns.Name = "ApplyOnHeadersColumns";
            mFormattingColCheckBox.Property = mPropertyApplyOnHeadersColumns;
           
            mPropertyApplyOnHeadersRows = new CoPropertyBool();
            mPropertyApplyOnHeadersRows.Name = "ApplyOnHeadersRows";
            mFormattingRowsCheckBox.Property = mPropertyApplyOnHeadersRows;
            
            mPropertyApplyOnOtherDisplayTarget = new CoPropertyBool();
            mPropertyApplyOnOtherDisplayTarget.Name = "ApplyOnOtherDisplayTarget";
            mFormattingTargetCheckBox.Property = mPropertyApplyOnOtherDisplayTarget;
            
            mPropertyFormatType = new CrPropertyExceptionFormatType();
            mPropertyFormatType.Name = "FormatType";
            mFormatSettingsCombo.Property = mPropertyFormatType;
            
            mPropertyTarget = new CrPropertyBICSBase();
            // The "_Target" and "_DisplayTarget" names are not in ProcessingFinishedHandler's
            // list, so changes to them revalidate OK but do not trigger Redisplay.
            mPropertyTarget.Name = "_Target";
            mMeasureSettingsCombo.Property = mPropertyTarget;
            
            mPropertyDisplayTarget = new CrPropertyBICSBase();
            mPropertyDisplayTarget.Name = "_DisplayTarget";
            mFormattingTargetCombo.Property = mPropertyDisplayTarget;

            // Overrides the Standard flat style that InitializeComponent assigns to these three
            // combos.
            this.mFormatSettingsCombo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mMeasureSettingsCombo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mFormattingTargetCombo.FlatStyle = System.Windows.Forms.FlatStyle.System;

            // Register Event Handlers
            mRulesControl.ItemChanged += delegate() { mOkButton.Enabled = ValidateException(); };

            InitializeCommandInfrastructure();

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Caps the resizable dialog at the primary screen's working area; MinimumSize comes
            // from InitializeComponent.
            MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Loads the dialog from the model; Reset calls it again with the stored values. When
        /// iQueryView is null, only the title and name are set: combos stay empty, the child
        /// controls are not initialised and Redisplay does not run.
        /// </summary>
        public void Init(CrRulesBasedException iException, CrQueryView iQueryView, bool iDisplayMode)
        {
            mDisplayMode = iDisplayMode;
            mException = iException;
            mQueryView = iQueryView;

            // A new exception gets a localized default title; an existing one shows its own
            // description as the window title.
            if (mException.IsNew)
            {
                this.Text = CoLanguageOptions.GetLocalizedText("lbl.Exc.New", "New Conditional Formatting");
            }
            else
            {
                this.Text = mException.Description.StringValue;
            }

            mPropertyDescription.StringValue = mException.Description.StringValue;
           
            if (iQueryView != null)
            {
                mMeasureSettingsCombo.Items.Clear();
                
                // Null means no key-figure structure or no member list was found; an empty but
                // non-null list still sets mWithMeasures to true.
                List<IQvStructureMember> lMeasures = GetMeasures(iQueryView.QueryView);
                if (lMeasures != null)
                {
                    mWithMeasures = true;
                    foreach (IQvStructureMember lMeasure in lMeasures)
                    {
                        CrPropertyBICSBase lOption = new CrPropertyBICSBase();
                        // Each combo item wraps the measure's wrapper object, cast to CrBicsBase,
                        // so the combo's bound property can hold the chosen item.
                        lOption.CrBICSBaseValue = (CrBicsBase)iQueryView.GetBicsWrapper(lMeasure);
                        mMeasureSettingsCombo.Items.Add(lOption);
                    }
                }

                mFormatSettingsCombo.Items.Clear();
                // The six format types are added in this fixed order, matching the combo's
                // MaxDropDownItems of 6.
                mFormatSettingsCombo.Items.Add(CrPropertyExceptionFormatType.Constants.Background);
                mFormatSettingsCombo.Items.Add(CrPropertyExceptionFormatType.Constants.Value);
                mFormatSettingsCombo.Items.Add(CrPropertyExceptionFormatType.Constants.StatusSymbol);
                mFormatSettingsCombo.Items.Add(CrPropertyExceptionFormatType.Constants.TrendAscendingSymbol);
                mFormatSettingsCombo.Items.Add(CrPropertyExceptionFormatType.Constants.TrendDescendingSymbol);
                mFormatSettingsCombo.Items.Add(CrPropertyExceptionFormatType.Constants.TrendGreySymbol);

                // The child controls receive the same exception and mode so they edit the same
                // model object this dialog holds.
                mRulesControl.Init(iException, iDisplayMode);
                mSelectionsControl.Init(iException, iQueryView, iDisplayMode);

                mPropertyApplyOnCells.BoolValue = mException.ApplyOnCells.BoolValue;
                mPropertyApplyOnHeadersColumns.BoolValue = mException.ApplyOnHeadersColumns.BoolValue;
                mPropertyApplyOnHeadersRows.BoolValue = mException.ApplyOnHeadersRows.BoolValue;
                mPropertyApplyOnOtherDisplayTarget.BoolValue = mException.ApplyOnOtherDisplayTarget.BoolValue;

                if (lMeasures != null)
                {
                    // The shift-to combo gets its own option objects built from the same measure
                    // list, not the items of the based-on combo.
                    mFormattingTargetCombo.Items.Clear();
                    foreach (IQvStructureMember lMeasure in lMeasures)
                    {
                        CrPropertyBICSBase lOption = new CrPropertyBICSBase();
                        lOption.CrBICSBaseValue = (CrBicsBase)iQueryView.GetBicsWrapper(lMeasure);
                        mFormattingTargetCombo.Items.Add(lOption);
                    }
                }

                // Runs last so enabled states and the OK button reflect everything loaded above.
                Redisplay();
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// This method is invoked from the constructor to set up the form.
        /// Initialize all designer components, move component placements...
        /// </summary>
        private void InitializeComponent()
        {
            this.mCancelButton = new CnButton();
            this.mOkButton = new CnButton();
            this.mResetButton = new CnButton();
            this.mSettingsSplitContainer = new System.Windows.Forms.SplitContainer();
            this.mMeasureSettingsLabel = new CnLabel();
            this.mMeasureSettingsCombo = new CnCommandComboBox();
            this.mFormatSettingsLabel = new CnLabel();
            this.mFormatSettingsCombo = new CnCommandComboBox();
            this.mRulesControl = new CnExceptionRulesControl();
            this.mNoRulesLabel = new CnLabel();
            this.mSelectionsControl = new CnExceptionSelectionsControl();
            this.mFormattingTargetCombo = new CnCommandComboBox();
            this.mFormattingTargetCheckBox = new CnCommandCheckBox();
            this.mFormattingColCheckBox = new CnCommandCheckBox();
            this.mFormattingRowsCheckBox = new CnCommandCheckBox();
            this.mFormattingCellsCheckBox = new CnCommandCheckBox();
            this.mFormattingLabel = new CnLabel();
            this.mTabControl = new CnTabControl();
            this.mDefinitionTab = new System.Windows.Forms.TabPage();
            this.mSelectionTab = new System.Windows.Forms.TabPage();
            this.mFormattingTab = new System.Windows.Forms.TabPage();
            this.mDisplayPanel = new CnPanel();
            this.mFormattingTargetLabel = new CnLabel();
            this.mNameTextBox = new CnCommandTextBox();
            this.mNameLabel = new CnLabel();
            this.mSettingsLabel = new CnSeparatorLabel();
            this.mPanelSettings = new CnPanel();
            this.mPanelButtons = new CnPanel();
            ((System.ComponentModel.ISupportInitialize)(this.mSettingsSplitContainer)).BeginInit();
            this.mSettingsSplitContainer.Panel1.SuspendLayout();
            this.mSettingsSplitContainer.Panel2.SuspendLayout();
            this.mSettingsSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mMeasureSettingsCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFormatSettingsCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFormattingTargetCombo)).BeginInit();
            this.mTabControl.SuspendLayout();
            this.mDefinitionTab.SuspendLayout();
            this.mSelectionTab.SuspendLayout();
            this.mFormattingTab.SuspendLayout();
            this.mDisplayPanel.SuspendLayout();
            this.mPanelSettings.SuspendLayout();
            this.mPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.BorderColor = System.Drawing.Color.Empty;
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.ImageListKey = "";
            this.mCancelButton.Location = new System.Drawing.Point(217, 5);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(71, 23);
            this.mCancelButton.TabIndex = 8;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.TextKey = "btn.Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOkButton.BorderColor = System.Drawing.Color.Empty;
            this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new System.Drawing.Point(140, 5);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(71, 23);
            this.mOkButton.TabIndex = 7;
            this.mOkButton.Text = "OK";
            this.mOkButton.TextKey = "btn.Ok";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // mResetButton
            // 
            this.mResetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mResetButton.BorderColor = System.Drawing.Color.Empty;
            this.mResetButton.ImageListKey = "";
            this.mResetButton.Location = new System.Drawing.Point(4, 5);
            this.mResetButton.Name = "mResetButton";
            this.mResetButton.Size = new System.Drawing.Size(71, 23);
            this.mResetButton.TabIndex = 6;
            this.mResetButton.Text = "Reset";
            this.mResetButton.TextKey = "btn.selector.Reset";
            this.mResetButton.UseVisualStyleBackColor = true;
            this.mResetButton.Visible = false;
            this.mResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // mSettingsSplitContainer
            // 
            this.mSettingsSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mSettingsSplitContainer.IsSplitterFixed = true;
            this.mSettingsSplitContainer.Location = new System.Drawing.Point(0, 78);
            this.mSettingsSplitContainer.Name = "mSettingsSplitContainer";
            // 
            // mSettingsSplitContainer.Panel1
            // 
            this.mSettingsSplitContainer.Panel1.Controls.Add(this.mMeasureSettingsLabel);
            this.mSettingsSplitContainer.Panel1.Controls.Add(this.mMeasureSettingsCombo);
            // 
            // mSettingsSplitContainer.Panel2
            // 
            this.mSettingsSplitContainer.Panel2.Controls.Add(this.mFormatSettingsLabel);
            this.mSettingsSplitContainer.Panel2.Controls.Add(this.mFormatSettingsCombo);
            this.mSettingsSplitContainer.Size = new System.Drawing.Size(291, 56);
            this.mSettingsSplitContainer.SplitterDistance = 175;
            this.mSettingsSplitContainer.TabIndex = 4;
            // 
            // mMeasureSettingsLabel
            // 
            this.mMeasureSettingsLabel.AutoSize = true;
            this.mMeasureSettingsLabel.ImageListKey = "";
            this.mMeasureSettingsLabel.Location = new System.Drawing.Point(5, 9);
            this.mMeasureSettingsLabel.Name = "mMeasureSettingsLabel";
            this.mMeasureSettingsLabel.Size = new System.Drawing.Size(55, 13);
            this.mMeasureSettingsLabel.TabIndex = 1;
            this.mMeasureSettingsLabel.Text = "Based on:";
            this.mMeasureSettingsLabel.TextKey = "lbl.Exc.BasedOn";
            // 
            // mMeasureSettingsCombo
            // 
            this.mMeasureSettingsCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mMeasureSettingsCombo.ControlCommandProcessor = null;
            this.mMeasureSettingsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mMeasureSettingsCombo.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.mMeasureSettingsCombo.Location = new System.Drawing.Point(8, 26);
            this.mMeasureSettingsCombo.MaxDropDownItems = 100;
            this.mMeasureSettingsCombo.Name = "mMeasureSettingsCombo";
            this.mMeasureSettingsCombo.Property = null;
            this.mMeasureSettingsCombo.Size = new System.Drawing.Size(164, 21);
            this.mMeasureSettingsCombo.TabIndex = 2;
            this.mMeasureSettingsCombo.UseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
            this.mMeasureSettingsCombo.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // mFormatSettingsLabel
            // 
            this.mFormatSettingsLabel.AutoSize = true;
            this.mFormatSettingsLabel.ImageListKey = "";
            this.mFormatSettingsLabel.Location = new System.Drawing.Point(3, 9);
            this.mFormatSettingsLabel.Name = "mFormatSettingsLabel";
            this.mFormatSettingsLabel.Size = new System.Drawing.Size(42, 13);
            this.mFormatSettingsLabel.TabIndex = 1;
            this.mFormatSettingsLabel.Text = "Format:";
            this.mFormatSettingsLabel.TextKey = "lbl.Exc.Format";
            // 
            // mFormatSettingsCombo
            // 
            this.mFormatSettingsCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mFormatSettingsCombo.ControlCommandProcessor = null;
            this.mFormatSettingsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mFormatSettingsCombo.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.mFormatSettingsCombo.Location = new System.Drawing.Point(6, 26);
            this.mFormatSettingsCombo.MaxDropDownItems = 6;
            this.mFormatSettingsCombo.Name = "mFormatSettingsCombo";
            this.mFormatSettingsCombo.Property = null;
            this.mFormatSettingsCombo.Size = new System.Drawing.Size(101, 21);
            this.mFormatSettingsCombo.TabIndex = 2;
            this.mFormatSettingsCombo.UseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
            this.mFormatSettingsCombo.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // mRulesControl
            // 
            this.mRulesControl.BackColor = System.Drawing.SystemColors.Control;
            this.mRulesControl.ControlCommandProcessor = null;
            this.mRulesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mRulesControl.Location = new System.Drawing.Point(5, 5);
            this.mRulesControl.Name = "mRulesControl";
            this.mRulesControl.Size = new System.Drawing.Size(274, 376);
            this.mRulesControl.TabIndex = 0;
            // 
            // mNoRulesLabel
            // 
            this.mNoRulesLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mNoRulesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mNoRulesLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mNoRulesLabel.ImageListKey = "";
            this.mNoRulesLabel.Location = new System.Drawing.Point(3, 16);
            this.mNoRulesLabel.Name = "mNoRulesLabel";
            this.mNoRulesLabel.Size = new System.Drawing.Size(220, 231);
            this.mNoRulesLabel.TabIndex = 1;
            this.mNoRulesLabel.Text = "No Rules Have Been Defined";
            this.mNoRulesLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.mNoRulesLabel.TextKey = "lbl.Exc.NoRules";
            // 
            // mSelectionsControl
            // 
            this.mSelectionsControl.BackColor = System.Drawing.SystemColors.Control;
            this.mSelectionsControl.ControlCommandProcessor = null;
            this.mSelectionsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSelectionsControl.Location = new System.Drawing.Point(3, 3);
            this.mSelectionsControl.Name = "mSelectionsControl";
            this.mSelectionsControl.Size = new System.Drawing.Size(278, 368);
            this.mSelectionsControl.TabIndex = 1;
            // 
            // mFormattingTargetCombo
            // 
            this.mFormattingTargetCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mFormattingTargetCombo.ControlCommandProcessor = null;
            this.mFormattingTargetCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mFormattingTargetCombo.Enabled = false;
            this.mFormattingTargetCombo.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.mFormattingTargetCombo.Location = new System.Drawing.Point(12, 169);
            this.mFormattingTargetCombo.Name = "mFormattingTargetCombo";
            this.mFormattingTargetCombo.Property = null;
            this.mFormattingTargetCombo.Size = new System.Drawing.Size(252, 21);
            this.mFormattingTargetCombo.TabIndex = 6;
            this.mFormattingTargetCombo.UseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
            this.mFormattingTargetCombo.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // mFormattingTargetCheckBox
            // 
            this.mFormattingTargetCheckBox.AutoSize = true;
            this.mFormattingTargetCheckBox.ControlCommandProcessor = null;
            this.mFormattingTargetCheckBox.Location = new System.Drawing.Point(12, 146);
            this.mFormattingTargetCheckBox.Name = "mFormattingTargetCheckBox";
            this.mFormattingTargetCheckBox.Property = null;
            this.mFormattingTargetCheckBox.Size = new System.Drawing.Size(59, 17);
            this.mFormattingTargetCheckBox.TabIndex = 5;
            this.mFormattingTargetCheckBox.Text = "Shift to";
            this.mFormattingTargetCheckBox.TextKey = "chk.Exc.DispShift";
            this.mFormattingTargetCheckBox.UseVisualStyleBackColor = true;
            this.mFormattingTargetCheckBox.UseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
            this.mFormattingTargetCheckBox.Enter += new System.EventHandler(this.Control_Enter);
            this.mFormattingTargetCheckBox.CheckedChanged += new System.EventHandler(this.DisplayTarget_CheckedChanged);
            // 
            // mFormattingColCheckBox
            // 
            this.mFormattingColCheckBox.AutoSize = true;
            this.mFormattingColCheckBox.ControlCommandProcessor = null;
            this.mFormattingColCheckBox.Location = new System.Drawing.Point(12, 84);
            this.mFormattingColCheckBox.Name = "mFormattingColCheckBox";
            this.mFormattingColCheckBox.Property = null;
            this.mFormattingColCheckBox.Size = new System.Drawing.Size(104, 17);
            this.mFormattingColCheckBox.TabIndex = 3;
            this.mFormattingColCheckBox.Text = "Column Headers";
            this.mFormattingColCheckBox.TextKey = "chk.Exc.DispCols";
            this.mFormattingColCheckBox.UseVisualStyleBackColor = true;
            this.mFormattingColCheckBox.UseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
            this.mFormattingColCheckBox.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // mFormattingRowsCheckBox
            // 
            this.mFormattingRowsCheckBox.AutoSize = true;
            this.mFormattingRowsCheckBox.ControlCommandProcessor = null;
            this.mFormattingRowsCheckBox.Location = new System.Drawing.Point(12, 61);
            this.mFormattingRowsCheckBox.Name = "mFormattingRowsCheckBox";
            this.mFormattingRowsCheckBox.Property = null;
            this.mFormattingRowsCheckBox.Size = new System.Drawing.Size(91, 17);
            this.mFormattingRowsCheckBox.TabIndex = 2;
            this.mFormattingRowsCheckBox.Text = "Row Headers";
            this.mFormattingRowsCheckBox.TextKey = "chk.Exc.DispRows";
            this.mFormattingRowsCheckBox.UseVisualStyleBackColor = true;
            this.mFormattingRowsCheckBox.UseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
            this.mFormattingRowsCheckBox.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // mFormattingCellsCheckBox
            // 
            this.mFormattingCellsCheckBox.AutoSize = true;
            this.mFormattingCellsCheckBox.ControlCommandProcessor = null;
            this.mFormattingCellsCheckBox.Location = new System.Drawing.Point(12, 38);
            this.mFormattingCellsCheckBox.Name = "mFormattingCellsCheckBox";
            this.mFormattingCellsCheckBox.Property = null;
            this.mFormattingCellsCheckBox.Size = new System.Drawing.Size(74, 17);
            this.mFormattingCellsCheckBox.TabIndex = 1;
            this.mFormattingCellsCheckBox.Text = "Data Cells";
            this.mFormattingCellsCheckBox.TextKey = "chk.Exc.DispCells";
            this.mFormattingCellsCheckBox.UseVisualStyleBackColor = true;
            this.mFormattingCellsCheckBox.UseWaitCursorEnum = CoUseWaitCursorEnum.WhenCallback0;
            this.mFormattingCellsCheckBox.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // mFormattingLabel
            // 
            this.mFormattingLabel.AutoSize = true;
            this.mFormattingLabel.ImageListKey = "";
            this.mFormattingLabel.Location = new System.Drawing.Point(9, 12);
            this.mFormattingLabel.Name = "mFormattingLabel";
            this.mFormattingLabel.Size = new System.Drawing.Size(155, 13);
            this.mFormattingLabel.TabIndex = 0;
            this.mFormattingLabel.Text = "Apply Conditional Formatting to:";
            this.mFormattingLabel.TextKey = "lbl.Exc.DispApply";
            // 
            // mTabControl
            // 
            this.mTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTabControl.ControlCommandProcessor = null;
            this.mTabControl.Controls.Add(this.mDefinitionTab);
            this.mTabControl.Controls.Add(this.mSelectionTab);
            this.mTabControl.Controls.Add(this.mFormattingTab);
            this.mTabControl.Location = new System.Drawing.Point(0, 136);
            this.mTabControl.Name = "mTabControl";
            this.mTabControl.Padding = new System.Drawing.Point(0, 0);
            this.mTabControl.SelectedIndex = 0;
            this.mTabControl.Size = new System.Drawing.Size(292, 412);
            this.mTabControl.TabIndex = 5;
            // 
            // mDefinitionTab
            // 
            this.mDefinitionTab.BackColor = System.Drawing.SystemColors.Control;
            this.mDefinitionTab.Controls.Add(this.mRulesControl);
            this.mDefinitionTab.Location = new System.Drawing.Point(4, 22);
            this.mDefinitionTab.Name = "mDefinitionTab";
            this.mDefinitionTab.Padding = new System.Windows.Forms.Padding(5);
            this.mDefinitionTab.Size = new System.Drawing.Size(284, 386);
            this.mDefinitionTab.TabIndex = 0;
            this.mDefinitionTab.Text = "Definition";
            // 
            // mSelectionTab
            // 
            this.mSelectionTab.BackColor = System.Drawing.SystemColors.Control;
            this.mSelectionTab.Controls.Add(this.mSelectionsControl);
            this.mSelectionTab.Location = new System.Drawing.Point(4, 22);
            this.mSelectionTab.Name = "mSelectionTab";
            this.mSelectionTab.Padding = new System.Windows.Forms.Padding(3);
            this.mSelectionTab.Size = new System.Drawing.Size(284, 374);
            this.mSelectionTab.TabIndex = 1;
            this.mSelectionTab.Text = "Selection";
            // 
            // mFormattingTab
            // 
            this.mFormattingTab.BackColor = System.Drawing.SystemColors.Control;
            this.mFormattingTab.Controls.Add(this.mDisplayPanel);
            this.mFormattingTab.Location = new System.Drawing.Point(4, 22);
            this.mFormattingTab.Name = "mFormattingTab";
            this.mFormattingTab.Padding = new System.Windows.Forms.Padding(3);
            this.mFormattingTab.Size = new System.Drawing.Size(284, 374);
            this.mFormattingTab.TabIndex = 2;
            this.mFormattingTab.Text = "Display";
            // 
            // mDisplayPanel
            // 
            this.mDisplayPanel.BackColor = System.Drawing.SystemColors.Control;
            this.mDisplayPanel.Controls.Add(this.mFormattingTargetCombo);
            this.mDisplayPanel.Controls.Add(this.mFormattingTargetLabel);
            this.mDisplayPanel.Controls.Add(this.mFormattingRowsCheckBox);
            this.mDisplayPanel.Controls.Add(this.mFormattingTargetCheckBox);
            this.mDisplayPanel.Controls.Add(this.mFormattingCellsCheckBox);
            this.mDisplayPanel.Controls.Add(this.mFormattingLabel);
            this.mDisplayPanel.Controls.Add(this.mFormattingColCheckBox);
            this.mDisplayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mDisplayPanel.Location = new System.Drawing.Point(3, 3);
            this.mDisplayPanel.Name = "mDisplayPanel";
            this.mDisplayPanel.Size = new System.Drawing.Size(278, 368);
            this.mDisplayPanel.TabIndex = 2;
            // 
            // mFormattingTargetLabel
            // 
            this.mFormattingTargetLabel.AutoSize = true;
            this.mFormattingTargetLabel.ImageListKey = "";
            this.mFormattingTargetLabel.Location = new System.Drawing.Point(9, 126);
            this.mFormattingTargetLabel.Name = "mFormattingTargetLabel";
            this.mFormattingTargetLabel.Size = new System.Drawing.Size(188, 13);
            this.mFormattingTargetLabel.TabIndex = 4;
            this.mFormattingTargetLabel.Text = "Shift Visualization to Another Measure:";
            this.mFormattingTargetLabel.TextKey = "lbl.Exc.DispShift";
            // 
            // mNameTextBox
            // 
            this.mNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mNameTextBox.BorderColor = System.Drawing.Color.Empty;
            this.mNameTextBox.ControlCommandProcessor = null;
            this.mNameTextBox.Location = new System.Drawing.Point(8, 52);
            this.mNameTextBox.Name = "mNameTextBox";
            this.mNameTextBox.Property = null;
            this.mNameTextBox.Size = new System.Drawing.Size(278, 20);
            this.mNameTextBox.TabIndex = 3;
            this.mNameTextBox.TextKey = "";
            this.mNameTextBox.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // mNameLabel
            // 
            this.mNameLabel.AutoSize = true;
            this.mNameLabel.ImageListKey = "";
            this.mNameLabel.Location = new System.Drawing.Point(5, 35);
            this.mNameLabel.Name = "mNameLabel";
            this.mNameLabel.Size = new System.Drawing.Size(35, 13);
            this.mNameLabel.TabIndex = 2;
            this.mNameLabel.Text = "Name";
            this.mNameLabel.TextKey = "lbl.Exc.Name";
            // 
            // mSettingsLabel
            // 
            this.mSettingsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mSettingsLabel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.mSettingsLabel.Gap = 5;
            this.mSettingsLabel.ImageListKey = "";
            this.mSettingsLabel.Location = new System.Drawing.Point(4, 13);
            this.mSettingsLabel.Name = "mSettingsLabel";
            this.mSettingsLabel.Size = new System.Drawing.Size(277, 14);
            this.mSettingsLabel.TabIndex = 0;
            this.mSettingsLabel.Text = "Settings";
            this.mSettingsLabel.TextKey = "grp.Exc.Settings";
            // 
            // mPanelSettings
            // 
            this.mPanelSettings.Controls.Add(this.mSettingsLabel);
            this.mPanelSettings.Controls.Add(this.mNameLabel);
            this.mPanelSettings.Controls.Add(this.mNameTextBox);
            this.mPanelSettings.Controls.Add(this.mSettingsSplitContainer);
            this.mPanelSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelSettings.Location = new System.Drawing.Point(0, 0);
            this.mPanelSettings.Margin = new System.Windows.Forms.Padding(0);
            this.mPanelSettings.Name = "mPanelSettings";
            this.mPanelSettings.Size = new System.Drawing.Size(292, 136);
            this.mPanelSettings.TabIndex = 9;
            // 
            // mPanelButtons
            // 
            this.mPanelButtons.Controls.Add(this.mResetButton);
            this.mPanelButtons.Controls.Add(this.mOkButton);
            this.mPanelButtons.Controls.Add(this.mCancelButton);
            this.mPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mPanelButtons.Location = new System.Drawing.Point(0, 548);
            this.mPanelButtons.Name = "mPanelButtons";
            this.mPanelButtons.Size = new System.Drawing.Size(292, 33);
            this.mPanelButtons.TabIndex = 10;
            // 
            // CnExceptionEditorControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(292, 581);
            this.Controls.Add(this.mTabControl);
            this.Controls.Add(this.mPanelButtons);
            this.Controls.Add(this.mPanelSettings);
            this.IconKey = "Exceptions.Exception";
            this.MinimumSize = new System.Drawing.Size(300, 464);
            this.Name = "CnExceptionEditorControl";
            this.Text = "New Exception";
            this.MinimizeBox = false;
            this.mSettingsSplitContainer.Panel1.ResumeLayout(false);
            this.mSettingsSplitContainer.Panel1.PerformLayout();
            this.mSettingsSplitContainer.Panel2.ResumeLayout(false);
            this.mSettingsSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mSettingsSplitContainer)).EndInit();
            this.mSettingsSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mMeasureSettingsCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFormatSettingsCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFormattingTargetCombo)).EndInit();
            this.mTabControl.ResumeLayout(false);
            this.mDefinitionTab.ResumeLayout(false);
            this.mSelectionTab.ResumeLayout(false);
            this.mFormattingTab.ResumeLayout(false);
            this.mDisplayPanel.ResumeLayout(false);
            this.mDisplayPanel.PerformLayout();
            this.mPanelSettings.ResumeLayout(false);
            this.mPanelSettings.PerformLayout();
            this.mPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Copies each non-null model setting into its bound property, then applies enabling rules
        /// in this order: the shift-to combo follows the model flag, the measure-dependent controls
        /// are disabled when there are no measures, OK is revalidated, and display mode locks the
        /// form.
        /// </summary>
        private void Redisplay()
        {
            if (mException != null)
            {
                if (mException.Description != null)
                {
                    mPropertyDescription.StringValue = mException.Description.StringValue;
                }
                if (mException.FormatType != null)
                {
                    mPropertyFormatType.ExceptionFormatTypeValue = mException.FormatType.ExceptionFormatTypeValue;
                }
                if (mException.ApplyOnCells != null)
                {
                    mPropertyApplyOnCells.BoolValue = mException.ApplyOnCells.BoolValue;
                }
                if (mException.ApplyOnHeadersColumns != null)
                {
                    mPropertyApplyOnHeadersColumns.BoolValue = mException.ApplyOnHeadersColumns.BoolValue;
                }
                if (mException.ApplyOnHeadersRows != null)
                {
                    mPropertyApplyOnHeadersRows.BoolValue = mException.ApplyOnHeadersRows.BoolValue;
                }
                if (mException.ApplyOnOtherDisplayTarget != null)
                {
                    mPropertyApplyOnOtherDisplayTarget.BoolValue = mException.ApplyOnOtherDisplayTarget.BoolValue;
                    // Only the model flag is consulted here; the no-measures block below can
                    // disable the combo again. Example: flag true with no measures enables it here
                    // and disables it below.
                    mFormattingTargetCombo.Enabled = mPropertyApplyOnOtherDisplayTarget.BoolValue;
                }
                if (mException.Target != null)
                {
                    // The model's structure member is cast to CrBicsBase so it can match the
                    // wrapper objects placed in the combo by Init.
                    mPropertyTarget.CrBICSBaseValue = (CrBicsBase)mException.Target.QvStructureMember;
                }
                if (mException.DisplayTarget != null)
                {
                    mPropertyDisplayTarget.CrBICSBaseValue = (CrBicsBase)mException.DisplayTarget.QvStructureMember;
                }
            }

            // Collapsing Panel1 hides the based-on label and combo, leaving the format combo alone
            // in the settings row.
            if (!mWithMeasures)
            {
                mMeasureSettingsCombo.Enabled = false;
                mSettingsSplitContainer.Panel1Collapsed = true;
                mFormattingTargetCheckBox.Enabled = false;
                mFormattingTargetCombo.Enabled = false;
            }

            mOkButton.Enabled = ValidateException();
            // In display mode the net result is that the name box, measure combo, apply-to
            // checkboxes, shift-to controls and Reset end disabled, while the format combo, split
            // container and Cancel end enabled and the format combo gets focus.
            if (mDisplayMode)
            {
                mNameTextBox.Enabled = false;
                mMeasureSettingsCombo.Enabled = false;
                mFormatSettingsCombo.Enabled = false;
                mFormattingCellsCheckBox.Enabled = false;
                mFormattingColCheckBox.Enabled = false;
                mFormattingRowsCheckBox.Enabled = false;
                mFormattingTargetCheckBox.Enabled = false;
                mFormattingTargetCombo.Enabled = false;
                mResetButton.Enabled = false;
                mCancelButton.Enabled = false;
                mSettingsSplitContainer.Enabled = false;
                mFormatSettingsCombo.Enabled = true;
                mSettingsSplitContainer.Enabled = true;
                mCancelButton.Enabled = true;
                mFormatSettingsCombo.Select();
            }
        }

        /// <summary>
        /// With a command processor, cancelling goes through the processor's DialogResult command;
        /// if that command is not registered nothing happens. Without a processor, CancelHandler
        /// closes the dialog directly.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();

                if ((ControlCommandProcessor != null))
                {
                    CoCommandDialogResultParameters lParameters = new CoCommandDialogResultParameters(DialogResult.Cancel);
                    CoCommandBase lCommand = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                    if (lCommand != null)
                    {
                        ControlCommandProcessor.DoExecuteCommand(lCommand, lParameters);
                    }
                }
                else
                {
                    CancelHandler();
                }
            }
            catch (Exception exception)
            {
                // Errors are handed to ProcessUnhandledException instead of propagating out of the
                // click event.
                ProcessUnhandledException(exception);
            }
            finally
            {
                // Runs whether or not the command throws, so CallBackCount is lowered by one on
                // every exit from this handler.
                CnSession.Instance.CallBackCount -= 1;
            }
        }

        /// <summary>
        /// Mirrors CancelButton_Click with DialogResult.OK; only the path without a processor
        /// reaches OKHandler and so writes the selections back.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();

                if (ControlCommandProcessor != null)
                {
                    CoCommandDialogResultParameters lParameters = new CoCommandDialogResultParameters(DialogResult.OK);
                    CoCommandBase lCommand = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                    if (lCommand != null)
                    {
                        ControlCommandProcessor.DoExecuteCommand(lCommand, lParameters);
                    }
                }
                else
                {
                    OKHandler();
                }
            }
            catch (Exception exception)
            {
                ProcessUnhandledException(exception);
            }
            finally
            {
                CnSession.Instance.CallBackCount -= 1;
            }
        }

        /// <summary>
        /// Reloads the dialog from the current model object, which must be a CrRulesBasedException
        /// or the cast throws InvalidCastException. The button starts hidden in
        /// InitializeComponent.
        /// </summary>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            Init((CrRulesBasedException)mException, mQueryView, mDisplayMode);
        }

        private void DisplayTarget_CheckedChanged(object sender, System.EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate()
            {
                // The shift-to combo is only usable while its checkbox is ticked.
                mFormattingTargetCombo.Enabled = mFormattingTargetCheckBox.Checked;
            }, CoUseWaitCursorEnum.WhenCallback0);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Detaches processor and child-control handlers before the base close logic, so the
            // processor no longer calls into a closed form.
            this.RemoveEventHandlers();

            base.OnFormClosed(e);
        }

        /// <summary>
        /// Rules must pass the rules control's check, and at least one of cells, column headers or
        /// row headers must be ticked. Example: only Shift to ticked with valid rules gives false,
        /// so OK is disabled.
        /// </summary>
        private bool ValidateException()
        {
            bool lValidate = true;

            lValidate = mRulesControl.ValidateRules();
            if (lValidate)
            {
                if (!mFormattingCellsCheckBox.Checked && !mFormattingColCheckBox.Checked && !mFormattingRowsCheckBox.Checked)
                {
                    lValidate = false;
                }
            }
            return lValidate;
        }

        /// <summary>
        /// Returns the key-figure structure's filtered and sorted members in iteration order with
        /// duplicates dropped, the first occurrence being kept: an iterator yielding A, B, A gives
        /// [A, B]. Returns null when there is no key-figure structure or no member list.
        /// </summary>
        private List<IQvStructureMember> GetMeasures(IQueryView iQueryView)
        {
            IQvStructure lStructure = null;
            List<IQvStructureMember> lList = null;
            IQvStructureMember lMeasure = null;

            lStructure = GetKeyFigureStructure(iQueryView);
            if (lStructure != null)
            {
                // The library returns a Java-style list, so it is walked with a Java iterator
                // rather than foreach.
                java.util.List lSortedAndFiltered =
                    CrQvCharacteristic.GetMembersFilteredSorted(lStructure);
                if (lSortedAndFiltered != null)
                {
                    java.util.Iterator lIterator = lSortedAndFiltered.iterator();
                    if (lIterator != null)
                    {
                        lList = new List<IQvStructureMember>();
                        while (lIterator.hasNext())
                        {
                            lMeasure = (IQvStructureMember)lIterator.next();
                            // List.Contains uses the members' equality, so members that compare
                            // equal appear once.
                            if (!(lList.Contains(lMeasure)))
                            {
                                lList.Add(lMeasure);
                            }
                        }
                    }
                }
            }
            return lList;
        }

        /// <summary>
        /// Scans the query view's structures by index and returns the first one containing key
        /// figures, or null if there is none or iQv is null. Example: with three structures where
        /// index 1 has key figures, index 2 is never examined.
        /// </summary>
        private IQvStructure GetKeyFigureStructure(IQueryView iQv)
        {
            IQvStructure lStructure = null;
            IQvStructure lReturnValue = null;

            if (iQv != null)
            {
                for (int i = 0; i < iQv.countStructures(); i++)
                {
                    lStructure = iQv.getStructure(i);
                    if (lStructure.containsKeyfigures())
                    {
                        lReturnValue = lStructure;
                        break;
                    }
                }
            }

            return lReturnValue;
        }

        /// <summary>
        /// Only the selections control writes back into mException here; the other settings are not
        /// copied by this method.
        /// </summary>
        private void UpdateException()
        {
            mSelectionsControl.UpdateException(mException);
        }

        /// <summary>
        /// Writes the selections back before closing, so the model holds them by the time the
        /// dialog result is set.
        /// </summary>
        public void OKHandler()
        {
            UpdateException();

            this.Close();
            DialogResult = DialogResult.OK;
        }

        public void CancelHandler()
        {
            this.Close();
            DialogResult = DialogResult.Cancel;
        }
        #endregion Private Methods

        #region Public Properties

        /// <summary>
        /// Names the command processor this dialog uses.
        /// </summary>
        public String CommandProcessorName
        {
            get
            {
                return "Exceptions";
            }
        }

        #endregion Public Properties

        #region Private Fields

        // ModelObject
        private CrException mException;
        /// <summary>
        /// Kept so Reset can re-run Init with the same query view.
        /// </summary>
        private CrQueryView mQueryView;
        /// <summary>
        /// True when the dialog is opened read-only; Redisplay uses it to disable the editing
        /// controls.
        /// </summary>
        private bool mDisplayMode;
        /// <summary>
        /// Set by Init when a measure list was found; Redisplay hides or disables the measure-based
        /// controls while it is false.
        /// </summary>
        private bool mWithMeasures;

        // Controls
        CoPropertyString mPropertyDescription;
        /// <summary>
        /// Each property object below is bound to one control in the constructor and links that
        /// control to the command processor; Redisplay fills them from the model.
        /// </summary>
        CoPropertyBool mPropertyApplyOnCells;
        CoPropertyBool mPropertyApplyOnHeadersColumns;
        CoPropertyBool mPropertyApplyOnHeadersRows;
        CoPropertyBool mPropertyApplyOnOtherDisplayTarget;
        CrPropertyExceptionFormatType mPropertyFormatType;
        CrPropertyBICSBase mPropertyTarget;
        CrPropertyBICSBase mPropertyDisplayTarget;
        private CnButton mOkButton;
        private CnButton mResetButton;
        private CnLabel mFormatSettingsLabel;
        private CnLabel mMeasureSettingsLabel;
        private CnCommandComboBox mMeasureSettingsCombo;
        private CnCommandComboBox mFormatSettingsCombo;
        private CnLabel mNoRulesLabel;
        private CnCommandCheckBox mFormattingColCheckBox;
        private CnCommandCheckBox mFormattingRowsCheckBox;
        private CnCommandCheckBox mFormattingCellsCheckBox;
        private CnLabel mFormattingLabel;
        private CnCommandComboBox mFormattingTargetCombo;
        private CnCommandCheckBox mFormattingTargetCheckBox;
        private CnExceptionRulesControl mRulesControl;
        private SplitContainer mSettingsSplitContainer;
        private CnExceptionSelectionsControl mSelectionsControl;
        private CnTabControl mTabControl;
        private TabPage mDefinitionTab;
        private TabPage mSelectionTab;
        private TabPage mFormattingTab;
        private CnPanel mDisplayPanel;
        private CnLabel mFormattingTargetLabel;
        private CnCommandTextBox mNameTextBox;
        private CnLabel mNameLabel;
        private CnSeparatorLabel mSettingsLabel;
        private CnPanel mPanelSettings;
        private CnPanel mPanelButtons;
        private CnButton mCancelButton;

        #endregion Private Fields
        
        #region ICnCommandEnabledDialog

        #region Methods

        /// <summary>
        /// Handler called when a command is processed 
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Reacts only to commands from this dialog's processor. A multi-property change
            // touching one of the six named display properties triggers a full Redisplay; every
            // command from this processor revalidates OK.
            bool lChangeProperty = false;

            if (sender.Equals(ControlCommandProcessor))
            {
                if (eventArgs.Command is CrCommandMultiPropertyChange)
                {
                    foreach (CoPropertyBase lProperty in ((CrCommandMultiPropertyChange)eventArgs.Command).SourceProperties)
                    {
                        if (lProperty.Name.Equals(mPropertyApplyOnCells.Name)
                            || lProperty.Name.Equals(mPropertyApplyOnHeadersColumns.Name)
                            || lProperty.Name.Equals(mPropertyApplyOnHeadersRows.Name)
                            || lProperty.Name.Equals(mPropertyApplyOnOtherDisplayTarget.Name)
                            || lProperty.Name.Equals(mPropertyDescription.Name)
                            || lProperty.Name.Equals(mPropertyFormatType.Name))
                        {
                            lChangeProperty = true;
                            break;
                        }
                    }
                }
                if (lChangeProperty)
                {
                    Redisplay();
                }
                mOkButton.Enabled = ValidateException();
            }
        }

        /// <summary>
        /// Handler called when a command is deserialized by the command processor 
        /// </summary>
        /// <param name="commandProcessor">Command processor deserializing the command</param>
        /// <param name="iEventArgs">Undo command arguments</param>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // After the processor deserializes a command, its stored context is rebuilt against
            // this dialog's live exception.
            if (ControlCommandProcessor.Equals(commandProcessor))
            {
                if (iEventArgs.Command != null
                    && iEventArgs.Command.CommandContext != null)
                {
                    RecreateContext(iEventArgs.Command.CommandContext);
                }
            }
        }

        /// <summary>
        /// Handler called when an context is deserialized by the command processor 
        /// </summary>
        /// <param name="commandProcessor">Command processor deserializing the command</param>
        /// <param name="iEventArgs">Undo command arguments</param>
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
            // Same as CommandDeserializedHandler, for a context deserialized on its own.
            if (ControlCommandProcessor.Equals(commandProcessor))
            {
                if (iEventArgs.Context != null)
                {
                    RecreateContext(iEventArgs.Context);
                }
            }
        }

        /// <summary>
        /// For each stored CnExceptionEditorView, a fresh view pointing at mException replaces it,
        /// and the processor recomputes its context from that single view; other view types are
        /// ignored.
        /// </summary>
        private void RecreateContext(CoCommandContext iContext)
        {
            // iterate over selected views and teach them to find their model objects
            if (iContext.Views != null)
            {
                foreach (ICoSelectable lActiveView in iContext.Views)
                {
                    if (lActiveView is CnExceptionEditorView)
                    {
                        CnExceptionEditorView lView = new CnExceptionEditorView();

                        lView.ModelObject = mException;

                        List<ICoSelectable> lViewList = new List<ICoSelectable>();
                        lViewList.Add(lView);
                        ControlCommandProcessor.CalculateContext(lViewList);
                    }
                }
            }
        }

        /// <summary>
        /// Handler called when the command processor must be initilazed 
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // The command is looked up by name so calling this again does not register a second
            // copy.
            CrCommandMultiPropertyChange lCommandMultiChangeProperty = new CrCommandMultiPropertyChange(commandProcessor);

            if (commandProcessor.GetCommand(lCommandMultiChangeProperty.Name) == null)
            {
                commandProcessor.AddCommand(lCommandMultiChangeProperty);
            }
        }

        /// <summary>
        /// When any bound control gets focus, the processor's context is recomputed from a view
        /// wrapping mException. Nothing happens when there is no processor or no exception yet.
        /// </summary>
        void Control_Enter(Object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate()
            {
                if (ControlCommandProcessor != null &&
                    mException != null)
                {
                    CnExceptionEditorView lView = new CnExceptionEditorView();

                    lView.ModelObject = mException;

                    List<ICoSelectable> lViewList = new List<ICoSelectable>();
                    lViewList.Add(lView);
                    ControlCommandProcessor.CalculateContext(lViewList);
                }
            }, CoUseWaitCursorEnum.WhenCallback0);
        }

        public void RemoveEventHandlers()
        {
            if (ControlCommandProcessor != null)
            {
                // Each handler is removed by constructing an equal delegate; removing one that was
                // never added has no effect.
                ControlCommandProcessor.ProcessingFinished -= new CoCommandProcessor.ProcessingFinishedEventHandler(ProcessingFinishedHandler);
                ControlCommandProcessor.ProcessingFinished -= new CoCommandProcessor.ProcessingFinishedEventHandler(CommandProcessor_ProcessingFinished);
                ControlCommandProcessor.CommandDeserialized -= new CoCommandProcessor.CommandDeserializedEventHandler(CommandProcessor_CommandDeserialized);
                ControlCommandProcessor.ContextDeserialized -= new CoCommandProcessor.ContextDeserializedEventHandler(CommandProcessor_ContextDeserialized);
            }
            // The child controls may be null, so the null-conditional calls skip them instead of
            // throwing.
            mSelectionsControl?.RemoveEventHandlers();
            mRulesControl?.RemoveEventHandlers();
        }

        /// <summary>
        /// Exceptions the session cannot suppress are stored in the session's ExceptionStore rather
        /// than rethrown.
        /// </summary>
        protected override void ProcessUnhandledException(Exception exception)
        {
            if (!CrSession.Instance.ExceptionHelper.TrySuppressException(exception))
            {
                CrSession.Instance.ExceptionStore = exception;
            }
        }

        #endregion Methods

        #endregion ICnCommandEnabledDialog
    }
}
