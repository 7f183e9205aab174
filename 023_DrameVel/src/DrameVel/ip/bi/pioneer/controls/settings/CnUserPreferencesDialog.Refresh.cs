/*
 * Copies stored preference settings into the user-preferences dialog's controls so the dialog
 * shows their current values. RefreshEntries reads each ITypedSetting field. When a setting object
 * is missing, its control is usually disabled or hidden; otherwise the control is filled and
 * enabled. Host-specific parts are handed to RefreshEntries* helpers, which pick the Excel or
 * PowerPoint copy of a checkbox from CrSession's office application type. RefreshEntries also
 * removes the tab pages that do not apply to the running host. The Build* methods fill combo boxes
 * whose item order must line up with the integer setting values, because RefreshEntries uses those
 * values directly as SelectedIndex; GetSelectedPreferredDocumentStorage reads a selection back
 * through the parallel storage list.
 */
namespace dramevel.ip.bi.pioneer.controls.settings
{
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.Configuration;
    using dramevel.ip.bi.pioneer.common.Images;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.main;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.common.utils.display;
    using dramevel.ip.bi.pioneer.controls.CommonControls;
    using dramevel.ip.bi.pioneer.controls.commands;
    using dramevel.ip.bi.pioneer.controls.main;
    using dramevel.ip.bi.pioneer.controls.UIFramework;
    using dramevel.ip.bi.pioneer.core.documents;
    using dramevel.ip.bi.pioneer.core.documents.caching;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.utils;
    using DrameVel.Cof.Interfaces.Configuration;
    using DrameVel.Cof.Interfaces.Logging;
    using Syncfusion.Windows.Forms.Tools;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Windows.Forms;
    using Application = System.Windows.Application;

    public partial class CnUserPreferencesDialog : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
    {
        /// <summary>
        /// Workbook type to be used for conversion.
        /// </summary>
        public ITypedSetting<int> WorkbookConversionType
        {
            // The setters in this group only swap the stored setting reference and touch no
            // control. A newly assigned setting becomes visible in the dialog only on the next
            // RefreshEntries call.
            get
            {
                return mWorkbookConversionTypeSetting;
            }
            set
            {
                mWorkbookConversionTypeSetting = value;
            }
        }

        /// <summary>
        /// Log type to be used for conversion.
        /// </summary>
        public ITypedSetting<int> WorkbookConversionLogType
        {
            get
            {
                return mWorkbookConversionLogTypeSetting;
            }
            set
            {
                mWorkbookConversionLogTypeSetting = value;
            }
        }

        /// <summary>
        /// Workbook type to be used for refreshing.
        /// </summary>
        public ITypedSetting<int> WorkbookConversionRefreshWorkbookType
        {
            get
            {
                return mWorkbookConversionRefreshWorkbookTypeSetting;
            }
            set
            {
                mWorkbookConversionRefreshWorkbookTypeSetting = value;
            }
        }

        /// <summary>
        /// Setting to maintain the Preferred Platform
        /// </summary>
        public ITypedSetting<int> PreferredPlatform
        {
            get
            {
                return mPreferredPlatform;
            }
            set
            {
                mPreferredPlatform = value;
            }
        }

        /// <summary>
        /// Setting to maintain if PreferredPlatform is enabled
        /// </summary>
        public ITypedSetting<bool> EnablePreferredPlatformSetting
        {
            get
            {
                return mEnablePreferredPlatformSetting;
            }
            set
            {
                mEnablePreferredPlatformSetting = value;
            }
        }


        /// <summary>
        /// Setting to maintain the PreferredDocumentStorage
        /// </summary>
        public ITypedSetting<int> PreferredDocumentStorage
        {
            get
            {
                return mPreferredDocumentStorage;
            }
            set
            {
                mPreferredDocumentStorage = value;
            }
        }

        /// <summary>
        /// Setting to maintain if PreferredDocumentStorage is enabled
        /// </summary>
        public ITypedSetting<bool> EnablePreferredDocumentStorage
        {
            get
            {
                return mEnablePreferredDocumentStorage;
            }
            set
            {
                mEnablePreferredDocumentStorage = value;
            }
        }

        /// <summary>
        /// Setting to maintain if "Convert to Formula" is available via ribbon menus.
        /// </summary>
        public ITypedSetting<bool> ShowConvertToForumulaInToolsGroup
        {
            get
            {
                return mShowConvertToForumulaInToolsGroup;
            }
            set
            {
                mShowConvertToForumulaInToolsGroup = value;
            }
        }

        /// <summary>
        /// Setting to maintain if "Change Access Mode..." is available via ribbon menus.
        /// </summary>
        public ITypedSetting<bool> AllowChangingAccessMode
        {
            get
            {
                return mAllowChangingAccessMode;
            }
            set
            {
                mAllowChangingAccessMode = value;
            }
        }

        /// <summary>
        /// Setting to maintain if comments are available in Analysis Edit Mode.
        /// </summary>
        public ITypedSetting<bool> EnableComments
        {
            get
            {
                return mEnableCommentsSetting;
            }
            set
            {
                mEnableCommentsSetting = value;
            }
        }

        /// <summary>
        /// Setting to maintain if "Create Web Application..." is available via ribbon menus.
        /// </summary>
        public ITypedSetting<bool> ShowCreateWebApplicationInToolsGroup
        {
            get
            {
                return mShowCreateWebApplicationInToolsGroup;
            }
            set
            {
                mShowCreateWebApplicationInToolsGroup = value;
            }
        }

        /// <summary>
        /// Setting to see if user wants to show SSO logon dialog.
        /// </summary>
        public ITypedSetting<bool> ShowSsoLogonDialog
        {
            get
            {
                return mShowSsoLogonDialog;
            }
            set
            {
                mShowSsoLogonDialog = value;
            }
        }

        /// <summary>
        /// Setting to see if user wants to show SSO logon dialog for BIP
        /// </summary>
        public ITypedSetting<bool> ShowSsoLogonDialogBip
        {
            get
            {
                return mShowSsoLogonDialogBip;
            }
            set
            {
                mShowSsoLogonDialogBip = value;
            }
        }

        /// <summary>
        /// Setting to check if we want to skip logon to BIP dialog.
        /// </summary>
        public ITypedSetting<bool> SkipLogonToBipDialog
        {
            // Unlike the other settings here, this one is an auto-property with no m-prefixed
            // backing field, and none of the refresh methods in this class read it.
            get;
            set;
        }

        /// <summary>
        /// Setting if user wants to always show 2Factor logon dialog
        /// </summary>
        public ITypedSetting<bool> ForceBipDialogTwoFactor
        {
            get
            {
                return mForceBipDialogTwoFactor;
            }
            set
            {
                mForceBipDialogTwoFactor = value;
            }
        }

        /// <summary>
        /// Exposes the reset-data-source setting field; none of the refresh methods in this class
        /// map it onto a control.
        /// </summary>
        public ITypedSetting<bool> EnableResetDataSource
        {
            get
            {
                return mEnableResetDataSource;
            }
            set
            {
                mEnableResetDataSource = value;
            }
        }

        /// <summary>
        /// Setting to show all time dependent hierarchies in Analysis tab.
        /// </summary>
        public ITypedSetting<bool> ShowAllHierarchies
        {
            get
            {
                return mShowAllHierarchies;
            }
            set
            {
                mShowAllHierarchies = value;
            }
        }

        /// <summary>
        /// Setting to transfer the filter values when a flat or different hierarchy is assigned.
        /// </summary>
        public ITypedSetting<bool> TransferFilterValuesWhileAssigningHierarchy
        {
            get
            {
                return mTransferFilterValuesWhileAssigningHierarchy;
            }
            set
            {
                mTransferFilterValuesWhileAssigningHierarchy = value;
            }
        }

        /// <summary>
        /// Setting to specify if document caching is active.
        /// </summary>
        public ITypedSetting<bool> IsDocumentCachingActive
        {
            get
            {
                return mIsDocumentCachingActive;
            }
            set
            {
                mIsDocumentCachingActive = value;
            }
        }

        /// <summary>
        /// Refresh the GUI entries.
        /// </summary>
        public void RefreshEntries()
        {
            // Both preparation steps run before any setting value is copied into a control.
            PrepareLogBehaviorComboBox();

            PrepareSystemReplacementMigration();

            // recent list
            if (mRecentListSizeSetting != null)
            {
                // The setting's Value is shown as text. When the setting is null, only Enabled is
                // cleared and the text box keeps whatever text it had before; the other branches
                // below follow the same rule.
                mNumberOfEntriesInRecentListTextBoxInteger.Text = mRecentListSizeSetting.Value.ToString();
                mNumberOfEntriesInRecentListTextBoxInteger.Enabled = true;
            }
            else
            {
                mNumberOfEntriesInRecentListTextBoxInteger.Enabled = false;
            }

            // members in selector list
            if (mNumbersOfMembersInSelectorSetting != null)
            {
                mNumberOfMembersInSelectorTextBoxInteger.Text = mNumbersOfMembersInSelectorSetting.Value.ToString();
                mNumberOfMembersInSelectorTextBoxInteger.Enabled = true;
            }
            else
            {
                mNumberOfMembersInSelectorTextBoxInteger.Enabled = false;
            }

            // simple mode
            if (mSimpleModeForDataLayoutSetting != null)
            {
                mSimpleModeForDataLayoutCheckBox.Checked = mSimpleModeForDataLayoutSetting.Value;
                mSimpleModeForDataLayoutCheckBox.Enabled = true;
            }
            else
            {
                mSimpleModeForDataLayoutCheckBox.Enabled = false;
            }

            // Excel context menu

            if (mAdditionallyDisplayExcelContextMenuSetting != null)
            {
                mAdditionallyDisplayExcelContextMenuCheckBox.Checked = mAdditionallyDisplayExcelContextMenuSetting.Value;
                mAdditionallyDisplayExcelContextMenuCheckBox.Enabled = true;
            }
            else
            {
                mAdditionallyDisplayExcelContextMenuCheckBox.Enabled = false;
            }

            // ExpandEnvironmentVariables replaces each %NAME% token with the current value of that
            // variable and leaves unknown names unchanged, so the text box shows a concrete folder
            // path.
            string lLogFolderPath = TraceLog.GetDefaultLogFolderPath(AoPluginLogCategory.Default, true);
            mLogFilePathTextBox.Text = Environment.ExpandEnvironmentVariables(lLogFolderPath);

            // BEX tracing
            if (mEnableBwServerTracingSetting != null)
            {
                // The setting is an integer, and any nonzero value counts as enabled: a value of 2
                // checks the box, while 0 leaves it unchecked.
                mEnableBwServerTracingCheckBox.Checked = mEnableBwServerTracingSetting.Value != 0;
                mEnableBwServerTracingCheckBox.Enabled = true;
            }
            else
            {
                mEnableBwServerTracingCheckBox.Enabled = false;
            }

            // Profiling
            if (mEnableProfilingSetting != null)
            {
                mEnableProfilingCheckBox.Checked = mEnableProfilingSetting.Value;
                mEnableProfilingCheckBox.Enabled = true;
            }
            else
            {
                mEnableProfilingCheckBox.Enabled = false;
            }

            // ClientProfiling
            if (mEnableClientProfilingSetting != null)
            {
                mEnableClientProfilingCheckBox.Checked = mEnableClientProfilingSetting.Value;
                mEnableClientProfilingCheckBox.Enabled = true;
            }
            else
            {
                mEnableClientProfilingCheckBox.Enabled = false;
            }

            // show suppressed messages
            mShowSuppressedMessagesCheckBox.Visible = true;
            // Visible is forced to true on every refresh, whether or not the setting exists; a
            // missing setting only disables the box.
            if (mShowSuppressedMessagesSetting != null)
            {
                mShowSuppressedMessagesCheckBox.Checked = mShowSuppressedMessagesSetting.Value;
                mShowSuppressedMessagesCheckBox.Enabled = true;
            }
            else
            {
                mShowSuppressedMessagesCheckBox.Enabled = false;
            }

            // Default Workbook Location
            if (mDefaultWorkbookPath != null && mDefaultWorkbookPath.Value != null)
            {
                // The text box is written only when both the setting and its value are non-null,
                // so a null value keeps the previous text, while an empty string clears it.
                mtbxDefaultWorkbookLocation.Text = mDefaultWorkbookPath.Value;
            }

            // Display technical entries
            if (mDisplayTechnicalNamesSetting != null)
            {
                // The box is checked only when the display mode equals CoeKeyTextDisplay.Key;
                // every other display value unchecks it.
                mDisplayTechnicalNamesCheckBox.Checked = mDisplayTechnicalNamesSetting.Value == CoeKeyTextDisplay.Key;
                mDisplayTechnicalNamesCheckBox.Enabled = true;
            }
            else
            {
                mDisplayTechnicalNamesCheckBox.Enabled = false;
            }

            // display ServerTrace level
            if (mNcoTraceLevel != null)
            {
                // mNcoTraceLevel holds the trace level as a string. Parsing "3" checks the box and
                // selects the entry whose TraceLevel is 3, then enables the combo. Input such as
                // "0", "-1" or "abc" leaves the box unchecked, index 0 selected and the combo
                // disabled.
                uint lTraceLevel = 0;

                mEnableNcoTrace.Checked = false;
                // The checkbox, selection and Enabled state are reset first so that a selection
                // from an earlier refresh cannot survive. BuildNcoTraceLevelEntries must already
                // have filled the combo, because setting SelectedIndex to 0 on an empty ComboBox
                // throws ArgumentOutOfRangeException.
                mNcoTraceLevelComboBox.SelectedIndex = 0;    // default: <none>
                mNcoTraceLevelComboBox.Enabled = false;
                mNcoTraceLevelComboBox.Visible = true; // valid for all systems for demo purposes

                // check whether trace is enabled at all and select corresponding entry in the dropdown list
                if (UInt32.TryParse(mNcoTraceLevel, out lTraceLevel) == true && lTraceLevel > 0)
                {
                    mEnableNcoTrace.Checked = true;

                    // Every item is cast to NcoTraceLevelEntry. If a level such as 7 parses but
                    // has no matching entry, the checkbox stays checked while the combo stays at
                    // index 0 and disabled.
                    foreach (NcoTraceLevelEntry lTraceLevelEntry in mNcoTraceLevelComboBox.Items)
                    {
                        if (lTraceLevel == lTraceLevelEntry.TraceLevel)
                        {
                            mNcoTraceLevelComboBox.SelectedItem = lTraceLevelEntry;
                            mNcoTraceLevelComboBox.Enabled = true;
                            break;
                        }
                    }
                }
            }

            /*
             * Also display CPI-C trace level
             */

            mEnableCpicTrace.Checked = mCpicTraceLevel > 0;
            // The checkbox state comes from the raw level before it is clamped below. As with the
            // NCo combo, BuildCpicTraceLevelEntries must have run first, or SelectedIndex 0 throws
            // on an empty combo.
            mCpicTraceLevelComboBox.SelectedIndex = 0;    // default: <none>
            mCpicTraceLevelComboBox.Enabled = false;

            // check whether trace is enabled at all and select corresponding entry in the dropdown list
            if (mCpicTraceLevel > 0)
            {
                // The clamp writes back into the field itself, so later reads see the capped
                // value: a stored level of 5 becomes 3 and selects the entry whose TraceLevel is
                // 3.
                if (mCpicTraceLevel > 3)
                {
                    mCpicTraceLevel = 3;    // max. value for CPI-C trace
                }

                foreach (NcoTraceLevelEntry lTraceLevelEntry in mCpicTraceLevelComboBox.Items)
                {
                    if (mCpicTraceLevel == lTraceLevelEntry.TraceLevel)
                    {
                        mCpicTraceLevelComboBox.SelectedItem = lTraceLevelEntry;
                        mCpicTraceLevelComboBox.Enabled = true;
                        break;
                    }
                }
            }

            // enable automated office dialogs
            mSupportAutomatedOfficeCheckbox.Visible = true; // valid for all systems for demo purposes
            // The Checked value is still loaded here, even though the checkbox is hidden again
            // near the end of this method.
            if (mSupportAutomatedOffice != null)
            {
                mSupportAutomatedOfficeCheckbox.Checked = mSupportAutomatedOffice.Value;
                mSupportAutomatedOfficeCheckbox.Enabled = true;
            }
            else
            {
                mSupportAutomatedOfficeCheckbox.Enabled = false;
            }

            // BEx Advanced mode
            RefreshEntriesBExAdvancedModeSetting();

            // Time dependent hierarchies
            RefreshEntriesShowAllHierarchiesSetting();

            // Transfer filter values with hierarchy
            RefreshEntriesTransferFilterValuesWhileAssigningHierarchySetting();

            // Change Access Mode
            RefreshEntriesAllowChangingAccessModeSetting();

            // SSO Logon Dialog
            RefreshEntriesShowSsoLogonDialog();

            // SSO Logon Dialog BIP
            RefreshEntriesShowSsoLogonDialogBip();

            // BIP Logon Dialog 2factor
            RefreshEntriesForceBipDialogTwoFactor();

            // Visibility of Default Workbook Location
            if (mDefaultWorkbookPath != null)
            {
                // Panel visibility depends only on whether the setting object exists, not on its
                // value; a setting with a null path still shows the panel.
                cnPanelDefWBLoc.Visible = true;
            }
            else
            {
                cnPanelDefWBLoc.Visible = false;
            }

            // PreferredPlatform
            if (mPreferredPlatform != null)
            {
                // For SAC, the enum value is not a combo index, so its position is looked
                // up in the index-to-value map. If no entry matches, FirstOrDefault returns key 0
                // and the first item is selected.
                if (mPreferredPlatform.Value == (int)PlatformTypes.SAC)
                {
                    int lSelectedIndex = preferredPlatformComboBoxIntexToValueMapping.FirstOrDefault(x => x.Value == PlatformTypes.SAC).Key;
                    mPreferredPlatformComboBox.SelectedIndex = lSelectedIndex;
                }
                else
                {
                    // Any platform other than SAC is used directly as the combo index, so a stored
                    // value of 1 selects the second item.
                    mPreferredPlatformComboBox.SelectedIndex = mPreferredPlatform.Value;
                }

                mPreferredPlatformPanel.Visible = true;

                // If the PreferredPlatform is disabled then don't display the PreferredPlatform setting
                if (mEnablePreferredPlatformSetting != null && !mEnablePreferredPlatformSetting.Value)
                {
                    // With the platform choice switched off, its panel is hidden and the
                    // system-replacement group box moves up to sit 11 pixels below the
                    // document-caching group box, keeping its X position. For example, a caching
                    // box whose Bottom is 200 places the group box at Y 211.
                    mPreferredPlatformComboBox.Enabled = false;
                    mPreferredPlatformPanel.Visible = false;
                    mGbSystemReplacement.Location = new Point(mGbSystemReplacement.Location.X, mDocumentCachingGroupBox.Bottom + 11);
                }
            }
            else
            {
                // A missing platform setting selects the first combo item.
                mPreferredPlatformComboBox.SelectedIndex = 0;
            }

            // Document Storage
            RefreshEntriesDocumentStorage();

            #region Workbook conversion 
            // Conversion controls are filled only when conversion is enabled and the host is not
            // PowerPoint; otherwise they keep their current state.
            if (mEnableWorkbookConversion && CrSession.Instance.OfficeApplication.ApplicationType != CrConstants.CreMSOfficeApplication.MSPowerpoint)
            {
                if (mWorkbookShowSaveDialogSetting != null)
                {
                    mWorkbookShowSaveDialogAfterConversionCheckbox.Checked = mWorkbookShowSaveDialogSetting.Value;
                }
                else
                {
                    // A missing show-save-dialog setting makes the checkbox default to checked.
                    mWorkbookShowSaveDialogAfterConversionCheckbox.Checked = true;
                }

                // Stored integers are used directly as combo indices and follow the order set in
                // the Build* methods. A conversion type of 2 selects "Convert data sources only",
                // and a log type of 1 selects "Show on new visible worksheet".
                mConversionSettingsComboBox.SelectedIndex = mWorkbookConversionTypeSetting.Value;
                mConversionLogComboBox.SelectedIndex = mWorkbookConversionLogTypeSetting.Value;
                mConversionRefreshWorkbookComboBox.SelectedIndex = mWorkbookConversionRefreshWorkbookTypeSetting.Value;
            }
            #endregion 

            // Hide the options that only apply to PowerPoint
            bool lIsExcel = CrSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSExcel;
            // The PowerPoint tab is removed in Excel, and also in other hosts when the preferred
            // platform is SAC. Removing a page that is already gone from Controls has no
            // effect, so calling this refresh repeatedly is harmless.
            bool lisPrefPlatformPpt = CnSession.Instance.PreferredPlatform == PlatformTypes.SAC;
            // The SAC test reads the session-wide preferred platform, not the mPreferredPlatform
            // setting shown in this dialog. In PowerPoint with SAC preferred, this removal and the
            // next one both apply, so both advanced tabs disappear.
            if (lIsExcel == true || lisPrefPlatformPpt)
            {
                mSettingsTabControl.Controls.Remove(mAdvancedOptionsTabPagePowerpoint);
            }

            // Hide the options that only apply to Excel
            if (lIsExcel == false)
            {
                // Any host that is not Excel loses the Excel tab. An Excel host therefore keeps
                // only the Excel tab, and PowerPoint without SAC keeps only the PowerPoint tab.
                mSettingsTabControl.Controls.Remove(mAdvancedOptionsTabPageExcel);
            }

            // hide currently unused option
            mSupportAutomatedOfficeCheckbox.Visible = false;

            #region Document Caching

            // The cache folder path is displayed even when the folder does not exist on disk.
            string lDocumentCachingFolder = CrDocumentCachingService.GetCacheFolderPath();
            mDocumentCachingLocationTextBox.Text = lDocumentCachingFolder;

            DirectoryInfo lDocumentCachingFolderDirectory = new DirectoryInfo(lDocumentCachingFolder);

            if (lDocumentCachingFolderDirectory.Exists)
            {
                // The clear button is enabled only when the cache folder holds at least one
                // subdirectory; files lying directly in the folder do not count. When the folder
                // is absent, the button keeps its previous Enabled state.
                mDocumentCachingClearButton.Enabled =
                    lDocumentCachingFolderDirectory.GetDirectories().Any();
            }

            // The checkbox follows the global document configuration rather than the
            // mIsDocumentCachingActive field, and the folder button is enabled together with it.
            if (DocumentConfiguration.Instance.IsCachingDocuments.Value)
            {
                mDocumentCachingEnabledCheckBox.Checked = true;
                mDocumentCachingFolderButton.Enabled = true;
            }
            else
            {
                mDocumentCachingEnabledCheckBox.Checked = false;
                mDocumentCachingFolderButton.Enabled = false;
            }
            #endregion
        }

        /// <summary>
        /// Updates only one of the two SSO checkboxes, chosen by whether the host is PowerPoint;
        /// any other host gets the Xls checkbox. A missing setting unchecks the box. Each call
        /// builds a new ToolTipInfo, stores it in mSsoDialogTooltip and attaches it through a new
        /// SuperToolTip owned by this form. The info icon is then added next to the chosen
        /// checkbox.
        /// </summary>
        private void RefreshEntriesShowSsoLogonDialog()
        {
            bool lIsPowerPoint = CrSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSPowerpoint;
            bool lIsShowSsoLogonDialog = mShowSsoLogonDialog != null && mShowSsoLogonDialog.Value;

            mSsoDialogTooltip = new ToolTipInfo();
            mSsoDialogTooltip.BackColor = SystemColors.Window;
            mSsoDialogTooltip.Header.Text = CoLanguageOptions.GetLocalizedText("chk.showSsoLogonDialog", "Allow Client and Language Selection for SSO Logon");
            mSsoDialogTooltip.Header.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            mSsoDialogTooltip.Body.Text = CoLanguageOptions.GetLocalizedText("ttp.SsoLogonDialog.Body", "Logon dialog box appears when using SSO with BW systems (locally or on the SAP NetWeaver platform)\r\n in order to change the client and the logon language.");
            SuperToolTip lSuperToolTip = new SuperToolTip(this);
            lSuperToolTip.VisualStyle = SuperToolTip.Appearance.Office2003;
            lSuperToolTip.GradientBackGround = false;
            lSuperToolTip.InitialDelay = 0;

            if (lIsPowerPoint)
            {
                mShowSsoLogonDialogCheckboxPpt.Checked = lIsShowSsoLogonDialog;
                lSuperToolTip.SetToolTip(mShowSsoLogonDialogCheckboxPpt, mSsoDialogTooltip);
                AddInfoIcon(mShowSsoLogonDialogCheckboxPpt);
            }
            else
            {
                mShowSsoLogonDialogCheckboxXls.Checked = lIsShowSsoLogonDialog;
                lSuperToolTip.SetToolTip(mShowSsoLogonDialogCheckboxXls, mSsoDialogTooltip);
                AddInfoIcon(mShowSsoLogonDialogCheckboxXls);
            }
        }

        /// <summary>
        /// Follows the same pattern as the plain SSO refresh, but for the BIP checkbox pair. Each
        /// call builds and stores a new ToolTipInfo in mSsoDialogBipTooltip. A missing setting
        /// leaves the chosen checkbox unchecked.
        /// </summary>
        private void RefreshEntriesShowSsoLogonDialogBip()
        {
            bool lIsPowerPoint = CrSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSPowerpoint;
            bool lIsShowSsoLogonDialogBip = mShowSsoLogonDialogBip != null && mShowSsoLogonDialogBip.Value;

            mSsoDialogBipTooltip = new ToolTipInfo();
            mSsoDialogBipTooltip.BackColor = SystemColors.Window;
            mSsoDialogBipTooltip.Header.Text = CoLanguageOptions.GetLocalizedText("chk.showSsoLogonDialogBip", "Force Logon Dialog for SSO Logon on BIP");
            mSsoDialogBipTooltip.Header.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            mSsoDialogBipTooltip.Body.Text = CoLanguageOptions.GetLocalizedText("ttp.BipSsoLogonDialog.Body", "Logon dialog box appears when using SSO with the BI platform in order to select one of the available BI platforms.");
            SuperToolTip lSuperToolTip = new SuperToolTip(this);
            lSuperToolTip.VisualStyle = SuperToolTip.Appearance.Office2003;
            lSuperToolTip.GradientBackGround = false;
            lSuperToolTip.InitialDelay = 0;

            if (lIsPowerPoint)
            {
                mShowSsoLogonDialogCheckboxBipPpt.Checked = lIsShowSsoLogonDialogBip;
                lSuperToolTip.SetToolTip(mShowSsoLogonDialogCheckboxBipPpt, mSsoDialogBipTooltip);
                AddInfoIcon(mShowSsoLogonDialogCheckboxBipPpt);
            }
            else
            {
                mShowSsoLogonDialogCheckboxBipXls.Checked = lIsShowSsoLogonDialogBip;
                lSuperToolTip.SetToolTip(mShowSsoLogonDialogCheckboxBipXls, mSsoDialogBipTooltip);
                AddInfoIcon(mShowSsoLogonDialogCheckboxBipXls);
            }
        }

        /// <summary>
        /// Sets the checked state of the host's two-factor checkbox, then shows it only when a
        /// two-factor URL is configured. The tooltip, the info icon and the tooltip duration are
        /// applied only in that configured case.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Syncfusion.Windows.Forms.Tools.ToolTipInfo.set_SubHeader(System.String)", Justification = "There is no problem with localization.")]
        private void RefreshEntriesForceBipDialogTwoFactor()
        {
            bool lIsPowerPoint = CrSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSPowerpoint;
            bool lIsForceBipDialogTwoFactor = mForceBipDialogTwoFactor != null && mForceBipDialogTwoFactor.Value;

            // 2factor authentication is only used if a url is set. If not, hide this option.
            BoeConfiguration lBoeConfig = new BoeConfiguration();
            // A null or empty URL hides the checkbox, although its Checked value is still written
            // below. The configuration is read from a newly created BoeConfiguration on every
            // refresh.
            bool l2factorAuthenticationSystemSet = !string.IsNullOrEmpty(lBoeConfig.TwoFactorAuthenticationUrl.Value);

            if (lIsPowerPoint == true)
            {
                mForceBipDialogTwoFactorPpt.Checked = lIsForceBipDialogTwoFactor;
                mForceBipDialogTwoFactorPpt.Visible = l2factorAuthenticationSystemSet;
            }
            else
            {
                mForceBipLogonDialogTwoFactorXls.Checked = lIsForceBipDialogTwoFactor;
                mForceBipLogonDialogTwoFactorXls.Visible = l2factorAuthenticationSystemSet;
            }

            if (l2factorAuthenticationSystemSet == true)
            {
                mForceBipLogonTooltip = new ToolTipInfo();
                mForceBipLogonTooltip.BackColor = SystemColors.Window;
                mForceBipLogonTooltip.Header.Text = CoLanguageOptions.GetLocalizedText("chk.ForceBIPLogon2Factor", "Force Logon Dialog for 2factor Authentication");
                mForceBipLogonTooltip.Header.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                mForceBipLogonTooltip.Body.Text = CoLanguageOptions.GetLocalizedText("ttp.ForceBIPLogon2FactorTip.Body", "Logon dialog box appears when using 2factor authentication with the BI platform\r\n in order to select one of the available BI platforms or a different authentication.");
                SuperToolTip lSuperToolTip = new SuperToolTip(this);
                lSuperToolTip.VisualStyle = SuperToolTip.Appearance.Office2003;
                lSuperToolTip.GradientBackGround = false;
                lSuperToolTip.InitialDelay = 0;

                if (lIsPowerPoint == true)
                {
                    lSuperToolTip.SetToolTip(mForceBipDialogTwoFactorPpt, mForceBipLogonTooltip);
                    AddInfoIcon(mForceBipDialogTwoFactorPpt);
                }
                else
                {
                    AddInfoIcon(mForceBipLogonDialogTwoFactorXls);
                    lSuperToolTip.SetToolTip(mForceBipLogonDialogTwoFactorXls, mForceBipLogonTooltip);
                }

                // The duration is set on the SuperToolTip after both tooltips have been attached.
                lSuperToolTip.ToolTipDuration = 10;
            }
        }

        /// <summary>
        /// Puts the shared tooltip image on the checkbox and aligns it middle-right, so the image
        /// marks the boxes that carry a SuperToolTip. Every tooltip-building refresh helper in this
        /// class calls it.
        /// </summary>
        private void AddInfoIcon(CnCheckBox iCheckBox)
        {
            iCheckBox.Image = CoSharedImageList.GetImageByName("General_Tooltip12in16".Replace('.', '_')); //get the image that are form resource file with correct naming convention
            iCheckBox.ImageAlign = ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// This helper branches on Excel, whereas the SSO helpers branch on PowerPoint. In a host
        /// that is neither, it updates the Ppt checkbox while those helpers update the Xls one. A
        /// missing setting unchecks the box.
        /// </summary>
        private void RefreshEntriesAllowChangingAccessModeSetting()
        {
            bool lIsExcel = CrSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSExcel;
            bool lAllowChangingAccessMode = mAllowChangingAccessMode != null && mAllowChangingAccessMode.Value;

            if (lIsExcel)
            {
                mAllowChangingAccessModeCheckboxXls.Checked = lAllowChangingAccessMode;
            }
            else
            {
                mAllowChangingAccessModeCheckboxPpt.Checked = lAllowChangingAccessMode;
            }
        }

        private void RefreshEntriesShowAllHierarchiesSetting()
        {
            // Always writes the Excel checkbox, whatever the host; a missing setting leaves it
            // unchecked.
            mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls.Checked = mShowAllHierarchies != null && mShowAllHierarchies.Value;
        }

        private void RefreshEntriesTransferFilterValuesWhileAssigningHierarchySetting()
        {
            // Always targets the Excel checkbox and, like the SSO helpers, rebuilds its tooltip
            // field and info icon on every call.
            mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.Checked = mTransferFilterValuesWhileAssigningHierarchy != null && mTransferFilterValuesWhileAssigningHierarchy.Value;

            mTransferFilterValuesWhileAssigningHierarchyTooltip = new ToolTipInfo();
            mTransferFilterValuesWhileAssigningHierarchyTooltip.BackColor = SystemColors.Window;
            mTransferFilterValuesWhileAssigningHierarchyTooltip.Header.Text = CoLanguageOptions.GetLocalizedText("chk.transferFilterWithHierarchy", "Transfer Filter Values while assigning a hierarchy");
            mTransferFilterValuesWhileAssigningHierarchyTooltip.Header.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            mTransferFilterValuesWhileAssigningHierarchyTooltip.Body.Text = CoLanguageOptions.GetLocalizedText("ttp.transferFilterWithHier.Body", "When a flat presentation or a different hierarchy is assigned to a dimension,\r\nthe existing filter values are transferred as far as possible.");
            SuperToolTip lSuperToolTip = new SuperToolTip(this);
            lSuperToolTip.VisualStyle = SuperToolTip.Appearance.Office2003;
            lSuperToolTip.GradientBackGround = false;
            lSuperToolTip.InitialDelay = 0;
            lSuperToolTip.SetToolTip(mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls, mTransferFilterValuesWhileAssigningHierarchyTooltip);
            AddInfoIcon(mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls);
        }

        /// <summary>
        /// Unlike the main pattern in RefreshEntries, a missing setting here also clears Checked as
        /// well as disabling the box.
        /// </summary>
        private void RefreshEntriesBExAdvancedModeSetting()
        {
            if (mBexAdvancedModeSetting != null)
            {
                mBExAdvancedModeAdvOptionsCheckboxXls.Checked = mBexAdvancedModeSetting.Value;
                mBExAdvancedModeAdvOptionsCheckboxXls.Enabled = true;
            }
            else
            {
                mBExAdvancedModeAdvOptionsCheckboxXls.Checked = false;
                mBExAdvancedModeAdvOptionsCheckboxXls.Enabled = false;
            }
        }

        /// <summary>
        /// The storage panel is shown only in Excel, and only when the storage setting exists and
        /// the enable flag is true. A null enable flag counts as false through ?. and ??.
        /// </summary>
        private void RefreshEntriesDocumentStorage()
        {
            if (CrSession.Instance.OfficeApplication.ApplicationType != CrConstants.CreMSOfficeApplication.MSExcel)
            {
                mPreferredDocumentStoragePanel.Visible = false;

                return;
            }

            if (mPreferredDocumentStorage != null && (mEnablePreferredDocumentStorage?.Value ?? false))
            {
                // The stored integer is cast to CommentStorage before it is looked up in the list
                // that backs the combo.
                RefreshEntryDocumentStorage((CommentStorage)mPreferredDocumentStorage.Value);

                mPreferredDocumentStoragePanel.Visible = true;
            }
            else
            {
                mPreferredDocumentStoragePanel.Visible = false;
            }
        }

        /// <summary>
        /// Searches mPreferredDocumentStorageList, which runs parallel to the combo items, and
        /// selects the first matching position. If nothing matches, the current selection is left
        /// as it is.
        /// </summary>
        private void RefreshEntryDocumentStorage(CommentStorage iDocumentStorage)
        {
            for (int lIndex = 0; lIndex < mPreferredDocumentStorageList.Count; lIndex++)
            {
                if (mPreferredDocumentStorageList[lIndex] == iDocumentStorage)
                {
                    mPreferredDocumentStorageComboBox.SelectedIndex = lIndex;

                    return;
                }
            }
        }

        /// <summary>
        /// Maps the combo selection back through the same parallel list. A SelectedIndex of -1,
        /// meaning nothing is selected, yields CommentStorage.None.
        /// </summary>
        private CommentStorage GetSelectedPreferredDocumentStorage()
        {
            CommentStorage lPreferredDocumentStorage = CommentStorage.None;
            if (mPreferredDocumentStorageComboBox.SelectedIndex >= 0)
            {
                lPreferredDocumentStorage = mPreferredDocumentStorageList[mPreferredDocumentStorageComboBox.SelectedIndex];
            }
            return lPreferredDocumentStorage;
        }

        /// <summary>
        /// Clears the combo first so that repeated calls do not duplicate entries. Its four levels
        /// set the indices that the NCo part of RefreshEntries searches by TraceLevel.
        /// </summary>
        private void BuildNcoTraceLevelEntries()
        {
            mNcoTraceLevelComboBox.Items.Clear();
            mNcoTraceLevelComboBox.Items.Add(NcoTraceLevelEntry.LEVEL1);
            mNcoTraceLevelComboBox.Items.Add(NcoTraceLevelEntry.LEVEL2);
            mNcoTraceLevelComboBox.Items.Add(NcoTraceLevelEntry.LEVEL3);
            mNcoTraceLevelComboBox.Items.Add(NcoTraceLevelEntry.LEVEL4);
        }

        /// <summary>
        /// Has only three levels, which matches the cap of 3 applied to mCpicTraceLevel in
        /// RefreshEntries.
        /// </summary>
        private void BuildCpicTraceLevelEntries()
        {
            mCpicTraceLevelComboBox.Items.Clear();
            mCpicTraceLevelComboBox.Items.Add(NcoTraceLevelEntry.LEVEL1);
            mCpicTraceLevelComboBox.Items.Add(NcoTraceLevelEntry.LEVEL2);
            mCpicTraceLevelComboBox.Items.Add(NcoTraceLevelEntry.LEVEL3);
        }

        /// <summary>
        /// Appends items without clearing, unlike the trace-level builders. The insertion order
        /// sets the indices that the stored conversion type selects: 0 converts all, 1 data sources
        /// and crosstabs, 2 data sources only.
        /// </summary>
        private void BuildConversionSettingsEntries()
        {
            mConversionSettingsComboBox.Items.Add(CoLanguageOptions.GetLocalizedText("lbl.usrPref.WBConvAllSel", "Convert all"));
            mConversionSettingsComboBox.Items.Add(CoLanguageOptions.GetLocalizedText("lbl.usrPref.WBConvDsCtSel", "Convert data sources and crosstabs"));
            mConversionSettingsComboBox.Items.Add(CoLanguageOptions.GetLocalizedText("lbl.usrPref.WBConvDsSel", "Convert data sources only"));
        }

        /// <summary>
        /// The order defines the log-type indices: 0 disabled, 1 new visible worksheet, 2 new
        /// hidden worksheet.
        /// </summary>
        private void BuildConversionLogEntries()
        {
            mConversionLogComboBox.Items.Add(CoLanguageOptions.GetLocalizedText("lbl.usrPref.WBConvLogDsabld", "Disabled"));
            mConversionLogComboBox.Items.Add(CoLanguageOptions.GetLocalizedText("lbl.usrPref.WBConvLogNewWS", "Show on new visible worksheet"));
            mConversionLogComboBox.Items.Add(CoLanguageOptions.GetLocalizedText("lbl.usrPref.WBConvLogHiddenWS", "Show on new hidden worksheet"));
        }
    }
}
