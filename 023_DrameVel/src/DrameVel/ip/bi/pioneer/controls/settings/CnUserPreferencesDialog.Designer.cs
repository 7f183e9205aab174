namespace dramevel.ip.bi.pioneer.controls.settings
{
	#region [using]

	using System.Windows.Forms;
	using System.Drawing;
	using dramevel.ip.bi.pioneer.controls.CommonControls;

	#endregion

	partial class CnUserPreferencesDialog
	{
		#region [protected methods]

		/// <summary> 
		/// Method initializes components.
		/// </summary>
		protected void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CnUserPreferencesDialog));
			this.mSettingsTabControl = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTabControl();
			this.mUserSettingsTabPage = new System.Windows.Forms.TabPage();
			this.cnPanelSeveralOptions = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
			this.mSimpleModeForDataLayoutCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mAdditionallyDisplayExcelContextMenuCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mSupportAutomatedOfficeCheckbox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.cnPanelDefWBLoc = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
			this.mlblDefaultWorkbook = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mtbxDefaultWorkbookLocation = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandTextBox();
			this.mBtnSelectDefaultWorkbook = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.cnPanelMaxMembers = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
			this.mNumberOfMembersInSelectorLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mNumberOfMembersInSelectorTextBoxInteger = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBoxInteger();
			this.mRecentListGroupBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
			this.mNumberOfEntriesInRecentListTextBoxInteger = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBoxInteger();
			this.mClearRecentListButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.mNumberOfEntriesInRecentListLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mAdvancedOptionsTabPageExcel = new System.Windows.Forms.TabPage();
			this.mFlowPanelTwoFactor = new System.Windows.Forms.FlowLayoutPanel();
			this.mForceBipLogonDialogTwoFactorXls = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mFlowPanelAccessMode = new System.Windows.Forms.FlowLayoutPanel();
			this.mAllowChangingAccessModeCheckboxXls = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mFlowPanelBipSso = new System.Windows.Forms.FlowLayoutPanel();
			this.mShowSsoLogonDialogCheckboxBipXls = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mFlowPanelSsoLogon = new System.Windows.Forms.FlowLayoutPanel();
			this.mShowSsoLogonDialogCheckboxXls = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mFlowPanelTransferHierarchies = new System.Windows.Forms.FlowLayoutPanel();
			this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mFlowPanelTimeDepHierarchies = new System.Windows.Forms.FlowLayoutPanel();
			this.mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mFlowPanelAdvancedMode = new System.Windows.Forms.FlowLayoutPanel();
			this.mBExAdvancedModeAdvOptionsCheckboxXls = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mToolBarGroupBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
			this.mEnableResetDataSourceCheckboxXls = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mShowPlanningToolBarAdvOptionsCheckboxXls = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mAdvancedOptionsTabPagePowerpoint = new System.Windows.Forms.TabPage();
			this.flowPanelForceTwoFactor = new System.Windows.Forms.FlowLayoutPanel();
			this.mForceBipDialogTwoFactorPpt = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.flowLayoutBipSsoDialog = new System.Windows.Forms.FlowLayoutPanel();
			this.mShowSsoLogonDialogCheckboxBipPpt = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.flowPanelSsoDialog = new System.Windows.Forms.FlowLayoutPanel();
			this.mShowSsoLogonDialogCheckboxPpt = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mAllowChangingAccessModeCheckboxPpt = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mPlatformSettingsTabPage = new System.Windows.Forms.TabPage();
			this.mGbSystemReplacement = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
			this.mLblSysRep = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mBtnSystemReplacementMigration = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.mSystemReplacementSpacer = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
			this.mWorkbookConversionGroupBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
			this.mWorkbookConversionPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
			this.mConversionSettingsComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
			this.mWorkbookConversionTypeLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mConversionRefreshWorkbookComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
			this.mWorkbookShowSaveDialogAfterConversionCheckbox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mWorkbookConversionRefreshLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mConversionLogComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
			this.mConversionLogLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mWorkbookConversionSpacer = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
			this.mDocumentCachingGroupBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
			this.mDocumentCachingClearButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.mDocumentCachingLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mDocumentCachingFolderButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.mDocumentCachingLocationTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
			this.mDocumentCachingEnabledCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mDocumentCachingSpacer = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
			this.mPreferredDocumentStoragePanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
			this.mPreferredDocumentStorageLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mPreferredDocumentStorageComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
			this.mPreferredPlatformPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
			this.mPreferredPlatformLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mPreferredPlatformComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
			this.mWorkbookConversionTabPage = new System.Windows.Forms.TabPage();
			this.mBexConversionGroupOnTab = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
			this.mConversionSpacer = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
			this.mAnalysisViewMigrationBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
			this.mLaunchMigrationDialogLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mAnalysisViewMigrationButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.mSupportSettingsTabPage = new System.Windows.Forms.TabPage();
			this.mCpicTraceLevelComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
			this.mEnableCpicTrace = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mLogFilePathExplorerButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.mAdvancedConfigurationBrowserButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.mLogFilePathTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
			this.mLogfileLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mLblLogbehavior = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
			this.mComboBoxbLogBehavior = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
			this.mShowSuppressedMessagesCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mNcoTraceLevelComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
			this.mEnableNcoTrace = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mDisplayTechnicalNamesCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mEnableProfilingCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mEnableClientProfilingCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mEnableBwServerTracingCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
			this.mOkButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.mCancelButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
			this.mSettingsTabControl.SuspendLayout();
			this.mUserSettingsTabPage.SuspendLayout();
			this.cnPanelSeveralOptions.SuspendLayout();
			this.cnPanelDefWBLoc.SuspendLayout();
			this.cnPanelMaxMembers.SuspendLayout();
			this.mRecentListGroupBox.SuspendLayout();
			this.mAdvancedOptionsTabPageExcel.SuspendLayout();
			this.mFlowPanelTwoFactor.SuspendLayout();
			this.mFlowPanelAccessMode.SuspendLayout();
			this.mFlowPanelBipSso.SuspendLayout();
			this.mFlowPanelSsoLogon.SuspendLayout();
			this.mFlowPanelTransferHierarchies.SuspendLayout();
			this.mFlowPanelTimeDepHierarchies.SuspendLayout();
			this.mFlowPanelAdvancedMode.SuspendLayout();
			this.mToolBarGroupBox.SuspendLayout();
			this.mAdvancedOptionsTabPagePowerpoint.SuspendLayout();
			this.flowPanelForceTwoFactor.SuspendLayout();
			this.flowLayoutBipSsoDialog.SuspendLayout();
			this.flowPanelSsoDialog.SuspendLayout();
			this.mPlatformSettingsTabPage.SuspendLayout();
			this.mGbSystemReplacement.SuspendLayout();
			this.mWorkbookConversionGroupBox.SuspendLayout();
			this.mWorkbookConversionPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mConversionSettingsComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mConversionRefreshWorkbookComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mConversionLogComboBox)).BeginInit();
			this.mDocumentCachingGroupBox.SuspendLayout();
			this.mPreferredDocumentStoragePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPreferredDocumentStorageComboBox)).BeginInit();
			this.mPreferredPlatformPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPreferredPlatformComboBox)).BeginInit();
			this.mWorkbookConversionTabPage.SuspendLayout();
			this.mAnalysisViewMigrationBox.SuspendLayout();
			this.mSupportSettingsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCpicTraceLevelComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboBoxbLogBehavior)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mNcoTraceLevelComboBox)).BeginInit();
			this.SuspendLayout();
			// 
			// mSettingsTabControl
			// 
			this.mSettingsTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mSettingsTabControl.ControlCommandProcessor = null;
			this.mSettingsTabControl.Controls.Add(this.mUserSettingsTabPage);
			this.mSettingsTabControl.Controls.Add(this.mAdvancedOptionsTabPageExcel);
			this.mSettingsTabControl.Controls.Add(this.mAdvancedOptionsTabPagePowerpoint);
			this.mSettingsTabControl.Controls.Add(this.mPlatformSettingsTabPage);
			this.mSettingsTabControl.Controls.Add(this.mWorkbookConversionTabPage);
			this.mSettingsTabControl.Controls.Add(this.mSupportSettingsTabPage);
			this.mSettingsTabControl.Location = new System.Drawing.Point(4, 4);
			this.mSettingsTabControl.Name = "mSettingsTabControl";
			this.mSettingsTabControl.SelectedIndex = 0;
			this.mSettingsTabControl.Size = new System.Drawing.Size(547, 369);
			this.mSettingsTabControl.TabIndex = 0;
			// 
			// mUserSettingsTabPage
			// 
			this.mUserSettingsTabPage.Controls.Add(this.cnPanelSeveralOptions);
			this.mUserSettingsTabPage.Controls.Add(this.cnPanelDefWBLoc);
			this.mUserSettingsTabPage.Controls.Add(this.cnPanelMaxMembers);
			this.mUserSettingsTabPage.Controls.Add(this.mRecentListGroupBox);
			this.mUserSettingsTabPage.Location = new System.Drawing.Point(4, 22);
			this.mUserSettingsTabPage.Name = "mUserSettingsTabPage";
			this.mUserSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.mUserSettingsTabPage.Size = new System.Drawing.Size(539, 343);
			this.mUserSettingsTabPage.TabIndex = 0;
			this.mUserSettingsTabPage.Text = "User-Settings";
			this.mUserSettingsTabPage.UseVisualStyleBackColor = true;
			this.mUserSettingsTabPage.Click += new System.EventHandler(this.mUserSettingsTabPage_Click);
			// 
			// cnPanelSeveralOptions
			// 
			this.cnPanelSeveralOptions.Controls.Add(this.mSimpleModeForDataLayoutCheckBox);
			this.cnPanelSeveralOptions.Controls.Add(this.mAdditionallyDisplayExcelContextMenuCheckBox);
			this.cnPanelSeveralOptions.Controls.Add(this.mSupportAutomatedOfficeCheckbox);
			this.cnPanelSeveralOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.cnPanelSeveralOptions.Location = new System.Drawing.Point(3, 192);
			this.cnPanelSeveralOptions.Name = "cnPanelSeveralOptions";
			this.cnPanelSeveralOptions.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.cnPanelSeveralOptions.Size = new System.Drawing.Size(533, 118);
			this.cnPanelSeveralOptions.TabIndex = 3;
			// 
			// mSimpleModeForDataLayoutCheckBox
			// 
			this.mSimpleModeForDataLayoutCheckBox.AutoSize = true;
			this.mSimpleModeForDataLayoutCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.mSimpleModeForDataLayoutCheckBox.Location = new System.Drawing.Point(0, 47);
			this.mSimpleModeForDataLayoutCheckBox.Name = "mSimpleModeForDataLayoutCheckBox";
			this.mSimpleModeForDataLayoutCheckBox.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
			this.mSimpleModeForDataLayoutCheckBox.Size = new System.Drawing.Size(533, 22);
			this.mSimpleModeForDataLayoutCheckBox.TabIndex = 6;
			this.mSimpleModeForDataLayoutCheckBox.Text = "Simple Mode for Data Layout";
			this.mSimpleModeForDataLayoutCheckBox.TextKey = "chk.usrPref.simplLayout";
			this.mSimpleModeForDataLayoutCheckBox.UseVisualStyleBackColor = true;
			this.mSimpleModeForDataLayoutCheckBox.Visible = false;
			// 
			// mAdditionallyDisplayExcelContextMenuCheckBox
			// 
			this.mAdditionallyDisplayExcelContextMenuCheckBox.AutoSize = true;
			this.mAdditionallyDisplayExcelContextMenuCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.mAdditionallyDisplayExcelContextMenuCheckBox.Location = new System.Drawing.Point(0, 25);
			this.mAdditionallyDisplayExcelContextMenuCheckBox.Name = "mAdditionallyDisplayExcelContextMenuCheckBox";
			this.mAdditionallyDisplayExcelContextMenuCheckBox.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
			this.mAdditionallyDisplayExcelContextMenuCheckBox.Size = new System.Drawing.Size(533, 22);
			this.mAdditionallyDisplayExcelContextMenuCheckBox.TabIndex = 5;
			this.mAdditionallyDisplayExcelContextMenuCheckBox.Text = "Aditionally Display Excel Context Menu";
			this.mAdditionallyDisplayExcelContextMenuCheckBox.TextKey = "chk.usrPref.xlContextM";
			this.mAdditionallyDisplayExcelContextMenuCheckBox.UseVisualStyleBackColor = true;
			this.mAdditionallyDisplayExcelContextMenuCheckBox.Visible = false;
			// 
			// mSupportAutomatedOfficeCheckbox
			// 
			this.mSupportAutomatedOfficeCheckbox.AutoSize = true;
			this.mSupportAutomatedOfficeCheckbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.mSupportAutomatedOfficeCheckbox.Location = new System.Drawing.Point(0, 3);
			this.mSupportAutomatedOfficeCheckbox.Name = "mSupportAutomatedOfficeCheckbox";
			this.mSupportAutomatedOfficeCheckbox.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
			this.mSupportAutomatedOfficeCheckbox.Size = new System.Drawing.Size(533, 22);
			this.mSupportAutomatedOfficeCheckbox.TabIndex = 0;
			this.mSupportAutomatedOfficeCheckbox.Text = "Enable Analysis if Office is started from another program";
			this.mSupportAutomatedOfficeCheckbox.TextKey = "chk.supportAutomatedOffice";
			this.mSupportAutomatedOfficeCheckbox.UseVisualStyleBackColor = true;
			// 
			// cnPanelDefWBLoc
			// 
			this.cnPanelDefWBLoc.Controls.Add(this.mlblDefaultWorkbook);
			this.cnPanelDefWBLoc.Controls.Add(this.mtbxDefaultWorkbookLocation);
			this.cnPanelDefWBLoc.Controls.Add(this.mBtnSelectDefaultWorkbook);
			this.cnPanelDefWBLoc.Dock = System.Windows.Forms.DockStyle.Top;
			this.cnPanelDefWBLoc.Location = new System.Drawing.Point(3, 143);
			this.cnPanelDefWBLoc.Name = "cnPanelDefWBLoc";
			this.cnPanelDefWBLoc.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.cnPanelDefWBLoc.Size = new System.Drawing.Size(533, 49);
			this.cnPanelDefWBLoc.TabIndex = 2;
			// 
			// mlblDefaultWorkbook
			// 
			this.mlblDefaultWorkbook.AutoSize = true;
			this.mlblDefaultWorkbook.ImageListKey = "";
			this.mlblDefaultWorkbook.Location = new System.Drawing.Point(6, 9);
			this.mlblDefaultWorkbook.Name = "mlblDefaultWorkbook";
			this.mlblDefaultWorkbook.Size = new System.Drawing.Size(138, 13);
			this.mlblDefaultWorkbook.TabIndex = 0;
			this.mlblDefaultWorkbook.Text = "Default Workbook Location";
			this.mlblDefaultWorkbook.TextKey = "lbl.usrPref.defWbFolder";
			// 
			// mtbxDefaultWorkbookLocation
			// 
			this.mtbxDefaultWorkbookLocation.BorderColor = System.Drawing.Color.Empty;
			this.mtbxDefaultWorkbookLocation.ControlCommandProcessor = null;
			this.mtbxDefaultWorkbookLocation.Location = new System.Drawing.Point(8, 26);
			this.mtbxDefaultWorkbookLocation.Name = "mtbxDefaultWorkbookLocation";
			this.mtbxDefaultWorkbookLocation.Property = null;
			this.mtbxDefaultWorkbookLocation.Size = new System.Drawing.Size(372, 20);
			this.mtbxDefaultWorkbookLocation.TabIndex = 1;
			this.mtbxDefaultWorkbookLocation.TextKey = "";
			// 
			// mBtnSelectDefaultWorkbook
			// 
			this.mBtnSelectDefaultWorkbook.AutoSize = true;
			this.mBtnSelectDefaultWorkbook.BorderColor = System.Drawing.Color.Empty;
			this.mBtnSelectDefaultWorkbook.ImageListKey = "";
			this.mBtnSelectDefaultWorkbook.Location = new System.Drawing.Point(384, 24);
			this.mBtnSelectDefaultWorkbook.Name = "mBtnSelectDefaultWorkbook";
			this.mBtnSelectDefaultWorkbook.Size = new System.Drawing.Size(75, 23);
			this.mBtnSelectDefaultWorkbook.TabIndex = 2;
			this.mBtnSelectDefaultWorkbook.Text = "Select...";
			this.mBtnSelectDefaultWorkbook.TextKey = "";
			this.mBtnSelectDefaultWorkbook.UseVisualStyleBackColor = true;
			// 
			// cnPanelMaxMembers
			// 
			this.cnPanelMaxMembers.Controls.Add(this.mNumberOfMembersInSelectorLabel);
			this.cnPanelMaxMembers.Controls.Add(this.mNumberOfMembersInSelectorTextBoxInteger);
			this.cnPanelMaxMembers.Dock = System.Windows.Forms.DockStyle.Top;
			this.cnPanelMaxMembers.Location = new System.Drawing.Point(3, 94);
			this.cnPanelMaxMembers.Name = "cnPanelMaxMembers";
			this.cnPanelMaxMembers.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.cnPanelMaxMembers.Size = new System.Drawing.Size(533, 49);
			this.cnPanelMaxMembers.TabIndex = 1;
			// 
			// mNumberOfMembersInSelectorLabel
			// 
			this.mNumberOfMembersInSelectorLabel.AutoSize = true;
			this.mNumberOfMembersInSelectorLabel.ImageListKey = "";
			this.mNumberOfMembersInSelectorLabel.Location = new System.Drawing.Point(5, 9);
			this.mNumberOfMembersInSelectorLabel.Name = "mNumberOfMembersInSelectorLabel";
			this.mNumberOfMembersInSelectorLabel.Size = new System.Drawing.Size(267, 13);
			this.mNumberOfMembersInSelectorLabel.TabIndex = 0;
			this.mNumberOfMembersInSelectorLabel.Text = "Maximum Number of Members Displayed in Filter-Dialog";
			this.mNumberOfMembersInSelectorLabel.TextKey = "lbl.usrPref.NumFilterD";
			// 
			// mNumberOfMembersInSelectorTextBoxInteger
			// 
			this.mNumberOfMembersInSelectorTextBoxInteger.BorderColor = System.Drawing.Color.Empty;
			this.mNumberOfMembersInSelectorTextBoxInteger.IntegerType = dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBoxInteger.CneIntegerType.NaturalNumber;
			this.mNumberOfMembersInSelectorTextBoxInteger.Location = new System.Drawing.Point(9, 26);
			this.mNumberOfMembersInSelectorTextBoxInteger.MaxLimit = 2147483647;
			this.mNumberOfMembersInSelectorTextBoxInteger.MinLimit = -2147483648;
			this.mNumberOfMembersInSelectorTextBoxInteger.Name = "mNumberOfMembersInSelectorTextBoxInteger";
			this.mNumberOfMembersInSelectorTextBoxInteger.NumberFormat = ((System.Globalization.NumberFormatInfo)(resources.GetObject("mNumberOfMembersInSelectorTextBoxInteger.NumberFormat")));
			this.mNumberOfMembersInSelectorTextBoxInteger.RegularExpressions = ((System.Collections.Generic.List<string>)(resources.GetObject("mNumberOfMembersInSelectorTextBoxInteger.RegularExpressions")));
			this.mNumberOfMembersInSelectorTextBoxInteger.Size = new System.Drawing.Size(50, 20);
			this.mNumberOfMembersInSelectorTextBoxInteger.TabIndex = 1;
			this.mNumberOfMembersInSelectorTextBoxInteger.TextKey = "";
			// 
			// mRecentListGroupBox
			// 
			this.mRecentListGroupBox.Controls.Add(this.mNumberOfEntriesInRecentListTextBoxInteger);
			this.mRecentListGroupBox.Controls.Add(this.mClearRecentListButton);
			this.mRecentListGroupBox.Controls.Add(this.mNumberOfEntriesInRecentListLabel);
			this.mRecentListGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.mRecentListGroupBox.Location = new System.Drawing.Point(3, 3);
			this.mRecentListGroupBox.Name = "mRecentListGroupBox";
			this.mRecentListGroupBox.Size = new System.Drawing.Size(533, 91);
			this.mRecentListGroupBox.TabIndex = 0;
			this.mRecentListGroupBox.TabStop = false;
			this.mRecentListGroupBox.Text = "Recent List";
			this.mRecentListGroupBox.TextKey = "grp.usrPref.ReList";
			// 
			// mNumberOfEntriesInRecentListTextBoxInteger
			// 
			this.mNumberOfEntriesInRecentListTextBoxInteger.BorderColor = System.Drawing.Color.Empty;
			this.mNumberOfEntriesInRecentListTextBoxInteger.Location = new System.Drawing.Point(9, 32);
			this.mNumberOfEntriesInRecentListTextBoxInteger.MaxLimit = 2147483647;
			this.mNumberOfEntriesInRecentListTextBoxInteger.MinLimit = -2147483648;
			this.mNumberOfEntriesInRecentListTextBoxInteger.Name = "mNumberOfEntriesInRecentListTextBoxInteger";
			this.mNumberOfEntriesInRecentListTextBoxInteger.NumberFormat = ((System.Globalization.NumberFormatInfo)(resources.GetObject("mNumberOfEntriesInRecentListTextBoxInteger.NumberFormat")));
			this.mNumberOfEntriesInRecentListTextBoxInteger.RegularExpressions = ((System.Collections.Generic.List<string>)(resources.GetObject("mNumberOfEntriesInRecentListTextBoxInteger.RegularExpressions")));
			this.mNumberOfEntriesInRecentListTextBoxInteger.Size = new System.Drawing.Size(50, 20);
			this.mNumberOfEntriesInRecentListTextBoxInteger.TabIndex = 1;
			this.mNumberOfEntriesInRecentListTextBoxInteger.TextKey = "";
			// 
			// mClearRecentListButton
			// 
			this.mClearRecentListButton.AutoSize = true;
			this.mClearRecentListButton.BorderColor = System.Drawing.Color.Empty;
			this.mClearRecentListButton.ImageListKey = "";
			this.mClearRecentListButton.Location = new System.Drawing.Point(9, 62);
			this.mClearRecentListButton.Name = "mClearRecentListButton";
			this.mClearRecentListButton.Size = new System.Drawing.Size(100, 23);
			this.mClearRecentListButton.TabIndex = 2;
			this.mClearRecentListButton.Text = "Clear Recent List";
			this.mClearRecentListButton.TextKey = "btn.usrPref.clearReList";
			this.mClearRecentListButton.UseVisualStyleBackColor = true;
			this.mClearRecentListButton.Click += new System.EventHandler(this.mClearRecentListButton_Click);
			// 
			// mNumberOfEntriesInRecentListLabel
			// 
			this.mNumberOfEntriesInRecentListLabel.AutoSize = true;
			this.mNumberOfEntriesInRecentListLabel.ImageListKey = "";
			this.mNumberOfEntriesInRecentListLabel.Location = new System.Drawing.Point(6, 16);
			this.mNumberOfEntriesInRecentListLabel.Name = "mNumberOfEntriesInRecentListLabel";
			this.mNumberOfEntriesInRecentListLabel.Size = new System.Drawing.Size(206, 13);
			this.mNumberOfEntriesInRecentListLabel.TabIndex = 0;
			this.mNumberOfEntriesInRecentListLabel.Text = "Maximum Number of Entries in Recent List";
			this.mNumberOfEntriesInRecentListLabel.TextKey = "lbl.usrPref.NumReList";
			// 
			// mAdvancedOptionsTabPageExcel
			// 
			this.mAdvancedOptionsTabPageExcel.Controls.Add(this.mFlowPanelTwoFactor);
			this.mAdvancedOptionsTabPageExcel.Controls.Add(this.mFlowPanelBipSso);
			this.mAdvancedOptionsTabPageExcel.Controls.Add(this.mFlowPanelSsoLogon);
			this.mAdvancedOptionsTabPageExcel.Controls.Add(this.mFlowPanelAccessMode);
			this.mAdvancedOptionsTabPageExcel.Controls.Add(this.mFlowPanelTransferHierarchies);
			this.mAdvancedOptionsTabPageExcel.Controls.Add(this.mFlowPanelTimeDepHierarchies);
			this.mAdvancedOptionsTabPageExcel.Controls.Add(this.mFlowPanelAdvancedMode);
			this.mAdvancedOptionsTabPageExcel.Controls.Add(this.mToolBarGroupBox);
			this.mAdvancedOptionsTabPageExcel.Location = new System.Drawing.Point(4, 22);
			this.mAdvancedOptionsTabPageExcel.Name = "mAdvancedOptionsTabPageExcel";
			this.mAdvancedOptionsTabPageExcel.Padding = new System.Windows.Forms.Padding(3);
			this.mAdvancedOptionsTabPageExcel.Size = new System.Drawing.Size(539, 343);
			this.mAdvancedOptionsTabPageExcel.TabIndex = 3;
			this.mAdvancedOptionsTabPageExcel.Text = "Advanced Settings XLS";
			this.mAdvancedOptionsTabPageExcel.UseVisualStyleBackColor = true;
			// 
			// mFlowPanelTwoFactor
			// 
			this.mFlowPanelTwoFactor.AutoSize = true;
			this.mFlowPanelTwoFactor.Controls.Add(this.mForceBipLogonDialogTwoFactorXls);
			this.mFlowPanelTwoFactor.Dock = System.Windows.Forms.DockStyle.Top;
			this.mFlowPanelTwoFactor.Location = new System.Drawing.Point(3, 303);
			this.mFlowPanelTwoFactor.Margin = new System.Windows.Forms.Padding(0);
			this.mFlowPanelTwoFactor.Name = "mFlowPanelTwoFactor";
			this.mFlowPanelTwoFactor.Size = new System.Drawing.Size(533, 27);
			this.mFlowPanelTwoFactor.TabIndex = 10;
			// 
			// mForceBipLogonDialogTwoFactorXls
			// 
			this.mForceBipLogonDialogTwoFactorXls.AutoSize = true;
			this.mForceBipLogonDialogTwoFactorXls.Location = new System.Drawing.Point(3, 3);
			this.mForceBipLogonDialogTwoFactorXls.Name = "mForceBipLogonDialogTwoFactorXls";
			this.mForceBipLogonDialogTwoFactorXls.Padding = new System.Windows.Forms.Padding(2);
			this.mForceBipLogonDialogTwoFactorXls.Size = new System.Drawing.Size(245, 21);
			this.mForceBipLogonDialogTwoFactorXls.TabIndex = 8;
			this.mForceBipLogonDialogTwoFactorXls.Text = "Force Logon Dialog for 2factor Authentication";
			this.mForceBipLogonDialogTwoFactorXls.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.mForceBipLogonDialogTwoFactorXls.TextKey = "chk.ForceBIPLogon2Factor";
			this.mForceBipLogonDialogTwoFactorXls.UseVisualStyleBackColor = true;
			// 
			// mFlowPanelAccessMode
			// 
			this.mFlowPanelAccessMode.AutoSize = true;
			this.mFlowPanelAccessMode.Controls.Add(this.mAllowChangingAccessModeCheckboxXls);
			this.mFlowPanelAccessMode.Dock = System.Windows.Forms.DockStyle.Top;
			this.mFlowPanelAccessMode.Location = new System.Drawing.Point(3, 199);
			this.mFlowPanelAccessMode.Margin = new System.Windows.Forms.Padding(0);
			this.mFlowPanelAccessMode.Name = "mFlowPanelAccessMode";
			this.mFlowPanelAccessMode.Size = new System.Drawing.Size(533, 26);
			this.mFlowPanelAccessMode.TabIndex = 4;
			// 
			// mAllowChangingAccessModeCheckboxXls
			// 
			this.mAllowChangingAccessModeCheckboxXls.AutoSize = true;
			this.mAllowChangingAccessModeCheckboxXls.Dock = System.Windows.Forms.DockStyle.Top;
			this.mAllowChangingAccessModeCheckboxXls.Location = new System.Drawing.Point(3, 3);
			this.mAllowChangingAccessModeCheckboxXls.Name = "mAllowChangingAccessModeCheckboxXls";
			this.mAllowChangingAccessModeCheckboxXls.Padding = new System.Windows.Forms.Padding(2, 2, 2, 1);
			this.mAllowChangingAccessModeCheckboxXls.Size = new System.Drawing.Size(218, 20);
			this.mAllowChangingAccessModeCheckboxXls.TabIndex = 4;
			this.mAllowChangingAccessModeCheckboxXls.Text = "Show Access Mode for Member Display";
			this.mAllowChangingAccessModeCheckboxXls.TextKey = "chk.allowChgAccessMode";
			this.mAllowChangingAccessModeCheckboxXls.UseVisualStyleBackColor = true;
			// 
			// mFlowPanelBipSso
			// 
			this.mFlowPanelBipSso.AutoSize = true;
			this.mFlowPanelBipSso.Controls.Add(this.mShowSsoLogonDialogCheckboxBipXls);
			this.mFlowPanelBipSso.Dock = System.Windows.Forms.DockStyle.Top;
			this.mFlowPanelBipSso.Location = new System.Drawing.Point(3, 251);
			this.mFlowPanelBipSso.Margin = new System.Windows.Forms.Padding(0);
			this.mFlowPanelBipSso.Name = "mFlowPanelBipSso";
			this.mFlowPanelBipSso.Size = new System.Drawing.Size(533, 26);
			this.mFlowPanelBipSso.TabIndex = 6;
			// 
			// mShowSsoLogonDialogCheckboxBipXls
			// 
			this.mShowSsoLogonDialogCheckboxBipXls.AutoSize = true;
			this.mShowSsoLogonDialogCheckboxBipXls.Dock = System.Windows.Forms.DockStyle.Top;
			this.mShowSsoLogonDialogCheckboxBipXls.Location = new System.Drawing.Point(3, 3);
			this.mShowSsoLogonDialogCheckboxBipXls.Name = "mShowSsoLogonDialogCheckboxBipXls";
			this.mShowSsoLogonDialogCheckboxBipXls.Padding = new System.Windows.Forms.Padding(2, 2, 2, 1);
			this.mShowSsoLogonDialogCheckboxBipXls.Size = new System.Drawing.Size(231, 20);
			this.mShowSsoLogonDialogCheckboxBipXls.TabIndex = 6;
			this.mShowSsoLogonDialogCheckboxBipXls.Text = "Force Logon Dialog for SSO Logon on BIP";
			this.mShowSsoLogonDialogCheckboxBipXls.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.mShowSsoLogonDialogCheckboxBipXls.TextKey = "chk.showSsoLogonDialogBip";
			this.mShowSsoLogonDialogCheckboxBipXls.UseVisualStyleBackColor = true;
			// 
			// mFlowPanelSsoLogon
			// 
			this.mFlowPanelSsoLogon.AutoSize = true;
			this.mFlowPanelSsoLogon.Controls.Add(this.mShowSsoLogonDialogCheckboxXls);
			this.mFlowPanelSsoLogon.Dock = System.Windows.Forms.DockStyle.Top;
			this.mFlowPanelSsoLogon.Location = new System.Drawing.Point(3, 225);
			this.mFlowPanelSsoLogon.Margin = new System.Windows.Forms.Padding(0);
			this.mFlowPanelSsoLogon.Name = "mFlowPanelSsoLogon";
			this.mFlowPanelSsoLogon.Size = new System.Drawing.Size(533, 26);
			this.mFlowPanelSsoLogon.TabIndex = 5;
			// 
			// mShowSsoLogonDialogCheckboxXls
			// 
			this.mShowSsoLogonDialogCheckboxXls.AutoSize = true;
			this.mShowSsoLogonDialogCheckboxXls.Dock = System.Windows.Forms.DockStyle.Top;
			this.mShowSsoLogonDialogCheckboxXls.Location = new System.Drawing.Point(3, 3);
			this.mShowSsoLogonDialogCheckboxXls.Name = "mShowSsoLogonDialogCheckboxXls";
			this.mShowSsoLogonDialogCheckboxXls.Padding = new System.Windows.Forms.Padding(2, 2, 2, 1);
			this.mShowSsoLogonDialogCheckboxXls.Size = new System.Drawing.Size(276, 20);
			this.mShowSsoLogonDialogCheckboxXls.TabIndex = 5;
			this.mShowSsoLogonDialogCheckboxXls.Text = "Allow Client and Language Selection for SSO Logon";
			this.mShowSsoLogonDialogCheckboxXls.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.mShowSsoLogonDialogCheckboxXls.TextKey = "chk.showSsoLogonDialog";
			this.mShowSsoLogonDialogCheckboxXls.UseVisualStyleBackColor = true;
			// 
			// mFlowPanelTransferHierarchies
			// 
			this.mFlowPanelTransferHierarchies.AutoSize = true;
			this.mFlowPanelTransferHierarchies.Controls.Add(this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls);
			this.mFlowPanelTransferHierarchies.Dock = System.Windows.Forms.DockStyle.Top;
			this.mFlowPanelTransferHierarchies.Location = new System.Drawing.Point(3, 173);
			this.mFlowPanelTransferHierarchies.Margin = new System.Windows.Forms.Padding(0);
			this.mFlowPanelTransferHierarchies.Name = "mFlowPanelTransferHierarchies";
			this.mFlowPanelTransferHierarchies.Size = new System.Drawing.Size(533, 26);
			this.mFlowPanelTransferHierarchies.TabIndex = 3;
			// 
			// mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls
			// 
			this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.AutoSize = true;
			this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.Dock = System.Windows.Forms.DockStyle.Top;
			this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.Location = new System.Drawing.Point(3, 3);
			this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.Name = "mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls";
			this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.Padding = new System.Windows.Forms.Padding(2, 2, 2, 1);
			this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.Size = new System.Drawing.Size(258, 20);
			this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.TabIndex = 1;
			this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.Text = "Transfer Filter Values while assigning a hierarchy";
			this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.TextKey = "chk.transferFilterWithHierarchy";
			this.mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.UseVisualStyleBackColor = true;
			// 
			// mFlowPanelTimeDepHierarchies
			// 
			this.mFlowPanelTimeDepHierarchies.AutoSize = true;
			this.mFlowPanelTimeDepHierarchies.Controls.Add(this.mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls);
			this.mFlowPanelTimeDepHierarchies.Dock = System.Windows.Forms.DockStyle.Top;
			this.mFlowPanelTimeDepHierarchies.Location = new System.Drawing.Point(3, 147);
			this.mFlowPanelTimeDepHierarchies.Margin = new System.Windows.Forms.Padding(0);
			this.mFlowPanelTimeDepHierarchies.Name = "mFlowPanelTimeDepHierarchies";
			this.mFlowPanelTimeDepHierarchies.Size = new System.Drawing.Size(533, 26);
			this.mFlowPanelTimeDepHierarchies.TabIndex = 12;
			// 
			// mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls
			// 
			this.mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls.AutoSize = true;
			this.mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls.Dock = System.Windows.Forms.DockStyle.Top;
			this.mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls.Location = new System.Drawing.Point(3, 3);
			this.mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls.Name = "mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls";
			this.mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls.Padding = new System.Windows.Forms.Padding(2, 2, 2, 1);
			this.mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls.Size = new System.Drawing.Size(283, 20);
			this.mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls.TabIndex = 2;
			this.mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls.Text = "Show All Time-Dependent Hierarchies in Analysis Tab";
			this.mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls.TextKey = "chk.timeDepHierAnalysisTab";
			this.mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls.UseVisualStyleBackColor = true;
			// 
			// mFlowPanelAdvancedMode
			// 
			this.mFlowPanelAdvancedMode.AutoSize = true;
			this.mFlowPanelAdvancedMode.Controls.Add(this.mBExAdvancedModeAdvOptionsCheckboxXls);
			this.mFlowPanelAdvancedMode.Dock = System.Windows.Forms.DockStyle.Top;
			this.mFlowPanelAdvancedMode.Location = new System.Drawing.Point(3, 121);
			this.mFlowPanelAdvancedMode.Margin = new System.Windows.Forms.Padding(0);
			this.mFlowPanelAdvancedMode.Name = "mFlowPanelAdvancedMode";
			this.mFlowPanelAdvancedMode.Size = new System.Drawing.Size(533, 26);
			this.mFlowPanelAdvancedMode.TabIndex = 13;
			// 
			// mBExAdvancedModeAdvOptionsCheckboxXls
			// 
			this.mBExAdvancedModeAdvOptionsCheckboxXls.AutoSize = true;
			this.mBExAdvancedModeAdvOptionsCheckboxXls.Dock = System.Windows.Forms.DockStyle.Top;
			this.mBExAdvancedModeAdvOptionsCheckboxXls.Location = new System.Drawing.Point(3, 3);
			this.mBExAdvancedModeAdvOptionsCheckboxXls.Name = "mBExAdvancedModeAdvOptionsCheckboxXls";
			this.mBExAdvancedModeAdvOptionsCheckboxXls.Padding = new System.Windows.Forms.Padding(2, 2, 2, 1);
			this.mBExAdvancedModeAdvOptionsCheckboxXls.Size = new System.Drawing.Size(266, 20);
			this.mBExAdvancedModeAdvOptionsCheckboxXls.TabIndex = 1;
			this.mBExAdvancedModeAdvOptionsCheckboxXls.Text = "Enhance Currency Conversion by Query Definition";
			this.mBExAdvancedModeAdvOptionsCheckboxXls.TextKey = "chk.usrPrefBEXModeAdvOpt";
			this.mBExAdvancedModeAdvOptionsCheckboxXls.UseVisualStyleBackColor = true;
			// 
			// mToolBarGroupBox
			// 
			this.mToolBarGroupBox.Controls.Add(this.mEnableResetDataSourceCheckboxXls);
			this.mToolBarGroupBox.Controls.Add(this.mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls);
			this.mToolBarGroupBox.Controls.Add(this.mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls);
			this.mToolBarGroupBox.Controls.Add(this.mShowPlanningToolBarAdvOptionsCheckboxXls);
			this.mToolBarGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.mToolBarGroupBox.Location = new System.Drawing.Point(3, 3);
			this.mToolBarGroupBox.Name = "mToolBarGroupBox";
			this.mToolBarGroupBox.Size = new System.Drawing.Size(533, 118);
			this.mToolBarGroupBox.TabIndex = 0;
			this.mToolBarGroupBox.TabStop = false;
			this.mToolBarGroupBox.Text = "Ribbon";
			this.mToolBarGroupBox.TextKey = "grp.usrPref.ToolBar";
			// 
			// mEnableResetDataSourceCheckboxXls
			// 
			this.mEnableResetDataSourceCheckboxXls.AutoSize = true;
			this.mEnableResetDataSourceCheckboxXls.Dock = System.Windows.Forms.DockStyle.Top;
			this.mEnableResetDataSourceCheckboxXls.Location = new System.Drawing.Point(3, 82);
			this.mEnableResetDataSourceCheckboxXls.Name = "mEnableResetDataSourceCheckboxXls";
			this.mEnableResetDataSourceCheckboxXls.Padding = new System.Windows.Forms.Padding(2, 5, 0, 0);
			this.mEnableResetDataSourceCheckboxXls.Size = new System.Drawing.Size(527, 22);
			this.mEnableResetDataSourceCheckboxXls.TabIndex = 4;
			this.mEnableResetDataSourceCheckboxXls.Text = "Show \"Launch Query Designer\" in Tools Group";
			this.mEnableResetDataSourceCheckboxXls.TextKey = "chk.EnableResetDS";
			this.mEnableResetDataSourceCheckboxXls.UseVisualStyleBackColor = true;
			// 
			// mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls
			// 
			this.mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls.AutoSize = true;
			this.mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls.Dock = System.Windows.Forms.DockStyle.Top;
			this.mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls.Location = new System.Drawing.Point(3, 60);
			this.mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls.Name = "mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls";
			this.mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls.Padding = new System.Windows.Forms.Padding(2, 5, 0, 0);
			this.mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls.Size = new System.Drawing.Size(527, 22);
			this.mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls.TabIndex = 3;
			this.mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls.Text = "Show Create Web Application in Tools Group";
			this.mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls.TextKey = "chk.CreateWebAppToolsGrp";
			this.mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls.UseVisualStyleBackColor = true;
			// 
			// mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls
			// 
			this.mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls.AutoSize = true;
			this.mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls.Dock = System.Windows.Forms.DockStyle.Top;
			this.mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls.Location = new System.Drawing.Point(3, 38);
			this.mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls.Name = "mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls";
			this.mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls.Padding = new System.Windows.Forms.Padding(2, 5, 0, 0);
			this.mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls.Size = new System.Drawing.Size(527, 22);
			this.mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls.TabIndex = 2;
			this.mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls.Text = "Show Convert To Formula in Tools Group";
			this.mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls.TextKey = "chk.ConvFormulaToolsGrp";
			this.mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls.UseVisualStyleBackColor = true;
			// 
			// mShowPlanningToolBarAdvOptionsCheckboxXls
			// 
			this.mShowPlanningToolBarAdvOptionsCheckboxXls.AutoSize = true;
			this.mShowPlanningToolBarAdvOptionsCheckboxXls.Dock = System.Windows.Forms.DockStyle.Top;
			this.mShowPlanningToolBarAdvOptionsCheckboxXls.Location = new System.Drawing.Point(3, 16);
			this.mShowPlanningToolBarAdvOptionsCheckboxXls.Name = "mShowPlanningToolBarAdvOptionsCheckboxXls";
			this.mShowPlanningToolBarAdvOptionsCheckboxXls.Padding = new System.Windows.Forms.Padding(2, 5, 0, 0);
			this.mShowPlanningToolBarAdvOptionsCheckboxXls.Size = new System.Drawing.Size(527, 22);
			this.mShowPlanningToolBarAdvOptionsCheckboxXls.TabIndex = 1;
			this.mShowPlanningToolBarAdvOptionsCheckboxXls.Text = "Show Planning Group";
			this.mShowPlanningToolBarAdvOptionsCheckboxXls.TextKey = "chk.showPlanToolbarAdv";
			this.mShowPlanningToolBarAdvOptionsCheckboxXls.UseVisualStyleBackColor = true;
			// 
			// mAdvancedOptionsTabPagePowerpoint
			// 
			this.mAdvancedOptionsTabPagePowerpoint.Controls.Add(this.flowPanelForceTwoFactor);
			this.mAdvancedOptionsTabPagePowerpoint.Controls.Add(this.flowLayoutBipSsoDialog);
			this.mAdvancedOptionsTabPagePowerpoint.Controls.Add(this.flowPanelSsoDialog);
			this.mAdvancedOptionsTabPagePowerpoint.Controls.Add(this.mAllowChangingAccessModeCheckboxPpt);
			this.mAdvancedOptionsTabPagePowerpoint.Location = new System.Drawing.Point(4, 22);
			this.mAdvancedOptionsTabPagePowerpoint.Name = "mAdvancedOptionsTabPagePowerpoint";
			this.mAdvancedOptionsTabPagePowerpoint.Size = new System.Drawing.Size(539, 343);
			this.mAdvancedOptionsTabPagePowerpoint.TabIndex = 4;
			this.mAdvancedOptionsTabPagePowerpoint.Text = "Advanced Settings PPT";
			this.mAdvancedOptionsTabPagePowerpoint.UseVisualStyleBackColor = true;
			// 
			// flowPanelForceTwoFactor
			// 
			this.flowPanelForceTwoFactor.AutoSize = true;
			this.flowPanelForceTwoFactor.Controls.Add(this.mForceBipDialogTwoFactorPpt);
			this.flowPanelForceTwoFactor.Dock = System.Windows.Forms.DockStyle.Top;
			this.flowPanelForceTwoFactor.Location = new System.Drawing.Point(0, 96);
			this.flowPanelForceTwoFactor.Margin = new System.Windows.Forms.Padding(0);
			this.flowPanelForceTwoFactor.Name = "flowPanelForceTwoFactor";
			this.flowPanelForceTwoFactor.Size = new System.Drawing.Size(539, 26);
			this.flowPanelForceTwoFactor.TabIndex = 13;
			// 
			// mForceBipDialogTwoFactorPpt
			// 
			this.mForceBipDialogTwoFactorPpt.AutoSize = true;
			this.mForceBipDialogTwoFactorPpt.Dock = System.Windows.Forms.DockStyle.Top;
			this.mForceBipDialogTwoFactorPpt.Location = new System.Drawing.Point(3, 3);
			this.mForceBipDialogTwoFactorPpt.Name = "mForceBipDialogTwoFactorPpt";
			this.mForceBipDialogTwoFactorPpt.Padding = new System.Windows.Forms.Padding(2, 2, 2, 1);
			this.mForceBipDialogTwoFactorPpt.Size = new System.Drawing.Size(182, 20);
			this.mForceBipDialogTwoFactorPpt.TabIndex = 11;
			this.mForceBipDialogTwoFactorPpt.Text = "Force BIP logon despite 2Factor";
			this.mForceBipDialogTwoFactorPpt.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.mForceBipDialogTwoFactorPpt.TextKey = "chk.ForceBIPLogon2Factor";
			this.mForceBipDialogTwoFactorPpt.UseVisualStyleBackColor = true;
			// 
			// flowLayoutBipSsoDialog
			// 
			this.flowLayoutBipSsoDialog.AutoSize = true;
			this.flowLayoutBipSsoDialog.Controls.Add(this.mShowSsoLogonDialogCheckboxBipPpt);
			this.flowLayoutBipSsoDialog.Dock = System.Windows.Forms.DockStyle.Top;
			this.flowLayoutBipSsoDialog.Location = new System.Drawing.Point(0, 48);
			this.flowLayoutBipSsoDialog.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutBipSsoDialog.Name = "flowLayoutBipSsoDialog";
			this.flowLayoutBipSsoDialog.Size = new System.Drawing.Size(539, 26);
			this.flowLayoutBipSsoDialog.TabIndex = 14;
			// 
			// mShowSsoLogonDialogCheckboxBipPpt
			// 
			this.mShowSsoLogonDialogCheckboxBipPpt.AutoSize = true;
			this.mShowSsoLogonDialogCheckboxBipPpt.Dock = System.Windows.Forms.DockStyle.Top;
			this.mShowSsoLogonDialogCheckboxBipPpt.Location = new System.Drawing.Point(3, 3);
			this.mShowSsoLogonDialogCheckboxBipPpt.Name = "mShowSsoLogonDialogCheckboxBipPpt";
			this.mShowSsoLogonDialogCheckboxBipPpt.Padding = new System.Windows.Forms.Padding(2, 2, 2, 1);
			this.mShowSsoLogonDialogCheckboxBipPpt.Size = new System.Drawing.Size(231, 20);
			this.mShowSsoLogonDialogCheckboxBipPpt.TabIndex = 9;
			this.mShowSsoLogonDialogCheckboxBipPpt.Text = "Force Logon Dialog for SSO Logon on BIP";
			this.mShowSsoLogonDialogCheckboxBipPpt.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.mShowSsoLogonDialogCheckboxBipPpt.TextKey = "chk.showSsoLogonDialogBip";
			this.mShowSsoLogonDialogCheckboxBipPpt.UseVisualStyleBackColor = true;
			// 
			// flowPanelSsoDialog
			// 
			this.flowPanelSsoDialog.AutoSize = true;
			this.flowPanelSsoDialog.Controls.Add(this.mShowSsoLogonDialogCheckboxPpt);
			this.flowPanelSsoDialog.Dock = System.Windows.Forms.DockStyle.Top;
			this.flowPanelSsoDialog.Location = new System.Drawing.Point(0, 22);
			this.flowPanelSsoDialog.Margin = new System.Windows.Forms.Padding(0);
			this.flowPanelSsoDialog.Name = "flowPanelSsoDialog";
			this.flowPanelSsoDialog.Size = new System.Drawing.Size(539, 26);
			this.flowPanelSsoDialog.TabIndex = 12;
			// 
			// mShowSsoLogonDialogCheckboxPpt
			// 
			this.mShowSsoLogonDialogCheckboxPpt.AutoSize = true;
			this.mShowSsoLogonDialogCheckboxPpt.Dock = System.Windows.Forms.DockStyle.Top;
			this.mShowSsoLogonDialogCheckboxPpt.Location = new System.Drawing.Point(3, 3);
			this.mShowSsoLogonDialogCheckboxPpt.Name = "mShowSsoLogonDialogCheckboxPpt";
			this.mShowSsoLogonDialogCheckboxPpt.Padding = new System.Windows.Forms.Padding(2, 2, 2, 1);
			this.mShowSsoLogonDialogCheckboxPpt.Size = new System.Drawing.Size(276, 20);
			this.mShowSsoLogonDialogCheckboxPpt.TabIndex = 9;
			this.mShowSsoLogonDialogCheckboxPpt.Text = "Allow Client and Language Selection for SSO Logon";
			this.mShowSsoLogonDialogCheckboxPpt.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.mShowSsoLogonDialogCheckboxPpt.TextKey = "chk.showSsoLogonDialog";
			this.mShowSsoLogonDialogCheckboxPpt.UseVisualStyleBackColor = true;
			// 
			// mAllowChangingAccessModeCheckboxPpt
			// 
			this.mAllowChangingAccessModeCheckboxPpt.AutoSize = true;
			this.mAllowChangingAccessModeCheckboxPpt.Dock = System.Windows.Forms.DockStyle.Top;
			this.mAllowChangingAccessModeCheckboxPpt.Location = new System.Drawing.Point(0, 0);
			this.mAllowChangingAccessModeCheckboxPpt.Margin = new System.Windows.Forms.Padding(3, 50, 3, 3);
			this.mAllowChangingAccessModeCheckboxPpt.Name = "mAllowChangingAccessModeCheckboxPpt";
			this.mAllowChangingAccessModeCheckboxPpt.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
			this.mAllowChangingAccessModeCheckboxPpt.Size = new System.Drawing.Size(539, 22);
			this.mAllowChangingAccessModeCheckboxPpt.TabIndex = 7;
			this.mAllowChangingAccessModeCheckboxPpt.Text = "Show Access Mode for Member Display";
			this.mAllowChangingAccessModeCheckboxPpt.TextKey = "chk.allowChgAccessMode";
			this.mAllowChangingAccessModeCheckboxPpt.UseVisualStyleBackColor = true;
			// 
			// mPlatformSettingsTabPage
			// 
			this.mPlatformSettingsTabPage.Controls.Add(this.mGbSystemReplacement);
			this.mPlatformSettingsTabPage.Controls.Add(this.mSystemReplacementSpacer);
			this.mPlatformSettingsTabPage.Controls.Add(this.mWorkbookConversionGroupBox);
			this.mPlatformSettingsTabPage.Controls.Add(this.mWorkbookConversionSpacer);
			this.mPlatformSettingsTabPage.Controls.Add(this.mDocumentCachingGroupBox);
			this.mPlatformSettingsTabPage.Controls.Add(this.mDocumentCachingSpacer);
			this.mPlatformSettingsTabPage.Controls.Add(this.mPreferredDocumentStoragePanel);
			this.mPlatformSettingsTabPage.Controls.Add(this.mPreferredPlatformPanel);
			this.mPlatformSettingsTabPage.Location = new System.Drawing.Point(4, 22);
			this.mPlatformSettingsTabPage.Name = "mPlatformSettingsTabPage";
			this.mPlatformSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.mPlatformSettingsTabPage.Size = new System.Drawing.Size(539, 343);
			this.mPlatformSettingsTabPage.TabIndex = 2;
			this.mPlatformSettingsTabPage.Text = "Platform Settings";
			this.mPlatformSettingsTabPage.UseVisualStyleBackColor = true;
			// 
			// mGbSystemReplacement
			// 
			this.mGbSystemReplacement.Controls.Add(this.mLblSysRep);
			this.mGbSystemReplacement.Controls.Add(this.mBtnSystemReplacementMigration);
			this.mGbSystemReplacement.Dock = System.Windows.Forms.DockStyle.Top;
			this.mGbSystemReplacement.Location = new System.Drawing.Point(3, 480);
			this.mGbSystemReplacement.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.mGbSystemReplacement.Name = "mGbSystemReplacement";
			this.mGbSystemReplacement.Size = new System.Drawing.Size(533, 53);
			this.mGbSystemReplacement.TabIndex = 3;
			this.mGbSystemReplacement.TabStop = false;
			this.mGbSystemReplacement.Text = "System Replacement";
			this.mGbSystemReplacement.TextKey = "btn.usrPref.GrpbSysRep";
			// 
			// mLblSysRep
			// 
			this.mLblSysRep.AutoSize = true;
			this.mLblSysRep.ImageListKey = "";
			this.mLblSysRep.Location = new System.Drawing.Point(5, 24);
			this.mLblSysRep.Name = "mLblSysRep";
			this.mLblSysRep.Size = new System.Drawing.Size(200, 13);
			this.mLblSysRep.TabIndex = 9;
			this.mLblSysRep.Text = "Choose the systems you want to replace:";
			this.mLblSysRep.TextKey = "lbl.usrPref.lblSysRep";
			// 
			// mBtnSystemReplacementMigration
			// 
			this.mBtnSystemReplacementMigration.AutoSize = true;
			this.mBtnSystemReplacementMigration.BorderColor = System.Drawing.Color.Empty;
			this.mBtnSystemReplacementMigration.ImageListKey = "";
			this.mBtnSystemReplacementMigration.Location = new System.Drawing.Point(221, 19);
			this.mBtnSystemReplacementMigration.Name = "mBtnSystemReplacementMigration";
			this.mBtnSystemReplacementMigration.Size = new System.Drawing.Size(132, 23);
			this.mBtnSystemReplacementMigration.TabIndex = 8;
			this.mBtnSystemReplacementMigration.Text = "System Replacement...";
			this.mBtnSystemReplacementMigration.TextKey = "btn.usrPref.chgSysRep";
			this.mBtnSystemReplacementMigration.UseVisualStyleBackColor = true;
			this.mBtnSystemReplacementMigration.Click += new System.EventHandler(this.mBtnSystemReplacementMigration_Click);
			// 
			// mSystemReplacementSpacer
			// 
			this.mSystemReplacementSpacer.Dock = System.Windows.Forms.DockStyle.Top;
			this.mSystemReplacementSpacer.Location = new System.Drawing.Point(3, 475);
			this.mSystemReplacementSpacer.Name = "mSystemReplacementSpacer";
			this.mSystemReplacementSpacer.Size = new System.Drawing.Size(533, 5);
			this.mSystemReplacementSpacer.TabIndex = 24;
			// 
			// mWorkbookConversionGroupBox
			// 
			this.mWorkbookConversionGroupBox.Controls.Add(this.mWorkbookConversionPanel);
			this.mWorkbookConversionGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.mWorkbookConversionGroupBox.Location = new System.Drawing.Point(3, 274);
			this.mWorkbookConversionGroupBox.Name = "mWorkbookConversionGroupBox";
			this.mWorkbookConversionGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.mWorkbookConversionGroupBox.Size = new System.Drawing.Size(533, 201);
			this.mWorkbookConversionGroupBox.TabIndex = 6;
			this.mWorkbookConversionGroupBox.TabStop = false;
			this.mWorkbookConversionGroupBox.Text = "Conversion-Settings";
			this.mWorkbookConversionGroupBox.TextKey = "lbl.usrPref.ConversionSettings";
			// 
			// mWorkbookConversionPanel
			// 
			this.mWorkbookConversionPanel.Controls.Add(this.mConversionSettingsComboBox);
			this.mWorkbookConversionPanel.Controls.Add(this.mWorkbookConversionTypeLabel);
			this.mWorkbookConversionPanel.Controls.Add(this.mConversionRefreshWorkbookComboBox);
			this.mWorkbookConversionPanel.Controls.Add(this.mWorkbookShowSaveDialogAfterConversionCheckbox);
			this.mWorkbookConversionPanel.Controls.Add(this.mWorkbookConversionRefreshLabel);
			this.mWorkbookConversionPanel.Controls.Add(this.mConversionLogComboBox);
			this.mWorkbookConversionPanel.Controls.Add(this.mConversionLogLabel);
			this.mWorkbookConversionPanel.Location = new System.Drawing.Point(0, 4);
			this.mWorkbookConversionPanel.Name = "mWorkbookConversionPanel";
			this.mWorkbookConversionPanel.Size = new System.Drawing.Size(284, 192);
			this.mWorkbookConversionPanel.TabIndex = 17;
			// 
			// mConversionSettingsComboBox
			// 
			this.mConversionSettingsComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
			this.mConversionSettingsComboBox.ControlCommandProcessor = null;
			this.mConversionSettingsComboBox.DisableCommand = false;
			this.mConversionSettingsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mConversionSettingsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
			this.mConversionSettingsComboBox.ForeColor = System.Drawing.Color.Gray;
			this.mConversionSettingsComboBox.Location = new System.Drawing.Point(6, 28);
			this.mConversionSettingsComboBox.Name = "mConversionSettingsComboBox";
			this.mConversionSettingsComboBox.Size = new System.Drawing.Size(240, 21);
			this.mConversionSettingsComboBox.TabIndex = 9;
			this.mConversionSettingsComboBox.TraceSerializingForSelectedItemsOnly = false;
			// 
			// mWorkbookConversionTypeLabel
			// 
			this.mWorkbookConversionTypeLabel.AutoSize = true;
			this.mWorkbookConversionTypeLabel.ImageListKey = "";
			this.mWorkbookConversionTypeLabel.Location = new System.Drawing.Point(6, 12);
			this.mWorkbookConversionTypeLabel.Name = "mWorkbookConversionTypeLabel";
			this.mWorkbookConversionTypeLabel.Size = new System.Drawing.Size(101, 13);
			this.mWorkbookConversionTypeLabel.TabIndex = 8;
			this.mWorkbookConversionTypeLabel.Text = "Conversion-Settings";
			this.mWorkbookConversionTypeLabel.TextKey = "lbl.usrPref.ConversionSettings";
			// 
			// mConversionRefreshWorkbookComboBox
			// 
			this.mConversionRefreshWorkbookComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
			this.mConversionRefreshWorkbookComboBox.ControlCommandProcessor = null;
			this.mConversionRefreshWorkbookComboBox.DisableCommand = false;
			this.mConversionRefreshWorkbookComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mConversionRefreshWorkbookComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mConversionRefreshWorkbookComboBox.Location = new System.Drawing.Point(6, 74);
			this.mConversionRefreshWorkbookComboBox.Name = "mConversionRefreshWorkbookComboBox";
			this.mConversionRefreshWorkbookComboBox.Size = new System.Drawing.Size(240, 21);
			this.mConversionRefreshWorkbookComboBox.TabIndex = 11;
			this.mConversionRefreshWorkbookComboBox.TraceSerializingForSelectedItemsOnly = false;
			// 
			// mWorkbookShowSaveDialogAfterConversionCheckbox
			// 
			this.mWorkbookShowSaveDialogAfterConversionCheckbox.AutoSize = true;
			this.mWorkbookShowSaveDialogAfterConversionCheckbox.Location = new System.Drawing.Point(9, 172);
			this.mWorkbookShowSaveDialogAfterConversionCheckbox.Name = "mWorkbookShowSaveDialogAfterConversionCheckbox";
			this.mWorkbookShowSaveDialogAfterConversionCheckbox.Size = new System.Drawing.Size(189, 17);
			this.mWorkbookShowSaveDialogAfterConversionCheckbox.TabIndex = 15;
			this.mWorkbookShowSaveDialogAfterConversionCheckbox.Text = "Show save dialog after conversion";
			this.mWorkbookShowSaveDialogAfterConversionCheckbox.TextKey = "chk.usrPref.enableWBSaveDialog";
			this.mWorkbookShowSaveDialogAfterConversionCheckbox.UseVisualStyleBackColor = true;
			// 
			// mWorkbookConversionRefreshLabel
			// 
			this.mWorkbookConversionRefreshLabel.AutoSize = true;
			this.mWorkbookConversionRefreshLabel.ImageListKey = "";
			this.mWorkbookConversionRefreshLabel.Location = new System.Drawing.Point(6, 58);
			this.mWorkbookConversionRefreshLabel.Name = "mWorkbookConversionRefreshLabel";
			this.mWorkbookConversionRefreshLabel.Size = new System.Drawing.Size(97, 13);
			this.mWorkbookConversionRefreshLabel.TabIndex = 10;
			this.mWorkbookConversionRefreshLabel.Text = "Refresh Workbook";
			this.mWorkbookConversionRefreshLabel.TextKey = "lbl.usrPref.ConvRefrSet";
			// 
			// mConversionLogComboBox
			// 
			this.mConversionLogComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
			this.mConversionLogComboBox.ControlCommandProcessor = null;
			this.mConversionLogComboBox.DisableCommand = false;
			this.mConversionLogComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mConversionLogComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mConversionLogComboBox.Location = new System.Drawing.Point(6, 122);
			this.mConversionLogComboBox.Name = "mConversionLogComboBox";
			this.mConversionLogComboBox.Size = new System.Drawing.Size(240, 21);
			this.mConversionLogComboBox.TabIndex = 13;
			this.mConversionLogComboBox.TraceSerializingForSelectedItemsOnly = false;
			// 
			// mConversionLogLabel
			// 
			this.mConversionLogLabel.AutoSize = true;
			this.mConversionLogLabel.ImageListKey = "";
			this.mConversionLogLabel.Location = new System.Drawing.Point(6, 104);
			this.mConversionLogLabel.Name = "mConversionLogLabel";
			this.mConversionLogLabel.Size = new System.Drawing.Size(81, 13);
			this.mConversionLogLabel.TabIndex = 12;
			this.mConversionLogLabel.Text = "Conversion Log";
			this.mConversionLogLabel.TextKey = "lbl.usrPref.ConversionLog";
			// 
			// mWorkbookConversionSpacer
			// 
			this.mWorkbookConversionSpacer.Dock = System.Windows.Forms.DockStyle.Top;
			this.mWorkbookConversionSpacer.Location = new System.Drawing.Point(3, 269);
			this.mWorkbookConversionSpacer.Name = "mWorkbookConversionSpacer";
			this.mWorkbookConversionSpacer.Size = new System.Drawing.Size(533, 5);
			this.mWorkbookConversionSpacer.TabIndex = 24;
			// 
			// mDocumentCachingGroupBox
			// 
			this.mDocumentCachingGroupBox.Controls.Add(this.mDocumentCachingClearButton);
			this.mDocumentCachingGroupBox.Controls.Add(this.mDocumentCachingLabel);
			this.mDocumentCachingGroupBox.Controls.Add(this.mDocumentCachingFolderButton);
			this.mDocumentCachingGroupBox.Controls.Add(this.mDocumentCachingLocationTextBox);
			this.mDocumentCachingGroupBox.Controls.Add(this.mDocumentCachingEnabledCheckBox);
			this.mDocumentCachingGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.mDocumentCachingGroupBox.Location = new System.Drawing.Point(3, 134);
			this.mDocumentCachingGroupBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.mDocumentCachingGroupBox.Name = "mDocumentCachingGroupBox";
			this.mDocumentCachingGroupBox.Size = new System.Drawing.Size(533, 135);
			this.mDocumentCachingGroupBox.TabIndex = 4;
			this.mDocumentCachingGroupBox.TabStop = false;
			this.mDocumentCachingGroupBox.Text = "Caching of Documents";
			this.mDocumentCachingGroupBox.TextKey = "grp.usrPref.DocCache";
			this.mDocumentCachingGroupBox.Visible = false;
			// 
			// mDocumentCachingClearButton
			// 
			this.mDocumentCachingClearButton.AutoSize = true;
			this.mDocumentCachingClearButton.BorderColor = System.Drawing.Color.Empty;
			this.mDocumentCachingClearButton.ImageListKey = "";
			this.mDocumentCachingClearButton.Location = new System.Drawing.Point(6, 102);
			this.mDocumentCachingClearButton.Name = "mDocumentCachingClearButton";
			this.mDocumentCachingClearButton.Size = new System.Drawing.Size(132, 23);
			this.mDocumentCachingClearButton.TabIndex = 22;
			this.mDocumentCachingClearButton.Text = "Clear Cache";
			this.mDocumentCachingClearButton.TextKey = "btn.usrPref.ClearDocCache";
			this.mDocumentCachingClearButton.UseVisualStyleBackColor = true;
			// 
			// mDocumentCachingLabel
			// 
			this.mDocumentCachingLabel.AutoSize = true;
			this.mDocumentCachingLabel.ImageListKey = "";
			this.mDocumentCachingLabel.Location = new System.Drawing.Point(6, 49);
			this.mDocumentCachingLabel.Name = "mDocumentCachingLabel";
			this.mDocumentCachingLabel.Size = new System.Drawing.Size(82, 13);
			this.mDocumentCachingLabel.TabIndex = 21;
			this.mDocumentCachingLabel.Text = "Cache Location";
			this.mDocumentCachingLabel.TextKey = "lbl.usrPref.DocCacheLocation";
			// 
			// mDocumentCachingFolderButton
			// 
			this.mDocumentCachingFolderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mDocumentCachingFolderButton.AutoSize = true;
			this.mDocumentCachingFolderButton.BorderColor = System.Drawing.Color.Empty;
			this.mDocumentCachingFolderButton.ImageListKey = "";
			this.mDocumentCachingFolderButton.Location = new System.Drawing.Point(385, 65);
			this.mDocumentCachingFolderButton.Name = "mDocumentCachingFolderButton";
			this.mDocumentCachingFolderButton.Size = new System.Drawing.Size(145, 23);
			this.mDocumentCachingFolderButton.TabIndex = 20;
			this.mDocumentCachingFolderButton.Text = "Open Folder";
			this.mDocumentCachingFolderButton.TextKey = "btn.usrPref.OpenDocCacheLocation";
			this.mDocumentCachingFolderButton.UseVisualStyleBackColor = true;
			// 
			// mDocumentCachingLocationTextBox
			// 
			this.mDocumentCachingLocationTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mDocumentCachingLocationTextBox.BorderColor = System.Drawing.Color.Empty;
			this.mDocumentCachingLocationTextBox.Enabled = false;
			this.mDocumentCachingLocationTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.mDocumentCachingLocationTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.mDocumentCachingLocationTextBox.Location = new System.Drawing.Point(6, 67);
			this.mDocumentCachingLocationTextBox.Name = "mDocumentCachingLocationTextBox";
			this.mDocumentCachingLocationTextBox.ReadOnly = true;
			this.mDocumentCachingLocationTextBox.Size = new System.Drawing.Size(373, 20);
			this.mDocumentCachingLocationTextBox.TabIndex = 19;
			this.mDocumentCachingLocationTextBox.Text = "Cache Location";
			this.mDocumentCachingLocationTextBox.TextKey = "";
			// 
			// mDocumentCachingEnabledCheckBox
			// 
			this.mDocumentCachingEnabledCheckBox.AutoSize = true;
			this.mDocumentCachingEnabledCheckBox.Location = new System.Drawing.Point(8, 19);
			this.mDocumentCachingEnabledCheckBox.Name = "mDocumentCachingEnabledCheckBox";
			this.mDocumentCachingEnabledCheckBox.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.mDocumentCachingEnabledCheckBox.Size = new System.Drawing.Size(170, 22);
			this.mDocumentCachingEnabledCheckBox.TabIndex = 18;
			this.mDocumentCachingEnabledCheckBox.Text = "Enable Caching of Documents";
			this.mDocumentCachingEnabledCheckBox.TextKey = "chk.usrPref.EnableDocCache";
			this.mDocumentCachingEnabledCheckBox.UseVisualStyleBackColor = true;
			// 
			// mDocumentCachingSpacer
			// 
			this.mDocumentCachingSpacer.Dock = System.Windows.Forms.DockStyle.Top;
			this.mDocumentCachingSpacer.Location = new System.Drawing.Point(3, 129);
			this.mDocumentCachingSpacer.Name = "mDocumentCachingSpacer";
			this.mDocumentCachingSpacer.Size = new System.Drawing.Size(533, 5);
			this.mDocumentCachingSpacer.TabIndex = 23;
			this.mDocumentCachingSpacer.Visible = false;
			// 
			// mPreferredDocumentStoragePanel
			// 
			this.mPreferredDocumentStoragePanel.Controls.Add(this.mPreferredDocumentStorageLabel);
			this.mPreferredDocumentStoragePanel.Controls.Add(this.mPreferredDocumentStorageComboBox);
			this.mPreferredDocumentStoragePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.mPreferredDocumentStoragePanel.Location = new System.Drawing.Point(3, 66);
			this.mPreferredDocumentStoragePanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.mPreferredDocumentStoragePanel.Name = "mPreferredDocumentStoragePanel";
			this.mPreferredDocumentStoragePanel.Size = new System.Drawing.Size(533, 63);
			this.mPreferredDocumentStoragePanel.TabIndex = 6;
			// 
			// mPreferredDocumentStorageLabel
			// 
			this.mPreferredDocumentStorageLabel.AutoSize = true;
			this.mPreferredDocumentStorageLabel.ImageListKey = "";
			this.mPreferredDocumentStorageLabel.Location = new System.Drawing.Point(6, 7);
			this.mPreferredDocumentStorageLabel.Name = "mPreferredDocumentStorageLabel";
			this.mPreferredDocumentStorageLabel.Size = new System.Drawing.Size(99, 13);
			this.mPreferredDocumentStorageLabel.TabIndex = 0;
			this.mPreferredDocumentStorageLabel.Text = "Comments Storage:";
			this.mPreferredDocumentStorageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mPreferredDocumentStorageLabel.TextKey = "lbl.usrPref.commentsStorage";
			// 
			// mPreferredDocumentStorageComboBox
			// 
			this.mPreferredDocumentStorageComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
			this.mPreferredDocumentStorageComboBox.ControlCommandProcessor = null;
			this.mPreferredDocumentStorageComboBox.DisableCommand = false;
			this.mPreferredDocumentStorageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mPreferredDocumentStorageComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
			this.mPreferredDocumentStorageComboBox.ForeColor = System.Drawing.Color.Gray;
			this.mPreferredDocumentStorageComboBox.Location = new System.Drawing.Point(6, 28);
			this.mPreferredDocumentStorageComboBox.Name = "mPreferredDocumentStorageComboBox";
			this.mPreferredDocumentStorageComboBox.Size = new System.Drawing.Size(240, 21);
			this.mPreferredDocumentStorageComboBox.TabIndex = 1;
			this.mPreferredDocumentStorageComboBox.TraceSerializingForSelectedItemsOnly = false;
			// 
			// mPreferredPlatformPanel
			// 
			this.mPreferredPlatformPanel.Controls.Add(this.mPreferredPlatformLabel);
			this.mPreferredPlatformPanel.Controls.Add(this.mPreferredPlatformComboBox);
			this.mPreferredPlatformPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.mPreferredPlatformPanel.Location = new System.Drawing.Point(3, 3);
			this.mPreferredPlatformPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.mPreferredPlatformPanel.Name = "mPreferredPlatformPanel";
			this.mPreferredPlatformPanel.Size = new System.Drawing.Size(533, 63);
			this.mPreferredPlatformPanel.TabIndex = 5;
			// 
			// mPreferredPlatformLabel
			// 
			this.mPreferredPlatformLabel.AutoSize = true;
			this.mPreferredPlatformLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.mPreferredPlatformLabel.ImageListKey = "General_Tooltip12in16";
			this.mPreferredPlatformLabel.Location = new System.Drawing.Point(6, 7);
			this.mPreferredPlatformLabel.Name = "mPreferredPlatformLabel";
			this.mPreferredPlatformLabel.Size = new System.Drawing.Size(112, 13);
			this.mPreferredPlatformLabel.TabIndex = 0;
			this.mPreferredPlatformLabel.Text = "Preferred Platform:      ";
			this.mPreferredPlatformLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mPreferredPlatformLabel.TextKey = "lbl.usrPref.prefPlatform";
			// 
			// mPreferredPlatformComboBox
			// 
			this.mPreferredPlatformComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
			this.mPreferredPlatformComboBox.ControlCommandProcessor = null;
			this.mPreferredPlatformComboBox.DisableCommand = false;
			this.mPreferredPlatformComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mPreferredPlatformComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
			this.mPreferredPlatformComboBox.ForeColor = System.Drawing.Color.Gray;
			this.mPreferredPlatformComboBox.Location = new System.Drawing.Point(6, 28);
			this.mPreferredPlatformComboBox.Name = "mPreferredPlatformComboBox";
			this.mPreferredPlatformComboBox.Size = new System.Drawing.Size(240, 21);
			this.mPreferredPlatformComboBox.TabIndex = 1;
			this.mPreferredPlatformComboBox.TraceSerializingForSelectedItemsOnly = false;
			this.mPreferredPlatformComboBox.SelectedIndexChanged += new System.EventHandler(this.mPreferredPlatformComboBox_SelectedIndexChanged);
			// 
			// mWorkbookConversionTabPage
			// 
			this.mWorkbookConversionTabPage.Controls.Add(this.mBexConversionGroupOnTab);
			this.mWorkbookConversionTabPage.Controls.Add(this.mConversionSpacer);
			this.mWorkbookConversionTabPage.Controls.Add(this.mAnalysisViewMigrationBox);
			this.mWorkbookConversionTabPage.Location = new System.Drawing.Point(4, 22);
			this.mWorkbookConversionTabPage.Margin = new System.Windows.Forms.Padding(5);
			this.mWorkbookConversionTabPage.Name = "mWorkbookConversionTabPage";
			this.mWorkbookConversionTabPage.Padding = new System.Windows.Forms.Padding(4);
			this.mWorkbookConversionTabPage.Size = new System.Drawing.Size(539, 343);
			this.mWorkbookConversionTabPage.TabIndex = 5;
			this.mWorkbookConversionTabPage.Text = "Conversion";
			this.mWorkbookConversionTabPage.UseVisualStyleBackColor = true;
			// 
			// mBexConversionGroupOnTab
			// 
			this.mBexConversionGroupOnTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mBexConversionGroupOnTab.Location = new System.Drawing.Point(4, 4);
			this.mBexConversionGroupOnTab.Name = "mBexConversionGroupOnTab";
			this.mBexConversionGroupOnTab.Padding = new System.Windows.Forms.Padding(6);
			this.mBexConversionGroupOnTab.Size = new System.Drawing.Size(531, 230);
			this.mBexConversionGroupOnTab.TabIndex = 1;
			this.mBexConversionGroupOnTab.TabStop = false;
			this.mBexConversionGroupOnTab.Text = "BEx Workbook Conversion";
			this.mBexConversionGroupOnTab.TextKey = "";
			// 
			// mConversionSpacer
			// 
			this.mConversionSpacer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.mConversionSpacer.Location = new System.Drawing.Point(4, 234);
			this.mConversionSpacer.Name = "mConversionSpacer";
			this.mConversionSpacer.Size = new System.Drawing.Size(531, 5);
			this.mConversionSpacer.TabIndex = 25;
			// 
			// mAnalysisViewMigrationBox
			// 
			this.mAnalysisViewMigrationBox.Controls.Add(this.mLaunchMigrationDialogLabel);
			this.mAnalysisViewMigrationBox.Controls.Add(this.mAnalysisViewMigrationButton);
			this.mAnalysisViewMigrationBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.mAnalysisViewMigrationBox.Location = new System.Drawing.Point(4, 239);
			this.mAnalysisViewMigrationBox.Name = "mAnalysisViewMigrationBox";
			this.mAnalysisViewMigrationBox.Padding = new System.Windows.Forms.Padding(6);
			this.mAnalysisViewMigrationBox.Size = new System.Drawing.Size(531, 100);
			this.mAnalysisViewMigrationBox.TabIndex = 0;
			this.mAnalysisViewMigrationBox.TabStop = false;
			this.mAnalysisViewMigrationBox.Text = "Analysis View Migration";
			this.mAnalysisViewMigrationBox.TextKey = "";
			// 
			// mLaunchMigrationDialogLabel
			// 
			this.mLaunchMigrationDialogLabel.AutoSize = true;
			this.mLaunchMigrationDialogLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.mLaunchMigrationDialogLabel.ImageListKey = "";
			this.mLaunchMigrationDialogLabel.Location = new System.Drawing.Point(6, 19);
			this.mLaunchMigrationDialogLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.mLaunchMigrationDialogLabel.Name = "mLaunchMigrationDialogLabel";
			this.mLaunchMigrationDialogLabel.Padding = new System.Windows.Forms.Padding(3);
			this.mLaunchMigrationDialogLabel.Size = new System.Drawing.Size(237, 19);
			this.mLaunchMigrationDialogLabel.TabIndex = 1;
			this.mLaunchMigrationDialogLabel.Text = "Choose the Analysis Views you want to migrate:";
			this.mLaunchMigrationDialogLabel.TextKey = "";
			// 
			// mAnalysisViewMigrationButton
			// 
			this.mAnalysisViewMigrationButton.AutoSize = true;
			this.mAnalysisViewMigrationButton.BorderColor = System.Drawing.Color.Empty;
			this.mAnalysisViewMigrationButton.ImageListKey = "";
			this.mAnalysisViewMigrationButton.Location = new System.Drawing.Point(9, 41);
			this.mAnalysisViewMigrationButton.Name = "mAnalysisViewMigrationButton";
			this.mAnalysisViewMigrationButton.Size = new System.Drawing.Size(141, 23);
			this.mAnalysisViewMigrationButton.TabIndex = 0;
			this.mAnalysisViewMigrationButton.Text = "Analysis Views Migration...";
			this.mAnalysisViewMigrationButton.TextKey = "";
			this.mAnalysisViewMigrationButton.UseVisualStyleBackColor = true;
			this.mAnalysisViewMigrationButton.Click += new System.EventHandler(this.mAnalysisViewMigrationButtonClicked);
			// 
			// mSupportSettingsTabPage
			// 
			this.mSupportSettingsTabPage.Controls.Add(this.mCpicTraceLevelComboBox);
			this.mSupportSettingsTabPage.Controls.Add(this.mEnableCpicTrace);
			this.mSupportSettingsTabPage.Controls.Add(this.mLogFilePathExplorerButton);
			this.mSupportSettingsTabPage.Controls.Add(this.mAdvancedConfigurationBrowserButton);
			this.mSupportSettingsTabPage.Controls.Add(this.mLogFilePathTextBox);
			this.mSupportSettingsTabPage.Controls.Add(this.mLogfileLabel);
			this.mSupportSettingsTabPage.Controls.Add(this.mLblLogbehavior);
			this.mSupportSettingsTabPage.Controls.Add(this.mComboBoxbLogBehavior);
			this.mSupportSettingsTabPage.Controls.Add(this.mShowSuppressedMessagesCheckBox);
			this.mSupportSettingsTabPage.Controls.Add(this.mNcoTraceLevelComboBox);
			this.mSupportSettingsTabPage.Controls.Add(this.mEnableNcoTrace);
			this.mSupportSettingsTabPage.Controls.Add(this.mDisplayTechnicalNamesCheckBox);
			this.mSupportSettingsTabPage.Controls.Add(this.mEnableProfilingCheckBox);
			this.mSupportSettingsTabPage.Controls.Add(this.mEnableClientProfilingCheckBox);
			this.mSupportSettingsTabPage.Controls.Add(this.mEnableBwServerTracingCheckBox);
			this.mSupportSettingsTabPage.Location = new System.Drawing.Point(4, 22);
			this.mSupportSettingsTabPage.Name = "mSupportSettingsTabPage";
			this.mSupportSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.mSupportSettingsTabPage.Size = new System.Drawing.Size(539, 343);
			this.mSupportSettingsTabPage.TabIndex = 1;
			this.mSupportSettingsTabPage.Text = "Support-Settings";
			this.mSupportSettingsTabPage.UseVisualStyleBackColor = true;
			// 
			// mCpicTraceLevelComboBox
			// 
			this.mCpicTraceLevelComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
			this.mCpicTraceLevelComboBox.ControlCommandProcessor = null;
			this.mCpicTraceLevelComboBox.DisableCommand = false;
			this.mCpicTraceLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mCpicTraceLevelComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mCpicTraceLevelComboBox.Location = new System.Drawing.Point(31, 261);
			this.mCpicTraceLevelComboBox.Name = "mCpicTraceLevelComboBox";
			this.mCpicTraceLevelComboBox.Size = new System.Drawing.Size(121, 21);
			this.mCpicTraceLevelComboBox.TabIndex = 12;
			this.mCpicTraceLevelComboBox.TraceSerializingForSelectedItemsOnly = false;
			// 
			// mEnableCpicTrace
			// 
			this.mEnableCpicTrace.AutoSize = true;
			this.mEnableCpicTrace.Location = new System.Drawing.Point(6, 238);
			this.mEnableCpicTrace.Name = "mEnableCpicTrace";
			this.mEnableCpicTrace.Size = new System.Drawing.Size(125, 17);
			this.mEnableCpicTrace.TabIndex = 11;
			this.mEnableCpicTrace.Text = "Enable CPIC Tracing";
			this.mEnableCpicTrace.TextKey = "chk.usrPref.enableCpicTrace";
			this.mEnableCpicTrace.UseVisualStyleBackColor = true;
			this.mEnableCpicTrace.CheckedChanged += new System.EventHandler(this.mEnableCpicTrace_CheckedChanged);
			// 
			// mLogFilePathExplorerButton
			// 
			this.mLogFilePathExplorerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mLogFilePathExplorerButton.AutoSize = true;
			this.mLogFilePathExplorerButton.BorderColor = System.Drawing.Color.Empty;
			this.mLogFilePathExplorerButton.ImageListKey = "";
			this.mLogFilePathExplorerButton.Location = new System.Drawing.Point(388, 18);
			this.mLogFilePathExplorerButton.Name = "mLogFilePathExplorerButton";
			this.mLogFilePathExplorerButton.Size = new System.Drawing.Size(145, 23);
			this.mLogFilePathExplorerButton.TabIndex = 14;
			this.mLogFilePathExplorerButton.Text = "Open Folder";
			this.mLogFilePathExplorerButton.TextKey = "";
			this.mLogFilePathExplorerButton.UseVisualStyleBackColor = true;
			this.mLogFilePathExplorerButton.Click += new System.EventHandler(this.mLogFilePathExplorerButton_Click);
			// 
			// mAdvancedConfigurationBrowserButton
			// 
			this.mAdvancedConfigurationBrowserButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mAdvancedConfigurationBrowserButton.AutoSize = true;
			this.mAdvancedConfigurationBrowserButton.BorderColor = System.Drawing.Color.Empty;
			this.mAdvancedConfigurationBrowserButton.ImageListKey = "";
			this.mAdvancedConfigurationBrowserButton.Location = new System.Drawing.Point(388, 48);
			this.mAdvancedConfigurationBrowserButton.Name = "mAdvancedConfigurationBrowserButton";
			this.mAdvancedConfigurationBrowserButton.Size = new System.Drawing.Size(145, 23);
			this.mAdvancedConfigurationBrowserButton.TabIndex = 15;
			this.mAdvancedConfigurationBrowserButton.Text = "Configuration Browser";
			this.mAdvancedConfigurationBrowserButton.TextKey = "cmd.AdvancedConfig";
			this.mAdvancedConfigurationBrowserButton.UseVisualStyleBackColor = true;
			this.mAdvancedConfigurationBrowserButton.Click += new System.EventHandler(this.mAdvancedConfigurationBrowserButton_Click);
			// 
			// mLogFilePathTextBox
			// 
			this.mLogFilePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mLogFilePathTextBox.BorderColor = System.Drawing.Color.Empty;
			this.mLogFilePathTextBox.Enabled = false;
			this.mLogFilePathTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.mLogFilePathTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.mLogFilePathTextBox.Location = new System.Drawing.Point(7, 20);
			this.mLogFilePathTextBox.Name = "mLogFilePathTextBox";
			this.mLogFilePathTextBox.Size = new System.Drawing.Size(375, 20);
			this.mLogFilePathTextBox.TabIndex = 13;
			this.mLogFilePathTextBox.Text = "Choose Folder";
			this.mLogFilePathTextBox.TextKey = "btn.usrPref.chooseFold";
			// 
			// mLogfileLabel
			// 
			this.mLogfileLabel.AutoSize = true;
			this.mLogfileLabel.ImageListKey = "";
			this.mLogfileLabel.Location = new System.Drawing.Point(4, 3);
			this.mLogfileLabel.Name = "mLogfileLabel";
			this.mLogfileLabel.Size = new System.Drawing.Size(70, 13);
			this.mLogfileLabel.TabIndex = 12;
			this.mLogfileLabel.Text = "Logfile Folder";
			this.mLogfileLabel.TextKey = "lbl.usrPref.logFolder";
			// 
			// mLblLogbehavior
			// 
			this.mLblLogbehavior.AutoSize = true;
			this.mLblLogbehavior.ImageListKey = "";
			this.mLblLogbehavior.Location = new System.Drawing.Point(3, 47);
			this.mLblLogbehavior.Name = "mLblLogbehavior";
			this.mLblLogbehavior.Size = new System.Drawing.Size(73, 13);
			this.mLblLogbehavior.TabIndex = 11;
			this.mLblLogbehavior.Text = "Log Behavior:";
			this.mLblLogbehavior.TextKey = "lbl.logFile.Label";
			// 
			// mComboBoxbLogBehavior
			// 
			this.mComboBoxbLogBehavior.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
			this.mComboBoxbLogBehavior.ControlCommandProcessor = null;
			this.mComboBoxbLogBehavior.DisableCommand = false;
			this.mComboBoxbLogBehavior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mComboBoxbLogBehavior.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mComboBoxbLogBehavior.Location = new System.Drawing.Point(6, 66);
			this.mComboBoxbLogBehavior.Name = "mComboBoxbLogBehavior";
			this.mComboBoxbLogBehavior.Size = new System.Drawing.Size(121, 21);
			this.mComboBoxbLogBehavior.TabIndex = 10;
			this.mComboBoxbLogBehavior.TraceSerializingForSelectedItemsOnly = false;
			// 
			// mShowSuppressedMessagesCheckBox
			// 
			this.mShowSuppressedMessagesCheckBox.AutoSize = true;
			this.mShowSuppressedMessagesCheckBox.Location = new System.Drawing.Point(6, 288);
			this.mShowSuppressedMessagesCheckBox.Name = "mShowSuppressedMessagesCheckBox";
			this.mShowSuppressedMessagesCheckBox.Size = new System.Drawing.Size(161, 17);
			this.mShowSuppressedMessagesCheckBox.TabIndex = 12;
			this.mShowSuppressedMessagesCheckBox.Text = "Show suppressed Messages";
			this.mShowSuppressedMessagesCheckBox.TextKey = "chk.usrPref.showSupprMsg";
			this.mShowSuppressedMessagesCheckBox.UseVisualStyleBackColor = true;
			// 
			// mNcoTraceLevelComboBox
			// 
			this.mNcoTraceLevelComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
			this.mNcoTraceLevelComboBox.ControlCommandProcessor = null;
			this.mNcoTraceLevelComboBox.DisableCommand = false;
			this.mNcoTraceLevelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mNcoTraceLevelComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mNcoTraceLevelComboBox.Location = new System.Drawing.Point(31, 211);
			this.mNcoTraceLevelComboBox.Name = "mNcoTraceLevelComboBox";
			this.mNcoTraceLevelComboBox.Size = new System.Drawing.Size(121, 21);
			this.mNcoTraceLevelComboBox.TabIndex = 9;
			this.mNcoTraceLevelComboBox.TraceSerializingForSelectedItemsOnly = false;
			// 
			// mEnableNcoTrace
			// 
			this.mEnableNcoTrace.AutoSize = true;
			this.mEnableNcoTrace.Location = new System.Drawing.Point(6, 188);
			this.mEnableNcoTrace.Name = "mEnableNcoTrace";
			this.mEnableNcoTrace.Size = new System.Drawing.Size(124, 17);
			this.mEnableNcoTrace.TabIndex = 8;
			this.mEnableNcoTrace.Text = "Enable NCO Tracing";
			this.mEnableNcoTrace.TextKey = "chk.usrPref.enableNcoTrace";
			this.mEnableNcoTrace.UseVisualStyleBackColor = true;
			this.mEnableNcoTrace.CheckedChanged += new System.EventHandler(this.mEnableNcoTrace_CheckedChanged);
			// 
			// mDisplayTechnicalNamesCheckBox
			// 
			this.mDisplayTechnicalNamesCheckBox.AutoSize = true;
			this.mDisplayTechnicalNamesCheckBox.Location = new System.Drawing.Point(6, 165);
			this.mDisplayTechnicalNamesCheckBox.Name = "mDisplayTechnicalNamesCheckBox";
			this.mDisplayTechnicalNamesCheckBox.Size = new System.Drawing.Size(146, 17);
			this.mDisplayTechnicalNamesCheckBox.TabIndex = 7;
			this.mDisplayTechnicalNamesCheckBox.Text = "Display Technical Names";
			this.mDisplayTechnicalNamesCheckBox.TextKey = "chk.usrPref.dispTechName";
			this.mDisplayTechnicalNamesCheckBox.UseVisualStyleBackColor = true;
			// 
			// mEnableProfilingCheckBox
			// 
			this.mEnableProfilingCheckBox.AutoSize = true;
			this.mEnableProfilingCheckBox.Location = new System.Drawing.Point(6, 119);
			this.mEnableProfilingCheckBox.Name = "mEnableProfilingCheckBox";
			this.mEnableProfilingCheckBox.Size = new System.Drawing.Size(152, 17);
			this.mEnableProfilingCheckBox.TabIndex = 6;
			this.mEnableProfilingCheckBox.Text = "Enable Workbook Profiling";
			this.mEnableProfilingCheckBox.TextKey = "chk.usrPref.enableProf";
			this.mEnableProfilingCheckBox.UseVisualStyleBackColor = true;
			// 
			// mEnableClientProfilingCheckBox
			// 
			this.mEnableClientProfilingCheckBox.AutoSize = true;
			this.mEnableClientProfilingCheckBox.Location = new System.Drawing.Point(6, 142);
			this.mEnableClientProfilingCheckBox.Name = "mEnableClientProfilingCheckBox";
			this.mEnableClientProfilingCheckBox.Size = new System.Drawing.Size(128, 17);
			this.mEnableClientProfilingCheckBox.TabIndex = 11;
			this.mEnableClientProfilingCheckBox.Text = "Enable Client Profiling";
			this.mEnableClientProfilingCheckBox.TextKey = "chk.usrPref.enableClProf";
			this.mEnableClientProfilingCheckBox.UseVisualStyleBackColor = true;
			// 
			// mEnableBwServerTracingCheckBox
			// 
			this.mEnableBwServerTracingCheckBox.AutoSize = true;
			this.mEnableBwServerTracingCheckBox.Location = new System.Drawing.Point(6, 96);
			this.mEnableBwServerTracingCheckBox.Name = "mEnableBwServerTracingCheckBox";
			this.mEnableBwServerTracingCheckBox.Size = new System.Drawing.Size(153, 17);
			this.mEnableBwServerTracingCheckBox.TabIndex = 5;
			this.mEnableBwServerTracingCheckBox.Text = "Enable BW Server Tracing";
			this.mEnableBwServerTracingCheckBox.TextKey = "chk.usrPref.enableBwTrace";
			this.mEnableBwServerTracingCheckBox.UseVisualStyleBackColor = true;
			// 
			// mOkButton
			// 
			this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mOkButton.BorderColor = System.Drawing.Color.Empty;
			this.mOkButton.ImageListKey = "";
			this.mOkButton.Location = new System.Drawing.Point(395, 376);
			this.mOkButton.Name = "mOkButton";
			this.mOkButton.Size = new System.Drawing.Size(75, 23);
			this.mOkButton.TabIndex = 1;
			this.mOkButton.Text = "OK";
			this.mOkButton.TextKey = "btn.Ok";
			this.mOkButton.UseVisualStyleBackColor = true;
			this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
			// 
			// mCancelButton
			// 
			this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mCancelButton.BorderColor = System.Drawing.Color.Empty;
			this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancelButton.ImageListKey = "";
			this.mCancelButton.Location = new System.Drawing.Point(476, 376);
			this.mCancelButton.Name = "mCancelButton";
			this.mCancelButton.Size = new System.Drawing.Size(75, 23);
			this.mCancelButton.TabIndex = 2;
			this.mCancelButton.Text = "Cancel";
			this.mCancelButton.TextKey = "btn.Cancel";
			this.mCancelButton.UseVisualStyleBackColor = true;
			this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
			// 
			// CnUserPreferencesDialog
			// 
			this.AcceptButton = this.mOkButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.mCancelButton;
			this.ClientSize = new System.Drawing.Size(555, 406);
			this.Controls.Add(this.mCancelButton);
			this.Controls.Add(this.mOkButton);
			this.Controls.Add(this.mSettingsTabControl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CnUserPreferencesDialog";
			this.Text = "Settings";
			this.TextKey = "tit.usrPref";
			this.Load += new System.EventHandler(this.CnUserPreferencesDialog_Load);
			this.mSettingsTabControl.ResumeLayout(false);
			this.mUserSettingsTabPage.ResumeLayout(false);
			this.cnPanelSeveralOptions.ResumeLayout(false);
			this.cnPanelSeveralOptions.PerformLayout();
			this.cnPanelDefWBLoc.ResumeLayout(false);
			this.cnPanelDefWBLoc.PerformLayout();
			this.cnPanelMaxMembers.ResumeLayout(false);
			this.cnPanelMaxMembers.PerformLayout();
			this.mRecentListGroupBox.ResumeLayout(false);
			this.mRecentListGroupBox.PerformLayout();
			this.mAdvancedOptionsTabPageExcel.ResumeLayout(false);
			this.mAdvancedOptionsTabPageExcel.PerformLayout();
			this.mFlowPanelTwoFactor.ResumeLayout(false);
			this.mFlowPanelTwoFactor.PerformLayout();
			this.mFlowPanelAccessMode.ResumeLayout(false);
			this.mFlowPanelAccessMode.PerformLayout();
			this.mFlowPanelBipSso.ResumeLayout(false);
			this.mFlowPanelBipSso.PerformLayout();
			this.mFlowPanelSsoLogon.ResumeLayout(false);
			this.mFlowPanelSsoLogon.PerformLayout();
			this.mFlowPanelTransferHierarchies.ResumeLayout(false);
			this.mFlowPanelTransferHierarchies.PerformLayout();
			this.mFlowPanelTimeDepHierarchies.ResumeLayout(false);
			this.mFlowPanelTimeDepHierarchies.PerformLayout();
			this.mFlowPanelAdvancedMode.ResumeLayout(false);
			this.mFlowPanelAdvancedMode.PerformLayout();
			this.mToolBarGroupBox.ResumeLayout(false);
			this.mToolBarGroupBox.PerformLayout();
			this.mAdvancedOptionsTabPagePowerpoint.ResumeLayout(false);
			this.mAdvancedOptionsTabPagePowerpoint.PerformLayout();
			this.flowPanelForceTwoFactor.ResumeLayout(false);
			this.flowPanelForceTwoFactor.PerformLayout();
			this.flowLayoutBipSsoDialog.ResumeLayout(false);
			this.flowLayoutBipSsoDialog.PerformLayout();
			this.flowPanelSsoDialog.ResumeLayout(false);
			this.flowPanelSsoDialog.PerformLayout();
			this.mPlatformSettingsTabPage.ResumeLayout(false);
			this.mGbSystemReplacement.ResumeLayout(false);
			this.mGbSystemReplacement.PerformLayout();
			this.mWorkbookConversionGroupBox.ResumeLayout(false);
			this.mWorkbookConversionPanel.ResumeLayout(false);
			this.mWorkbookConversionPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mConversionSettingsComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mConversionRefreshWorkbookComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mConversionLogComboBox)).EndInit();
			this.mDocumentCachingGroupBox.ResumeLayout(false);
			this.mDocumentCachingGroupBox.PerformLayout();
			this.mPreferredDocumentStoragePanel.ResumeLayout(false);
			this.mPreferredDocumentStoragePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPreferredDocumentStorageComboBox)).EndInit();
			this.mPreferredPlatformPanel.ResumeLayout(false);
			this.mPreferredPlatformPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPreferredPlatformComboBox)).EndInit();
			this.mWorkbookConversionTabPage.ResumeLayout(false);
			this.mAnalysisViewMigrationBox.ResumeLayout(false);
			this.mAnalysisViewMigrationBox.PerformLayout();
			this.mSupportSettingsTabPage.ResumeLayout(false);
			this.mSupportSettingsTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCpicTraceLevelComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboBoxbLogBehavior)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mNcoTraceLevelComboBox)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion
	}
}
