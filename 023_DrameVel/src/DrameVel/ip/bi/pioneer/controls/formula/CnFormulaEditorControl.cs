/*
 * Lets a user name a formula in a query view structure and edit its calculation and aggregation,
 * using a name box above two tabs that each hold a child control. Init must run first. It builds
 * the formula model, fills the name, passes the query view, structure and formula to the
 * calculation control, and decides whether the aggregation tab is removed, disabled or
 * initialized. Callers then read FormulaName, FormulaString and the aggregation values, and call
 * IsValid, which checks the name through the model and then asks both child controls. Validation
 * listeners are forwarded to the children, while name edits raise a separate text validation
 * event.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using AggregationMode = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode;

namespace dramevel.ip.bi.pioneer.controls.formula
{
    /// <summary>
    /// Summary description for CnFormulaEditorControl
    /// </summary>
    internal class CnFormulaEditorControl : UserControl, ICnCommandEnabledControl
    {
        private CoCommandProcessor mCommandProcessor;
        /// <summary>
        /// Created by Init and read by IsValid and the aggregation setup; it stays null if Init
        /// returns early.
        /// </summary>
        private CnFormulaModel mFormulaModel;
        /// <summary>
        /// Built up by registerTextValidationHandler and raised by NameTextBoxChanged with this
        /// control as sender.
        /// </summary>
        private ValidationChangedHandler mValidationChangedEvent;
        private CnCommandTextBox mNameTextBox;
        private CnLabel mNameLabel;
        private CnPanel mDisplayPanel;
        private CnCommandComboBox mFormattingTargetCombo;
        private CnLabel mFormattingTargetLabel;
        private CnCommandCheckBox mFormattingRowsCheckBox;
        private CnCommandCheckBox mFormattingTargetCheckBox;
        private CnCommandCheckBox mFormattingCellsCheckBox;
        private CnLabel mFormattingLabel;
        private CnCommandCheckBox mFormattingColCheckBox;
        private CnFormulaCalculationControl mCalculationControl;
        private CnPanel mPanelName;
        private CnTabControl mTabControl;
        private TabPage mCalculationTab;
        private TabPage mAggregationTab;
        private CnFormulaAggregationControl mAggregationControl;
      


        public CnFormulaEditorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With a null query view or formula this returns before anything is set, so the controls
        /// stay unfilled.
        /// </summary>
        internal void Init(CrQueryView iQueryView, IQvStructure iStructure, IQvFormula iFormula)
        {
            if (iQueryView == null)
                return;

            if (iFormula == null)
                return;

            mFormulaModel = new CnFormulaModel(iQueryView.QueryView, iStructure, iFormula);

            mNameTextBox.Text = iFormula.getText();
            // The name cannot be edited when the structure reports dependencies on this formula
            // (see HasReferences).
            mNameTextBox.ReadOnly = HasReferences(iFormula, iStructure);
            // Subscribed only after the initial text is set, so loading the existing name raises
            // no validation event.
            mNameTextBox.TextChanged += NameTextBoxChanged;

            mCalculationControl.Init(iQueryView.QueryView, iStructure, iFormula);

            InitAggregation(iQueryView, mFormulaModel);
        }

        /// <summary>
        /// There are three outcomes. An unsupported data source removes the aggregation tab
        /// entirely. A supported source whose model lacks exception aggregation keeps the tab but
        /// disables it and leaves its control uninitialized. Otherwise the aggregation control is
        /// initialized with the same model.
        /// </summary>
        private void InitAggregation(CrQueryView iQueryView, CnFormulaModel iFormulaModel)
        {
            if (iQueryView == null)
                return;

            if (iFormulaModel == null)
                return;

            if (!IsSupportedDataSource(iQueryView))
            {
                mTabControl.TabPages.Remove(mAggregationTab);
                return;
            }

            mAggregationTab.Enabled = mFormulaModel.SupportsExceptionAggregation();

            if (!mAggregationTab.Enabled)
                return;

            mAggregationControl.Init(iQueryView, mFormulaModel);
        }

        /// <summary>
        /// Returns true for systems that SystemInfoCreator classes as BW, for BW_INA_SYSTEM and for
        /// HANA_SYSTEM; a null query view, data provider or data source info gives false.
        /// </summary>
        private bool IsSupportedDataSource(CrQueryView iQueryView)
        {
            if (iQueryView == null)
                return false;

            ICrDataProvider dataProvider = iQueryView.DataProvider;

            if (dataProvider == null)
                return false;

            var dataSourceInfo = dataProvider.DataSourceInfo;

            if (dataSourceInfo == null)
                return false;

            if (SystemInfoCreator.IsBwSystem(dataSourceInfo.SystemInfo.SystemType))
                return true;

            if (dataSourceInfo.SystemInfo.SystemType == SystemType.BW_INA_SYSTEM)
                return true;

            if (dataSourceInfo.SystemInfo.SystemType == SystemType.HANA_SYSTEM)
                return true;

            return false;
        }

        private bool HasReferences(IQvFormula iFormula, IQvStructure iStructure)
        {
            if (iFormula == null)
                return false;

            if (iStructure == null)
                return false;

            // Any non-null result from checkFormulaDependencies counts as a reference. If the
            // structure has no formula capabilities, ?. yields null and null != null is false, so
            // the name stays editable.
            if (iStructure.getFormulaCapabilities()?.checkFormulaDependencies(iFormula, true) != null)
                return true;

            return false;
        }

        public string FormulaName
        {
            get { return mNameTextBox.Text; }
        }

        public string FormulaString
        {
            get { return mCalculationControl.FormulaString; }
        }

        /// <summary>
        /// Read straight from the aggregation control, even when InitAggregation removed or
        /// disabled its tab.
        /// </summary>
        public AggregationMode AggregationMode
        {
            get { return mAggregationControl.AggregationMode; }
        }

        public IQvCharacteristic AggregationCharacteristic
        {
            get { return mAggregationControl.AggregationCharacteristic; }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. An empty name fails silently, and a
        /// name the model rejects shows an error dialog. After that, the aggregation control and
        /// finally the calculation control decide.
        /// </summary>
        public bool IsValid()
        {
            if (string.IsNullOrEmpty(mNameTextBox.Text))
                return false;

            if (!mFormulaModel.ValidateFormulaName(mNameTextBox.Text))
            {
                CnFormulaErrorDialogService.ShowDialogInvalidFormulaName(mNameTextBox.Text);
                return false;
            }

            if (!mAggregationControl.IsValid())
                return false;

            return mCalculationControl.IsValid();
        }

        private void NameTextBoxChanged(object iSender, EventArgs iEventArgs)
        {
            ValidationEventArgs args = new ValidationEventArgs();
            // Only emptiness is checked here; the model's name check runs in IsValid.
            args.ValidationResult = !string.IsNullOrEmpty(FormulaName);
            mValidationChangedEvent(this, args);
        }

        #region interface ICnCommandEnabledControl

        /// <summary>
        /// Gets and Sets the CommandProcessor for the Command-context pattern.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor { get; set; }

        /// <summary>
        /// Method for handling ProcessingFinishedEvent.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        /// <summary>
        /// Method for handling CommandDeserializedEvent
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Method for handling ContextDeserializedEvent
        /// </summary>
        public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Sets the CommandProcessor-Object for this ICnCommandEnabledControl.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            mCommandProcessor = commandProcessor;
        }

        #endregion

        #region ITraceableForDiagnostics

        /// <summary>
        /// Serializes XML for diagnostics
        /// </summary>
        internal void SerializeTraceContent(System.Xml.XmlElement iXmlElement)
        {
            if (iXmlElement == null)
                return;

            // New elements are created through the owner document because a node can only be
            // appended within the document that created it.
            System.Xml.XmlDocument xmlDocument = iXmlElement.OwnerDocument;

            System.Xml.XmlElement calcElement = xmlDocument.CreateElement("Calculation");
            mCalculationControl.SerializeTraceContent(calcElement);
            iXmlElement.AppendChild(calcElement);

            System.Xml.XmlElement formulaElement = xmlDocument.CreateElement("Formula");

            iXmlElement.AppendChild(formulaElement);
        }

        #endregion

        public void registerValidationEventHandler(EventHandler<ValidationEventArgs> iValidationChanged)
        {
            // The handler is attached to both child controls, so it receives their validation
            // events directly.
            mCalculationControl.registerValidationEventHandler(iValidationChanged);
            mAggregationControl.registerValidationEventHandler(iValidationChanged);
        }

        public void registerTextValidationHandler(EventHandler<ValidationEventArgs> iTextValidationChanged)
        {
            // Wraps the handler's Invoke as a ValidationChangedHandler and combines it with
            // earlier ones, so each registered handler runs on name changes.
            mValidationChangedEvent += iTextValidationChanged.Invoke;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// mTabControl is added before the top-docked mPanelName. WinForms docks controls from the
        /// end of the collection first, so the name panel takes the top strip and the tab control
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            mNameTextBox = new CnCommandTextBox();
            mNameLabel = new CnLabel();
            mCalculationControl = new CnFormulaCalculationControl();
            mDisplayPanel = new CnPanel();
            mFormattingTargetCombo = new CnCommandComboBox();
            mFormattingTargetLabel = new CnLabel();
            mFormattingRowsCheckBox = new CnCommandCheckBox();
            mFormattingTargetCheckBox = new CnCommandCheckBox();
            mFormattingCellsCheckBox = new CnCommandCheckBox();
            mFormattingLabel = new CnLabel();
            mFormattingColCheckBox = new CnCommandCheckBox();
            mPanelName = new CnPanel();
            mTabControl = new CnTabControl();
            mCalculationTab = new TabPage();
            mAggregationTab = new TabPage();
            mAggregationControl = new CnFormulaAggregationControl();
            mDisplayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mFormattingTargetCombo)).BeginInit();
            mPanelName.SuspendLayout();
            mTabControl.SuspendLayout();
            mCalculationTab.SuspendLayout();
            mAggregationTab.SuspendLayout();
            SuspendLayout();
            // 
            // mNameTextBox
            // 
            mNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mNameTextBox.BorderColor = System.Drawing.Color.Empty;
            mNameTextBox.ControlCommandProcessor = null;
            mNameTextBox.Location = new System.Drawing.Point(4, 27);
            mNameTextBox.Name = "mNameTextBox";
            mNameTextBox.Property = null;
            mNameTextBox.Size = new System.Drawing.Size(355, 20);
            mNameTextBox.TabIndex = 5;
            mNameTextBox.TextKey = "";
            // 
            // mNameLabel
            // 
            mNameLabel.AutoSize = true;
            mNameLabel.ImageListKey = "";
            mNameLabel.Location = new System.Drawing.Point(4, 9);
            mNameLabel.Name = "mNameLabel";
            mNameLabel.Size = new System.Drawing.Size(35, 13);
            mNameLabel.TabIndex = 4;
            mNameLabel.Text = "Name";
            mNameLabel.TextKey = "lbl.Exc.Name";
            // 
            // mCalculationControl
            // 
            mCalculationControl.ControlCommandProcessor = null;
            mCalculationControl.Dock = DockStyle.Fill;
            mCalculationControl.Location = new System.Drawing.Point(3, 3);
            mCalculationControl.Name = "mCalculationControl";
            mCalculationControl.Size = new System.Drawing.Size(352, 276);
            mCalculationControl.TabIndex = 0;
            // 
            // mDisplayPanel
            // 
            mDisplayPanel.BackColor = System.Drawing.SystemColors.Control;
            mDisplayPanel.Controls.Add(mFormattingTargetCombo);
            mDisplayPanel.Controls.Add(mFormattingTargetLabel);
            mDisplayPanel.Controls.Add(mFormattingRowsCheckBox);
            mDisplayPanel.Controls.Add(mFormattingTargetCheckBox);
            mDisplayPanel.Controls.Add(mFormattingCellsCheckBox);
            mDisplayPanel.Controls.Add(mFormattingLabel);
            mDisplayPanel.Controls.Add(mFormattingColCheckBox);
            mDisplayPanel.Dock = DockStyle.Fill;
            mDisplayPanel.Location = new System.Drawing.Point(3, 3);
            mDisplayPanel.Name = "mDisplayPanel";
            mDisplayPanel.Size = new System.Drawing.Size(273, 376);
            mDisplayPanel.TabIndex = 2;
            // 
            // mFormattingTargetCombo
            // 
            mFormattingTargetCombo.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right);
            mFormattingTargetCombo.ControlCommandProcessor = null;
            mFormattingTargetCombo.DisableCommand = false;
            mFormattingTargetCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            mFormattingTargetCombo.Enabled = false;
            mFormattingTargetCombo.FlatStyle = FlatStyle.Standard;
            mFormattingTargetCombo.Location = new System.Drawing.Point(12, 169);
            mFormattingTargetCombo.Name = "mFormattingTargetCombo";
            mFormattingTargetCombo.Property = null;
            mFormattingTargetCombo.Size = new System.Drawing.Size(247, 21);
            mFormattingTargetCombo.TabIndex = 6;
            mFormattingTargetCombo.TraceSerializingForSelectedItemsOnly = false;
            mFormattingTargetCombo.UseWaitCursorEnum = common.cursor.CoUseWaitCursorEnum.No;
            // 
            // mFormattingTargetLabel
            // 
            mFormattingTargetLabel.AutoSize = true;
            mFormattingTargetLabel.ImageListKey = "";
            mFormattingTargetLabel.Location = new System.Drawing.Point(9, 126);
            mFormattingTargetLabel.Name = "mFormattingTargetLabel";
            mFormattingTargetLabel.Size = new System.Drawing.Size(0, 13);
            mFormattingTargetLabel.TabIndex = 4;
            mFormattingTargetLabel.TextKey = "lbl.Exc.DispShift";
            // 
            // mFormattingRowsCheckBox
            // 
            mFormattingRowsCheckBox.AutoSize = true;
            mFormattingRowsCheckBox.ControlCommandProcessor = null;
            mFormattingRowsCheckBox.Location = new System.Drawing.Point(12, 61);
            mFormattingRowsCheckBox.Name = "mFormattingRowsCheckBox";
            mFormattingRowsCheckBox.Property = null;
            mFormattingRowsCheckBox.Size = new System.Drawing.Size(91, 17);
            mFormattingRowsCheckBox.TabIndex = 2;
            mFormattingRowsCheckBox.Text = "Row Headers";
            mFormattingRowsCheckBox.TextKey = "chk.Exc.DispRows";
            mFormattingRowsCheckBox.UseVisualStyleBackColor = true;
            mFormattingRowsCheckBox.UseWaitCursorEnum = common.cursor.CoUseWaitCursorEnum.No;
            // 
            // mFormattingTargetCheckBox
            // 
            mFormattingTargetCheckBox.AutoSize = true;
            mFormattingTargetCheckBox.ControlCommandProcessor = null;
            mFormattingTargetCheckBox.Location = new System.Drawing.Point(12, 146);
            mFormattingTargetCheckBox.Name = "mFormattingTargetCheckBox";
            mFormattingTargetCheckBox.Property = null;
            mFormattingTargetCheckBox.Size = new System.Drawing.Size(59, 17);
            mFormattingTargetCheckBox.TabIndex = 5;
            mFormattingTargetCheckBox.Text = "Shift to";
            mFormattingTargetCheckBox.TextKey = "chk.Exc.DispShift";
            mFormattingTargetCheckBox.UseVisualStyleBackColor = true;
            mFormattingTargetCheckBox.UseWaitCursorEnum = common.cursor.CoUseWaitCursorEnum.No;
            // 
            // mFormattingCellsCheckBox
            // 
            mFormattingCellsCheckBox.AutoSize = true;
            mFormattingCellsCheckBox.ControlCommandProcessor = null;
            mFormattingCellsCheckBox.Location = new System.Drawing.Point(12, 38);
            mFormattingCellsCheckBox.Name = "mFormattingCellsCheckBox";
            mFormattingCellsCheckBox.Property = null;
            mFormattingCellsCheckBox.Size = new System.Drawing.Size(74, 17);
            mFormattingCellsCheckBox.TabIndex = 1;
            mFormattingCellsCheckBox.Text = "Data Cells";
            mFormattingCellsCheckBox.TextKey = "chk.Exc.DispCells";
            mFormattingCellsCheckBox.UseVisualStyleBackColor = true;
            mFormattingCellsCheckBox.UseWaitCursorEnum = common.cursor.CoUseWaitCursorEnum.No;
            // 
            // mFormattingLabel
            // 
            mFormattingLabel.AutoSize = true;
            mFormattingLabel.ImageListKey = "";
            mFormattingLabel.Location = new System.Drawing.Point(9, 12);
            mFormattingLabel.Name = "mFormattingLabel";
            mFormattingLabel.Size = new System.Drawing.Size(0, 13);
            mFormattingLabel.TabIndex = 0;
            mFormattingLabel.TextKey = "lbl.Exc.DispApply";
            // 
            // mFormattingColCheckBox
            // 
            mFormattingColCheckBox.AutoSize = true;
            mFormattingColCheckBox.ControlCommandProcessor = null;
            mFormattingColCheckBox.Location = new System.Drawing.Point(12, 84);
            mFormattingColCheckBox.Name = "mFormattingColCheckBox";
            mFormattingColCheckBox.Property = null;
            mFormattingColCheckBox.Size = new System.Drawing.Size(104, 17);
            mFormattingColCheckBox.TabIndex = 3;
            mFormattingColCheckBox.Text = "Column Headers";
            mFormattingColCheckBox.TextKey = "chk.Exc.DispCols";
            mFormattingColCheckBox.UseVisualStyleBackColor = true;
            mFormattingColCheckBox.UseWaitCursorEnum = common.cursor.CoUseWaitCursorEnum.No;
            // 
            // mPanelName
            // 
            mPanelName.Controls.Add(mNameLabel);
            mPanelName.Controls.Add(mNameTextBox);
            mPanelName.Dock = DockStyle.Top;
            mPanelName.Location = new System.Drawing.Point(5, 5);
            mPanelName.Name = "mPanelName";
            mPanelName.Size = new System.Drawing.Size(366, 63);
            mPanelName.TabIndex = 7;
            // 
            // mTabControl
            // 
            mTabControl.ControlCommandProcessor = null;
            mTabControl.Controls.Add(mCalculationTab);
            mTabControl.Controls.Add(mAggregationTab);
            mTabControl.Dock = DockStyle.Fill;
            mTabControl.Location = new System.Drawing.Point(5, 68);
            mTabControl.Name = "mTabControl";
            mTabControl.SelectedIndex = 0;
            mTabControl.Size = new System.Drawing.Size(366, 308);
            mTabControl.TabIndex = 9;
            // 
            // mCalculationTab
            // 
            mCalculationTab.BackColor = System.Drawing.SystemColors.Control;
            mCalculationTab.Controls.Add(mCalculationControl);
            mCalculationTab.Location = new System.Drawing.Point(4, 22);
            mCalculationTab.Name = "mCalculationTab";
            mCalculationTab.Padding = new Padding(3);
            mCalculationTab.Size = new System.Drawing.Size(358, 282);
            mCalculationTab.TabIndex = 0;
            mCalculationTab.Text = "Calculation";
            // 
            // mAggregationTab
            // 
            mAggregationTab.BackColor = System.Drawing.SystemColors.Control;
            mAggregationTab.Controls.Add(mAggregationControl);
            mAggregationTab.Location = new System.Drawing.Point(4, 22);
            mAggregationTab.Name = "mAggregationTab";
            mAggregationTab.Padding = new Padding(3);
            mAggregationTab.Size = new System.Drawing.Size(358, 282);
            mAggregationTab.TabIndex = 1;
            mAggregationTab.Text = "Aggregation";
            // 
            // mAggregationControl
            // 
            mAggregationControl.Dock = DockStyle.Fill;
            mAggregationControl.Location = new System.Drawing.Point(3, 3);
            mAggregationControl.Name = "mAggregationControl";
            mAggregationControl.Size = new System.Drawing.Size(352, 276);
            mAggregationControl.TabIndex = 1;
            // 
            // CnFormulaEditorControl
            // 
            Controls.Add(mTabControl);
            Controls.Add(mPanelName);
            Margin = new Padding(0);
            Name = "CnFormulaEditorControl";
            Padding = new Padding(5, 5, 0, 5);
            Size = new System.Drawing.Size(371, 381);
            mDisplayPanel.ResumeLayout(false);
            mDisplayPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(mFormattingTargetCombo)).EndInit();
            mPanelName.ResumeLayout(false);
            mPanelName.PerformLayout();
            mTabControl.ResumeLayout(false);
            mCalculationTab.ResumeLayout(false);
            mAggregationTab.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion
    }
}
