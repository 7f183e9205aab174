/*
 * Builds and prepares the options dialog where users edit preferences for the Office add-in,
 * spread over user, platform, support, advanced and conversion tabs. The constructor drives the
 * whole setup: it creates the designer controls, wires the document caching handlers, rearranges
 * tabs and group boxes, fills the combo boxes, then shows or removes the workbook conversion tab
 * and finally applies localized texts. The ITypedSetting fields are the state shared with the
 * caller, which hands them in through the public properties. Tab rearrangement runs before the
 * conversion decision, so a later removal of the conversion tab overrides an earlier re-add.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.common.main;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Utils;
using dramevel.ip.bi.pioneer.common.Configuration;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using CnCommonControls = dramevel.ip.bi.pioneer.controls.CommonControls;

namespace dramevel.ip.bi.pioneer.controls.settings
{
    public partial class CnUserPreferencesDialog : CnBaseDialog, ICnCommandEnabledDialog
    {
        #region private member
        #region controls and settings
        /// <summary>
        /// Tab control holding every settings page; tabs are removed and re-added through its
        /// Controls collection, so its order of children decides which pages appear and in what
        /// order.
        /// </summary>
        private CnCommonControls.CnTabControl mSettingsTabControl;

        private TabPage mUserSettingsTabPage;

        private CnCommonControls.CnGroupBox mRecentListGroupBox;
        private CnCommonControls.CnButton mClearRecentListButton;
        private CnCommonControls.CnLabel mNumberOfEntriesInRecentListLabel;
        private CnCommonControls.CnButton mOkButton;
        private CnCommonControls.CnButton mCancelButton;
        private CnCommonControls.CnLabel mNumberOfMembersInSelectorLabel;
        private CnCommonControls.CnTextBoxInteger mNumberOfEntriesInRecentListTextBoxInteger;
        private CnCommonControls.CnCheckBox mEnableBwServerTracingCheckBox;
        private CnCommonControls.CnCheckBox mDisplayTechnicalNamesCheckBox;
        private CnCommonControls.CnCheckBox mEnableProfilingCheckBox;
        private CnCommonControls.CnCheckBox mEnableClientProfilingCheckBox;

        private TabPage mSupportSettingsTabPage;

        private CnCommonControls.CnCheckBox mEnableNcoTrace;

        private TabPage mPlatformSettingsTabPage;
        /// <summary>
        /// Protected rather than private, so derived dialogs can reach the default workbook
        /// location box directly.
        /// </summary>
        protected CnCommonControls.CnCommandTextBox mtbxDefaultWorkbookLocation;


        private CnCommonControls.CnComboBox mNcoTraceLevelComboBox;
        private CnCommonControls.CnPanel cnPanelMaxMembers;
        private CnCommonControls.CnPanel cnPanelDefWBLoc;
        private CnCommonControls.CnTextBoxInteger mNumberOfMembersInSelectorTextBoxInteger;
        private CnCommonControls.CnPanel cnPanelSeveralOptions;
        private CnCommonControls.CnCheckBox mSupportAutomatedOfficeCheckbox;
        private CnCommonControls.CnCheckBox mSimpleModeForDataLayoutCheckBox;
        private CnCommonControls.CnCheckBox mAdditionallyDisplayExcelContextMenuCheckBox;
        /// <summary>
        /// Tooltip descriptions for individual check boxes, kept as fields so they can be attached
        /// to their controls.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.ToolTipInfo mForceBipLogonTooltip;
        private Syncfusion.Windows.Forms.Tools.ToolTipInfo mSsoDialogBipTooltip;
        private Syncfusion.Windows.Forms.Tools.ToolTipInfo mSsoDialogTooltip;
        private Syncfusion.Windows.Forms.Tools.ToolTipInfo mTransferFilterValuesWhileAssigningHierarchyTooltip;

        private CnCommonControls.CnButton mBtnSystemReplacementMigration;
        private CnCommonControls.CnGroupBox mGbSystemReplacement;
        private CnCommonControls.CnLabel mLblSysRep;
        private TabPage mAdvancedOptionsTabPagePowerpoint;
        private CnCommonControls.CnCheckBox mShowSsoLogonDialogCheckboxPpt;
        private CnCommonControls.CnCheckBox mShowSsoLogonDialogCheckboxBipPpt;
        private CnCommonControls.CnCheckBox mAllowChangingAccessModeCheckboxPpt;
        private CnCommonControls.CnLabel mLogfileLabel;
        private CnCommonControls.CnTextBox mLogFilePathTextBox;
        private CnCommonControls.CnButton mLogFilePathExplorerButton;
        private CnCommonControls.CnButton mAdvancedConfigurationBrowserButton;
        private TabPage mWorkbookConversionTabPage;
        private CnCommonControls.CnGroupBox mDocumentCachingGroupBox;
        private CnCommonControls.CnButton mDocumentCachingClearButton;
        private CnCommonControls.CnLabel mDocumentCachingLabel;
        private CnCommonControls.CnButton mDocumentCachingFolderButton;
        private CnCommonControls.CnTextBox mDocumentCachingLocationTextBox;
        private CnCommonControls.CnCheckBox mDocumentCachingEnabledCheckBox;
        private CnCommonControls.CnGroupBox mWorkbookConversionGroupBox;
        private CnCommonControls.CnPanel mWorkbookConversionPanel;
        private CnCommonControls.CnComboBox mConversionSettingsComboBox;
        private CnCommonControls.CnLabel mWorkbookConversionTypeLabel;
        private CnCommonControls.CnComboBox mConversionRefreshWorkbookComboBox;
        private CnCommonControls.CnCheckBox mWorkbookShowSaveDialogAfterConversionCheckbox;
        private CnCommonControls.CnLabel mWorkbookConversionRefreshLabel;
        private CnCommonControls.CnComboBox mConversionLogComboBox;
        private CnCommonControls.CnLabel mConversionLogLabel;
        private CnCommonControls.CnPanel mPreferredPlatformPanel;
        private CnCommonControls.CnPanel mSystemReplacementSpacer;
        private CnCommonControls.CnPanel mWorkbookConversionSpacer;
        private CnCommonControls.CnPanel mDocumentCachingSpacer;
        private CnCommonControls.CnGroupBox mAnalysisViewMigrationBox;
        private CnCommonControls.CnButton mAnalysisViewMigrationButton;
        private CnCommonControls.CnGroupBox mBexConversionGroupOnTab;
        private CnCommonControls.CnPanel mConversionSpacer;
        private CnCommonControls.CnLabel mLaunchMigrationDialogLabel;
        private CnCommonControls.CnCheckBox mForceBipLogonDialogTwoFactorXls;
        private CnCommonControls.CnCheckBox mForceBipDialogTwoFactorPpt;
        private FlowLayoutPanel mFlowPanelTwoFactor;
        private FlowLayoutPanel mFlowPanelBipSso;
        private FlowLayoutPanel mFlowPanelSsoLogon;
        private FlowLayoutPanel flowPanelForceTwoFactor;
        private FlowLayoutPanel flowLayoutBipSsoDialog;
        private FlowLayoutPanel flowPanelSsoDialog;
        private CnCommonControls.CnPanel mPreferredDocumentStoragePanel;
        private CnCommonControls.CnLabel mPreferredDocumentStorageLabel;
        private CnCommonControls.CnComboBox mPreferredDocumentStorageComboBox;
        private CnCommonControls.CnCheckBox mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls;
        private FlowLayoutPanel mFlowPanelTransferHierarchies;
        private CnCommonControls.CnComboBox mCpicTraceLevelComboBox;
        private CnCommonControls.CnCheckBox mEnableCpicTrace;
        private FlowLayoutPanel mFlowPanelAccessMode;
        private FlowLayoutPanel mFlowPanelTimeDepHierarchies;
        private FlowLayoutPanel mFlowPanelAdvancedMode;

        #endregion

        #region member variables

        #region configuration settings

        /// <summary>
        /// Settings objects supplied by the caller through the public properties; the dialog reads
        /// and writes values through them rather than holding plain copies.
        /// </summary>
        private ITypedSetting<int> mRecentListSizeSetting;

        private ITypedSetting<int> mNumbersOfMembersInSelectorSetting;
        private ITypedSetting<bool> mSimpleModeForDataLayoutSetting;
        private ITypedSetting<bool> mAdditionallyDisplayExcelContextMenuSetting;
        private ITypedSetting<int> mEnableBwServerTracingSetting;
        private ITypedSetting<bool> mEnableProfilingSetting;
        private ITypedSetting<bool> mEnableClientProfilingSetting;
        protected CnCommonControls.CnLabel mlblDefaultWorkbook;
        protected CnCommonControls.CnButton mBtnSelectDefaultWorkbook;
        private ITypedSetting<CoeKeyTextDisplay> mDisplayTechnicalNamesSetting;
        private ITypedSetting<bool> mBexAdvancedModeSetting;
        private ITypedSetting<bool> mShowPlanningToolbar;
        private ITypedSetting<bool> mSupportAutomatedOffice;
        private ITypedSetting<string> mDefaultWorkbookPath;
        private ITypedSetting<bool> mShowSuppressedMessagesSetting;
        /// <summary>
        /// The trace levels are held as plain values, not as ITypedSetting objects, so the caller
        /// must read them back from the NcoTraceLevel and CpicTraceLevel properties after the
        /// dialog closes.
        /// </summary>
        private string mNcoTraceLevel;
        private int mCpicTraceLevel;
        private ITypedSetting<bool> mWorkbookShowSaveDialogSetting;
        private ITypedSetting<int> mWorkbookConversionTypeSetting;
        private ITypedSetting<int> mWorkbookConversionLogTypeSetting;

        private CnCommonControls.CnLabel mPreferredPlatformLabel;
        private ITypedSetting<int> mWorkbookConversionRefreshWorkbookTypeSetting;
        /// <summary>
        /// Names of log configuration files and a relative folder part; the folder part is a
        /// verbatim string, so its backslash is a literal path separator.
        /// </summary>
        private const string LOGFILENAME = "Log.config";
        private const string SUPPORT_LOGFILENAME = "Support_log.config";
        private const string CONFIG_FILE_PATH_PART = @"SAP\Cof";

        /// <summary>
        /// Copy of the constructor flag that asks for the workbook conversion settings to be shown.
        /// </summary>
        private bool mEnableWorkbookConversion;
        private ITypedSetting<int> mPreferredPlatform;
        private ITypedSetting<int> mPreferredDocumentStorage;
        private ITypedSetting<bool> mEnablePreferredPlatformSetting;
        private ITypedSetting<bool> mEnablePreferredDocumentStorage;
        private CnCommonControls.CnCheckBox mShowSuppressedMessagesCheckBox;

        private TabPage mAdvancedOptionsTabPageExcel;
        private CnCommonControls.CnGroupBox mToolBarGroupBox;
        private CnCommonControls.CnCheckBox mAllowChangingAccessModeCheckboxXls;
        private CnCommonControls.CnCheckBox mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls;
        private CnCommonControls.CnCheckBox mBExAdvancedModeAdvOptionsCheckboxXls;
        private CnCommonControls.CnCheckBox mEnableResetDataSourceCheckboxXls;
        private CnCommonControls.CnCheckBox mShowCreateWebAppinToolsGroupAdvOptionsCheckboxXls;
        private CnCommonControls.CnCheckBox mShowConvertToFormulaInToolsGroupAdvOptionsCheckboxXls;
        private CnCommonControls.CnCheckBox mShowPlanningToolBarAdvOptionsCheckboxXls;
        private CnCommonControls.CnCheckBox mShowSsoLogonDialogCheckboxXls;
        private CnCommonControls.CnCheckBox mShowSsoLogonDialogCheckboxBipXls;

        private CnCommonControls.CnComboBox mPreferredPlatformComboBox;
        private ITypedSetting<bool> mShowConvertToForumulaInToolsGroup;


        private ITypedSetting<bool> mAllowChangingAccessMode;

        private ITypedSetting<bool> mEnableCommentsSetting;
        private CnCommonControls.CnCheckBox mEnableCommentsCheckbox;
       



        
        private ITypedSetting<bool> mShowCreateWebApplicationInToolsGroup;
        private ITypedSetting<bool> mShowSsoLogonDialog;
        private ITypedSetting<bool> mShowSsoLogonDialogBip;
        private ITypedSetting<bool> mForceBipDialogTwoFactor;
        private ITypedSetting<bool> mEnableResetDataSource;
        private CnCommonControls.CnComboBox mComboBoxbLogBehavior;
        private CnCommonControls.CnLabel mLblLogbehavior;
        private ITypedSetting<bool> mShowAllHierarchies;
        private ITypedSetting<bool> mTransferFilterValuesWhileAssigningHierarchy;
        private ITypedSetting<bool> mIsDocumentCachingActive;

        /// <summary>
        /// Storage choices behind the preferred document storage combo box, kept so a selected
        /// index can be turned back into a storage entry.
        /// </summary>
        private List<CommentStorage> mPreferredDocumentStorageList;


        #endregion

        /// <summary>
        /// Assigned by a field initializer, so the release info is read once, when the dialog
        /// object is created.
        /// </summary>
        readonly IReleaseInfo mReleaseInfo = CrCofGlobals.ReleaseInfo;

        /// <summary>
        /// Maps a preferred platform combo box index to a platform type: indices 0, 1 and 2 all
        /// give PlatformTypes.BW and index 3 gives PlatformTypes.SAC. For example, a selected index
        /// of 2 is stored as BW.
        /// </summary>
        private readonly Dictionary<int, PlatformTypes> preferredPlatformComboBoxIntexToValueMapping = new Dictionary<int, PlatformTypes>
        {
            {0, PlatformTypes.BW },
            {1, PlatformTypes.BW },
            {2, PlatformTypes.BW },
            {3, PlatformTypes.SAC }
        };



        //store initial log file selection
        private LogFileSelection mInitialLogValue;


        #endregion

        #region constructor

        /// <summary>
        /// The flag decides, together with the host Office application, whether the workbook
        /// conversion combo boxes are filled or the conversion tab is removed.
        /// </summary>
        public CnUserPreferencesDialog(bool iShowWorkbookConversionSettings)
            : base()
        {
            // Must run first, because every control field used below is created here and stays
            // null until this call.
            InitializeComponent();
            // Document caching handlers are attached in code, after the controls exist, rather
            // than in the designer file.
            mDocumentCachingClearButton.Click += mDocumentCachingClearButton_Click;
            mDocumentCachingFolderButton.Click += mDocumentCachingFolderButton_Click;
            mDocumentCachingEnabledCheckBox.CheckedChanged += DocumentCachingEnabledCheckBox_CheckedChanged;

            mEnableWorkbookConversion = iShowWorkbookConversionSettings;

            // Runtime setup is skipped in the designer, since it reads the live session and office
            // application.
            if (!DesignMode)
            {
                //Arrange controls 
                ArrangeAccordingToMinorVersion();

                //init commands
                InitializeCommandInfrastructure();
                // Combo box entries are built after the command infrastructure is set up and
                // before SetTexts, so the texts applied last see populated lists.
                BuildNcoTraceLevelEntries();
                BuildCpicTraceLevelEntries();
                BuildPreferredPlatformEntries();
                BuildDocumentStorageEntries(true, true);
                RelocateSystemReplacementButton();
                RelocateFilePathExplorerButton();
                
                // Conversion entries are built only outside PowerPoint and only when the caller
                // asked for them; in every other case the conversion tab is taken out.
                if ((CrSession.Instance.OfficeApplication.ApplicationType != CrConstants.CreMSOfficeApplication.MSPowerpoint)
                    && (iShowWorkbookConversionSettings == true))

                {                   
                    BuildConversionSettingsEntries();
                    BuildConversionRefreshEntries();
                    BuildConversionLogEntries();
                   
                }
                else
                {
                    // ArrangeAccordingToMinorVersion may have re-added the conversion tab, so this
                    // removal is what keeps it hidden in PowerPoint or when the flag is false.
                    HideWorkbookConversion();
                }

                // SetTexts appends spaces to the platform label text, so it must run only once per
                // dialog instance.
                SetTexts();
                // The advanced configuration browser button is hidden after all other setup,
                // whatever the designer set.
                mAdvancedConfigurationBrowserButton.Visible = false;
            }
        }

        /// <summary>
        /// Reshapes the designer layout: it decides whether the conversion tab is present, moves
        /// the conversion panel into the tab's own group box, and removes pages and groups that are
        /// not shown.
        /// </summary>
        private void ArrangeAccordingToMinorVersion()
        {
            //Remove WBC Tab
            mSettingsTabControl.Controls.Remove(mWorkbookConversionTabPage);
            
            //Only add tab for BEX Workbook Conversion for on premise
            if (((CoSession)CnSession.Instance).PreferredPlatform != PlatformTypes.SAC
                || dramevel.ip.bi.pioneer.common.Configuration.ConnectionConfiguration.Instance.EnableSacAsRepository.Value)
            {
                // Controls.Add appends the page after the existing tabs, so when present the
                // conversion tab always comes last. It is added when the preferred platform is not
                // SAC, or when SAC is allowed as a repository.
                mSettingsTabControl.Controls.Add(mWorkbookConversionTabPage);
            }

            // Document Caching needs to be shown on all other tabs now
            mDocumentCachingGroupBox.Visible = true;
            // The caching group and its spacer are made visible on the tabs that carry them.
            mDocumentCachingSpacer.Visible = true;
            
            //Workbook Conversion moved to separate tab
            mWorkbookConversionGroupBox.Visible = false;
            // The panel is taken out of the old group box and placed into the conversion tab's
            // group, so the same combo boxes appear on the dedicated tab and nowhere else.
            mWorkbookConversionGroupBox.Controls.Remove(mWorkbookConversionPanel);
            mWorkbookConversionSpacer.Visible = false;
            mBexConversionGroupOnTab.Controls.Add(mWorkbookConversionPanel);

            //Remove Toolbar Group as it is not used for now
            mAdvancedOptionsTabPageExcel.Controls.Remove(mToolBarGroupBox);

            // The support tab is always removed here, so the support settings page is never shown
            // by this dialog.
            mSettingsTabControl.Controls.Remove(mSupportSettingsTabPage);

            // Transfer hierarchies panel is forced visible regardless of the designer value.
            mFlowPanelTransferHierarchies.Visible = true;


        }
        #endregion

        #region utils

        /// <summary>
        /// Applies localized captions; each call passes a text key and an English default text.
        /// </summary>
        private void SetTexts()
        {
            Text = CoLanguageOptions.GetLocalizedText(
                   "tit.usrPref25", "Options");
            mLblLogbehavior.Text = (CoLanguageOptions.GetLocalizedText(
                   "lbl.logFile.Label", "Log Severity:"));

            mBtnSelectDefaultWorkbook.Text = (CoLanguageOptions.GetLocalizedText(
                   "btn.usrPrefUsrSett.browse", "Browser..."));
            
            // This caption comes from the LocalisationGlobals text source, not from
            // CoLanguageOptions like the others.
            mLogFilePathExplorerButton.Text = (LocalisationGlobals.CofTexts.GetLocalizedText(
                "btn.OpenLogFileFolder", "Open logfile folder"));

            mWorkbookConversionGroupBox.Text = (CoLanguageOptions.GetLocalizedText(
                "grp.usrPref.WbConversion", "BEx Workbook Conversion"));

            mSupportSettingsTabPage.Text = (CoLanguageOptions.GetLocalizedText(
                "ttt.usrPrefSuppSettings", "Support Settings"));

            mUserSettingsTabPage.Text = (CoLanguageOptions.GetLocalizedText(
                "ttt.usrPrefUsrSet", "User Settings"));

            mWorkbookConversionTabPage.Text = (CoLanguageOptions.GetLocalizedText(
                "ttt.usrPref.WbConversion", "BEx Workbook Conversion Settings"));

            mPlatformSettingsTabPage.Text = (CoLanguageOptions.GetLocalizedText(
                "ttt.usrPrefPlatSettings", "Platform Settings"));

            // First holds the long advanced caption, then is overwritten by the short one further
            // down, so only the short text reaches the two advanced tabs.
            string advancedOptionsText = (CoLanguageOptions.GetLocalizedText(
                "ttt.usrPrefAdvOpt", "Advanced Settings"));

            // Shorter tab texts

            mSupportSettingsTabPage.Text = (CoLanguageOptions.GetLocalizedText(
                "ttt.usrPrefSuppSettingsShort", "Support"));

            // These short captions overwrite the long tab texts set just above, so the short form
            // is what the tabs finally show.
            mUserSettingsTabPage.Text = (CoLanguageOptions.GetLocalizedText(
                "ttt.usrPrefUsrSetShort", "User"));

            mWorkbookConversionTabPage.Text = (CoLanguageOptions.GetLocalizedText(
                "ttt.usrPref.Conversion", "Conversion"));

            mBexConversionGroupOnTab.Text = (CoLanguageOptions.GetLocalizedText(
                "ttt.usrPref.WbConversionShort", "BEx Workbook Conversion"));

            mPlatformSettingsTabPage.Text = (CoLanguageOptions.GetLocalizedText(
                "ttt.usrPrefPlatSettingsShort", "Platform"));

            advancedOptionsText = (CoLanguageOptions.GetLocalizedText(
                "ttt.usrPrefAdvOptShort", "Advanced"));

            //Analysis View Migration

            mAnalysisViewMigrationBox.Text = (CoLanguageOptions.GetLocalizedText(
                "tit.launchavmig.Header", "Analysis Views Migration"));

            mAnalysisViewMigrationButton.Text = (CoLanguageOptions.GetLocalizedText(
                "lbl.launchavmig.Launch", "Analysis Views Migration..."));

            mLaunchMigrationDialogLabel.Text = (CoLanguageOptions.GetLocalizedText(
                "lbl.launchavmig.BtnLabel", "Choose the Analysis Views you want to migrate:"));

            // Excel and PowerPoint advanced tabs share one caption.
            mAdvancedOptionsTabPageExcel.Text = advancedOptionsText;
            mAdvancedOptionsTabPagePowerpoint.Text = advancedOptionsText;

            // The label may be null, so the tooltip setup is guarded.
            if (mPreferredPlatformLabel != null)
            {
                // Six trailing spaces are appended on every call, which is why SetTexts runs only
                // once per dialog.
                mPreferredPlatformLabel.Text = mPreferredPlatformLabel.Text + "      ";
                // Tooltip appears with no initial delay and in the Office2007 style without
                // gradient background.
                var sT = new SuperToolTip(this)
                {
                    VisualStyle = SuperToolTip.Appearance.Office2007,
                    GradientBackGround = false,
                    InitialDelay = 0
                };

                // Tooltip content explaining what the Business Warehouse platform covers, with a
                // bold header and localized body text.
                ToolTipInfo bWPlat = new ToolTipInfo();
                bWPlat.BackColor = System.Drawing.SystemColors.Window;
                bWPlat.Header.Text = CoLanguageOptions.GetLocalizedText("lbl.usrPref.PrefPlatBW", "Business Warehouse");
                // Header font is set explicitly as bold 8.25 point.
                bWPlat.Header.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
                bWPlat.Body.Text = CoLanguageOptions.GetLocalizedText(
                       "ttp.platform.bw", "SAP Business Warehouse comprises BW, NetWeaver BW and BW4/HANA");

                sT.SetToolTip(mPreferredPlatformLabel, null); // needed to ensure update of the tooltips
                sT.SetToolTip(mPreferredPlatformLabel, bWPlat);
                sT.ToolTipDuration = 10;
            }

            // Caching captions depend on the host application: Excel says workbook, PowerPoint
            // says presentation, and any other host keeps the designer text.
            if (CrSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSExcel)
            {
                mDocumentCachingGroupBox.Text = (CoLanguageOptions.GetLocalizedText(
                    "grp.usrPref.DocCacheXls", "Workbook Caching"));

                mDocumentCachingEnabledCheckBox.Text = (CoLanguageOptions.GetLocalizedText(
                    "chk.usrPref.EnableDocCacheXls", "Enable Workbook Caching"));
            }
            else if (CrSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSPowerpoint)
            {
                mDocumentCachingGroupBox.Text = (CoLanguageOptions.GetLocalizedText(
                    "grp.usrPref.DocCachePpt", "Presentation Caching"));

                mDocumentCachingEnabledCheckBox.Text = (CoLanguageOptions.GetLocalizedText(
                    "chk.usrPref.EnableDocCachePpt", "Enable Presentation Caching"));
            }
        }
        /// <summary>
        /// Hides the work book conversion tab
        /// </summary>
        private void HideWorkbookConversion()
        {
            // Removing a page that is not in the collection does nothing, so this is harmless when
            // ArrangeAccordingToMinorVersion did not add the tab back.
            mSettingsTabControl.Controls.Remove(mWorkbookConversionTabPage);

        }
        #endregion



        #endregion

        #region public properties

        #region CnUserPreferencesDialog public input properties


        /// <summary>
        /// Input properties let the caller hand in the settings objects before showing the dialog;
        /// each is a plain pass-through to its backing field with no checks, so a null setting
        /// stays null.
        /// </summary>
        public ITypedSetting<CoeKeyTextDisplay> DisplayTechnicalNamesSetting
        {
            get { return mDisplayTechnicalNamesSetting; }
            set { mDisplayTechnicalNamesSetting = value; }
        }

        public ITypedSetting<bool> EnableProfilingSetting
        {
            get { return mEnableProfilingSetting; }
            set { mEnableProfilingSetting = value; }
        }

        public ITypedSetting<bool> EnableClientProfilingSetting
        {
            get { return mEnableClientProfilingSetting; }
            set { mEnableClientProfilingSetting = value; }
        }

        public ITypedSetting<bool> ShowSuppressedMessages
        {
            get { return mShowSuppressedMessagesSetting; }
            set { mShowSuppressedMessagesSetting = value; }
        }

        public ITypedSetting<int> EnableBwServerTracingSetting
        {
            get { return mEnableBwServerTracingSetting; }
            set { mEnableBwServerTracingSetting = value; }
        }

        public ITypedSetting<string> DefaultWorkbookPath
        {
            get { return mDefaultWorkbookPath; }
            set { mDefaultWorkbookPath = value; }
        }

        public ITypedSetting<bool> AdditionallyDisplayExcelContextMenuSetting
        {
            get { return mAdditionallyDisplayExcelContextMenuSetting; }
            set { mAdditionallyDisplayExcelContextMenuSetting = value; }
        }

        public ITypedSetting<bool> SimpleModeForDataLayoutSetting
        {
            get { return mSimpleModeForDataLayoutSetting; }
            set { mSimpleModeForDataLayoutSetting = value; }
        }

        public ITypedSetting<int> NumbersOfMembersInSelectorSetting
        {
            get { return mNumbersOfMembersInSelectorSetting; }
            set { mNumbersOfMembersInSelectorSetting = value; }
        }


        /// <summary>
        /// Recent list size setting, paired with the integer text box for the number of entries in
        /// the recent list.
        /// </summary>
        public ITypedSetting<int> RecentListSizeSetting
        {
            get { return mRecentListSizeSetting; }
            set { mRecentListSizeSetting = value; }
        }


        public ITypedSetting<bool> BexAdvancedMode
        {
            get { return mBexAdvancedModeSetting; }
            set { mBexAdvancedModeSetting = value; }
        }

        public ITypedSetting<bool> ShowPlanningToolbar
        {
            get { return mShowPlanningToolbar; }
            set { mShowPlanningToolbar = value; }
        }



        public ITypedSetting<bool> SupportAutomatedOffice
        {
            get { return mSupportAutomatedOffice; }
            set { mSupportAutomatedOffice = value; }
        }

        /// <summary>
        /// NCO trace level as text, a plain value that the caller reads back, unlike the setting
        /// objects above.
        /// </summary>
        public string NcoTraceLevel
        {
            get { return mNcoTraceLevel; }
            set { mNcoTraceLevel = value; }
        }

        /// <summary>
        /// CPIC trace level as an integer, likewise a plain value rather than a setting object.
        /// </summary>
        public int CpicTraceLevel
        {
            get { return mCpicTraceLevel; }
            set { mCpicTraceLevel = value; }
        }

        public ITypedSetting<bool> ShowWorkbookSaveDialog
        {
            get { return mWorkbookShowSaveDialogSetting; }
            set { mWorkbookShowSaveDialogSetting = value; }
        }
        #endregion
        #endregion
    }
}
