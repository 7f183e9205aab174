/*
 * Fills the conversion-refresh, preferred-platform and document-storage combo boxes, checks the
 * user's input, writes it into the settings objects, and handles the dialog's button and combo
 * events. Apply first copies control values into locals inside a try and checks them in a fixed
 * order. On the first failure it shows an error dialog owned by the Office window and moves focus
 * to the bad field. Only when every check passes does it write each setting that exists. The small
 * Apply helpers do the same for single settings, mostly choosing between a PowerPoint and an Excel
 * checkbox. Changing the platform rebuilds the storage list and carries the storage choice over.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using DrameVel.Cof.Interfaces.Configuration;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.controls.settings
{
  /// <summary>
  /// User Preferences Dialog 
  /// </summary>
  // ReSharper disable once InconsistentNaming
  public partial class CnUserPreferencesDialog : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
  {
    #region Members

    /// <summary>
    /// Appends three localized entries to whatever the combo already holds. Their order matters
    /// because Apply stores the selected index itself: 0 is Always, 1 is Never and 2 is Use
    /// workbook setting.
    /// </summary>
    private void BuildConversionRefreshEntries()
    {
        mConversionRefreshWorkbookComboBox.Items.Add(
            CoLanguageOptions.GetLocalizedText("lbl.usrPref.WBConvRfAlw", "Always"));
        mConversionRefreshWorkbookComboBox.Items.Add(
            CoLanguageOptions.GetLocalizedText("lbl.usrPref.WBConvRfNev", "Never"));
        mConversionRefreshWorkbookComboBox.Items.Add(
            CoLanguageOptions.GetLocalizedText("lbl.usrPref.WBConvRfWBS", "Use workbook setting"));
    }

    /// <summary>
    /// Enum.GetValues returns the members sorted by numeric value, and None is skipped. The combo
    /// index therefore need not equal the enum value, which is why Apply converts it through
    /// preferredPlatformComboBoxIntexToValueMapping. Each label key is "lbl.usrPref.PrefPlat" plus
    /// the member name, with the name itself as the fallback text.
    /// </summary>
    private void BuildPreferredPlatformEntries()
    {
      var platformType = (PlatformTypes[]) Enum.GetValues(typeof(PlatformTypes));
      foreach (var value in platformType)
      {
         if (value != PlatformTypes.None)
            mPreferredPlatformComboBox.Items.Add(CoLanguageOptions.GetLocalizedText("lbl.usrPref.PrefPlat" + value, value.ToString()));
      }
    }

    /// <summary>
    /// Rebuilds the storage combo together with mPreferredDocumentStorageList, whose entry i holds
    /// the enum value shown at combo index i. None is always added, and BIP and BW only when their
    /// flag is set. For example, iWithBIP false and iWithBW true gives combo [no storage, BW] and
    /// list [None, BW].
    /// </summary>
    private void BuildDocumentStorageEntries(bool iWithBIP, bool iWithBW)
    {
      mPreferredDocumentStorageComboBox.Items.Clear();
      mPreferredDocumentStorageList = new List<CommentStorage>();
      CommentStorage[] storagePlatformTypes = (CommentStorage[])Enum.GetValues(typeof(CommentStorage));
      foreach (CommentStorage value in storagePlatformTypes)
      {
        if (value == CommentStorage.None)
        {
          mPreferredDocumentStorageComboBox.Items.Add(CoLanguageOptions.GetLocalizedText("lbl.usrPref.noStorage", value.ToString()));
          mPreferredDocumentStorageList.Add(CommentStorage.None);
        }
        else if (value == CommentStorage.BIP)
        {
          if (iWithBIP)
          {
            mPreferredDocumentStorageComboBox.Items.Add(CoLanguageOptions.GetLocalizedText("lbl.usrPref.PrefPlatBIP", value.ToString()));
            mPreferredDocumentStorageList.Add(CommentStorage.BIP);
          }
        }
        else if (value == CommentStorage.BW)
        {
          if (iWithBW)
          {
            mPreferredDocumentStorageComboBox.Items.Add(CoLanguageOptions.GetLocalizedText("lbl.usrPref.PrefPlatBW", value.ToString()));
            mPreferredDocumentStorageList.Add(CommentStorage.BW);
          }
        }
      }
    }


    /// <summary>
    /// Returns true only when every input passed its check and was written. On false no setting is
    /// changed, because all writes sit after the validation block.
    /// </summary>
    private bool Apply()
    {
      bool result = true;
      int numbersOfMembersInSelector = 0;
      int recentListSize = 0;
      bool simpleModeForDataLayout = false;
      bool additionallyDisplayExcelContextMenu = false;
      string noteContent = "";
      bool enableBwServerTraceing = false;
      bool enableProfiling = false;
      bool enableClientProfiling = false;
      bool showSuppressedMessages = false;
      bool displayTechnicalNames = false;
      bool pmShowSaveDialogAfterConversion = false;
      int wbConvType = 0;
      int wbConvLogType = 0;
      int pmRefreshType = 0;
      int preferredPlatform = 0;

      try
      {
        // result starts as true, so this amounts to the recent-list field's own IsValid.
        result = result && mNumberOfEntriesInRecentListTextBoxInteger.IsValid;
        if (result == false)
        {
          // The modal error is shown inside a DefaultWinFormsDpiContextBlock that is disposed as
          // soon as the dialog closes, with the Office application window (from its Hwnd) as
          // owner.
          using (var _ = new DefaultWinFormsDpiContextBlock())
          {
            using (var dialog = new CnValueNotAValidNumberErrorDialog())
            {
              dialog.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
            }
          }

          // Switches to the user settings tab and selects the whole text so the user can correct
          // the bad value at once.
          mSettingsTabControl.SelectTab(mUserSettingsTabPage);
          mNumberOfEntriesInRecentListTextBoxInteger.Focus();
          mNumberOfEntriesInRecentListTextBoxInteger.SelectAll();
        }
        else
        {
          recentListSize = mNumberOfEntriesInRecentListTextBoxInteger.Value;
          // Inclusive range 0 to 50: 50 passes, and 51 or -1 fails with the out-of-range dialog
          // below.
          result = (recentListSize <= 50 && recentListSize >= 0);
          if (result == false)
          {
            using (var _ = new DefaultWinFormsDpiContextBlock())
            {
              // Built inline rather than as a dedicated class. Message and Text are the fallbacks,
              // and MessageTextKey and TextKey name the localized strings.
              using (var dialog = new CnBaseErrorDialog
              {
                ClientSize = new System.Drawing.Size(342, 73),
                Message = @"The value you have entered is out of range.",
                MessageTextKey = @"msg.err.valOutOfRange",
                Name = @"CnValueRecentListLimitExceeded",
                Text = @"Invalid Value Error",
                TextKey = @"tit.err.invalidVal"
              })
              {
                dialog.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
              }
            }

            mSettingsTabControl.SelectTab(mUserSettingsTabPage);
            mNumberOfEntriesInRecentListTextBoxInteger.Focus();
            mNumberOfEntriesInRecentListTextBoxInteger.SelectAll();
          }
          else
          {
            result = result && mNumberOfMembersInSelectorTextBoxInteger.IsValid;
            if (result == false)
            {
              using (var _ = new DefaultWinFormsDpiContextBlock())
              {
                using (var dialog = new CnValueNotAValidNumberErrorDialog())
                {
                  dialog.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
                }
              }

              mSettingsTabControl.SelectTab(mUserSettingsTabPage);
              mNumberOfMembersInSelectorTextBoxInteger.Focus();
              mNumberOfMembersInSelectorTextBoxInteger.SelectAll();
            }
            else
            {
              numbersOfMembersInSelector = mNumberOfMembersInSelectorTextBoxInteger.Value;
              simpleModeForDataLayout = mSimpleModeForDataLayoutCheckBox.Checked;
              additionallyDisplayExcelContextMenu = mAdditionallyDisplayExcelContextMenuCheckBox.Checked;
              enableBwServerTraceing = mEnableBwServerTracingCheckBox.Checked;
              enableProfiling = mEnableProfilingCheckBox.Checked;
              enableClientProfiling = mEnableClientProfilingCheckBox.Checked;
              showSuppressedMessages = mShowSuppressedMessagesCheckBox.Checked;
              displayTechnicalNames = mDisplayTechnicalNamesCheckBox.Checked;
              // The default workbook path is optional. When it is empty, noteContent stays "" and
              // the stored path is later set to empty.
              if (string.IsNullOrEmpty(mtbxDefaultWorkbookLocation.Text) == false)
              {
                noteContent = mtbxDefaultWorkbookLocation.Text;
                // Environment variables are expanded only for the existence check, e.g.
                // %USERPROFILE%\book.xlsx. The text is stored unexpanded.
                result = System.IO.File.Exists(System.Environment.ExpandEnvironmentVariables(noteContent));
                // A missing file makes result false, yet the reads below still run. Their values
                // are discarded because nothing is written on false.
                if (result == false)
                {
                  using (var _ = new DefaultWinFormsDpiContextBlock())
                  {
                    using (var dialog = new CnValueNotAValidFilePathErrorDialog())
                    {
                      dialog.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
                    }
                  }

                  mSettingsTabControl.SelectTab(mUserSettingsTabPage);
                  mtbxDefaultWorkbookLocation.Focus();
                  mtbxDefaultWorkbookLocation.SelectAll();
                }
              }

              // Conversion options are read only when conversion is enabled and the host is not
              // PowerPoint. Otherwise the locals stay 0, and the same condition later skips
              // writing them.
              if (mEnableWorkbookConversion && CrSession.Instance.OfficeApplication.ApplicationType !=
                  CrConstants.CreMSOfficeApplication.MSPowerpoint)
              {
                pmShowSaveDialogAfterConversion =
                  mWorkbookShowSaveDialogAfterConversionCheckbox.Checked;
                wbConvType = mConversionSettingsComboBox.SelectedIndex;
                wbConvLogType = mConversionLogComboBox.SelectedIndex;
                pmRefreshType = mConversionRefreshWorkbookComboBox.SelectedIndex;
              }

              // Converts the combo index to the platform value through the mapping. If nothing is
              // selected or the index is missing from the mapping, the lookup throws and the catch
              // turns that into a plain false.
              preferredPlatform = (int)preferredPlatformComboBoxIntexToValueMapping[mPreferredPlatformComboBox.SelectedIndex];
            }
          }
        }
      }
      catch
      {
        // Any exception during reading or checking ends in false with no error dialog shown.
        result = false;
      }

      // Each setting object is checked for null, so settings absent in this configuration are
      // simply skipped.
      if (result)
      {
        if (mNumbersOfMembersInSelectorSetting != null) mNumbersOfMembersInSelectorSetting.Value = numbersOfMembersInSelector;
        if (mRecentListSizeSetting != null) mRecentListSizeSetting.Value = recentListSize;
        if (mSimpleModeForDataLayoutSetting != null) mSimpleModeForDataLayoutSetting.Value = simpleModeForDataLayout;
        if (mAdditionallyDisplayExcelContextMenuSetting != null) mAdditionallyDisplayExcelContextMenuSetting.Value = additionallyDisplayExcelContextMenu;
        // BW server tracing is stored as an integer flag, 1 or 0, not as a bool.
        if (mEnableBwServerTracingSetting != null)
        {
          if (enableBwServerTraceing)
          {
            mEnableBwServerTracingSetting.Value = 1;
          }
          else
          {
            mEnableBwServerTracingSetting.Value = 0;
          }
        }
        if (mEnableProfilingSetting != null) mEnableProfilingSetting.Value = enableProfiling;
        if (mEnableClientProfilingSetting != null) mEnableClientProfilingSetting.Value = enableClientProfiling;
        // The checkbox selects the display mode: TextKey when technical names are wanted, Text
        // otherwise.
        if (mDisplayTechnicalNamesSetting != null)
        {
          if (displayTechnicalNames)
          {
            mDisplayTechnicalNamesSetting.Value = CoeKeyTextDisplay.TextKey;
          }
          else
          {
            mDisplayTechnicalNamesSetting.Value = CoeKeyTextDisplay.Text;
          }
        }
        if (mSupportAutomatedOffice != null) mSupportAutomatedOffice.Value = mSupportAutomatedOfficeCheckbox.Checked;
        // Each helper returns early when its setting object is missing and reads the checkbox
        // variant that fits the current host application.
        ApplyBExAdvancedModeSetting();
        ApplyShowAllHierarchiesSetting();
        ApplyTransferFilterValuesWhileAssigningHierarchySetting();
        ApplyAllowChangingAccessModeSetting();
        ApplyDocumentStorageSettings();
        ApplyShowSsoLogonDialogSetting();
        ApplyShowSsoLogonDialogSettingBip();
        ApplyForceBipDialogTwoFactor();
        if (mDefaultWorkbookPath != null) mDefaultWorkbookPath.Value = noteContent;
        // The NCO trace level goes to the connection manager only when the mNcoTraceLevel setting
        // exists. Unchecked writes "0". Checked writes the selected entry's level as text, and if
        // no entry is selected the previous level stays.
        if (mNcoTraceLevel != null)
        {
          if (mEnableNcoTrace.Checked)
          {
            NcoTraceLevelEntry iSelectedItem = mNcoTraceLevelComboBox.SelectedItem as NcoTraceLevelEntry;
            if (iSelectedItem != null)
            {
              CrCofGlobals.BwConnectionManager.NcoTraceLevel = iSelectedItem.TraceLevel.ToString();
            }
          }
          else
          {
            CrCofGlobals.BwConnectionManager.NcoTraceLevel = @"0";
          }
        }

        // The CPIC level is written whether or not any setting object exists, as an integer taken
        // from the same NcoTraceLevelEntry type. Unchecked writes 0.
        if (mEnableCpicTrace.Checked)
        {
              if (mCpicTraceLevelComboBox.SelectedItem is NcoTraceLevelEntry iSelectedItem)
              {
                CrCofGlobals.BwConnectionManager.CpicTraceLevel = (int)iSelectedItem.TraceLevel;
              }
        }
        else
        {
          CrCofGlobals.BwConnectionManager.CpicTraceLevel = 0;
        }

        if (mEnableWorkbookConversion && CrSession.Instance.OfficeApplication.ApplicationType !=
            CrConstants.CreMSOfficeApplication.MSPowerpoint)
        {
          if (mWorkbookShowSaveDialogSetting != null) mWorkbookShowSaveDialogSetting.Value = pmShowSaveDialogAfterConversion;
          if (mWorkbookConversionTypeSetting != null) mWorkbookConversionTypeSetting.Value = wbConvType;
          if (mWorkbookConversionLogTypeSetting != null) mWorkbookConversionLogTypeSetting.Value = wbConvLogType;
          if (mWorkbookConversionRefreshWorkbookTypeSetting != null) mWorkbookConversionRefreshWorkbookTypeSetting.Value = pmRefreshType;
        }
        // The preferred platform is written when no enabling setting exists or when that setting
        // is true. A false enabler leaves the stored platform unchanged.
        if (mPreferredPlatform != null)
        {
          if (mEnablePreferredPlatformSetting == null || mEnablePreferredPlatformSetting.Value)
            mPreferredPlatform.Value = preferredPlatform;
        }

        if (mShowSuppressedMessagesSetting != null) mShowSuppressedMessagesSetting.Value = showSuppressedMessages;
        // Runs after the message and tracing settings above have been written.
        PerformLogChangeAction();
        if (mIsDocumentCachingActive != null) mIsDocumentCachingActive.Value = mDocumentCachingEnabledCheckBox.Checked;
      }

      return result;
    }


    /// <summary>
    /// Uses the PowerPoint checkbox when running in PowerPoint and the Excel checkbox for every
    /// other host.
    /// </summary>
    void ApplyShowSsoLogonDialogSetting()
    {
      if (mShowSsoLogonDialog == null) return;

      if (CrSession.Instance.OfficeApplication.ApplicationType ==
          CrConstants.CreMSOfficeApplication.MSPowerpoint)
      {
        mShowSsoLogonDialog.Value = mShowSsoLogonDialogCheckboxPpt.Checked;
      }
      else
      {
        mShowSsoLogonDialog.Value = mShowSsoLogonDialogCheckboxXls.Checked;
      }
    }    

    /// <summary>
    /// Same host-based choice as the SSO setting above, for the BIP variant of the logon dialog
    /// flag.
    /// </summary>
    void ApplyShowSsoLogonDialogSettingBip()
    {
      if (mShowSsoLogonDialogBip == null) return;

      if (CrSession.Instance.OfficeApplication.ApplicationType ==
          CrConstants.CreMSOfficeApplication.MSPowerpoint)
      {
        mShowSsoLogonDialogBip.Value = mShowSsoLogonDialogCheckboxBipPpt.Checked;
      }
      else
      {
        mShowSsoLogonDialogBip.Value = mShowSsoLogonDialogCheckboxBipXls.Checked;
      }
    }

    /// <summary>
    /// Same host-based choice for the two-factor logon flag.
    /// </summary>
    void ApplyForceBipDialogTwoFactor()
    {
      if (mForceBipDialogTwoFactor == null) return;

      if (CrSession.Instance.OfficeApplication.ApplicationType ==
          CrConstants.CreMSOfficeApplication.MSPowerpoint)
      {
        mForceBipDialogTwoFactor.Value = mForceBipDialogTwoFactorPpt.Checked;
      }
      else
      {
        mForceBipDialogTwoFactor.Value = mForceBipLogonDialogTwoFactorXls.Checked;
      }
    }

    /// <summary>
    /// Same host-based choice for the access-mode flag.
    /// </summary>
    void ApplyAllowChangingAccessModeSetting()
    {
      if (mAllowChangingAccessMode == null) return;

      if (CrSession.Instance.OfficeApplication.ApplicationType ==
          CrConstants.CreMSOfficeApplication.MSPowerpoint)
      {
        mAllowChangingAccessMode.Value = mAllowChangingAccessModeCheckboxPpt.Checked;
      }
      else
      {
        mAllowChangingAccessMode.Value = mAllowChangingAccessModeCheckboxXls.Checked;
      }
    }

    /// <summary>
    /// Whether the storage panel is visible, not a null check, decides whether anything is written.
    /// The value is the selected enum converted to int.
    /// </summary>
    void ApplyDocumentStorageSettings()
    {
      if (!mPreferredDocumentStoragePanel.Visible) return;
      mPreferredDocumentStorage.Value = (int)GetSelectedPreferredDocumentStorage();
    }

    /// <summary>
    /// In PowerPoint the stored value is left as it is, since only an Excel checkbox feeds this
    /// setting.
    /// </summary>
    void ApplyShowAllHierarchiesSetting()
    {
      if (mShowAllHierarchies == null) return;

      if (CrSession.Instance.OfficeApplication.ApplicationType ==
          CrConstants.CreMSOfficeApplication.MSPowerpoint)
      {
        return;
      }
      else
      {
        mShowAllHierarchies.Value = mShowAllTimeDepHierarchiesAnalysisTabCheckboxXls.Checked;
      }
    }

    /// <summary>
    /// Same rule as above: PowerPoint leaves the setting untouched, and other hosts take the Excel
    /// checkbox.
    /// </summary>
    void ApplyTransferFilterValuesWhileAssigningHierarchySetting()
    {
      if (TransferFilterValuesWhileAssigningHierarchy == null) return;

      if (CrSession.Instance.OfficeApplication.ApplicationType ==
          CrConstants.CreMSOfficeApplication.MSPowerpoint)
      {
        return;
      }
      else
      {
        TransferFilterValuesWhileAssigningHierarchy.Value = mTransferFilterValuesWhileAssigningHierarchyCheckBoxXls.Checked;
      }
    }

    /// <summary>
    /// Always reads the Excel checkbox, whatever the host application.
    /// </summary>
    void ApplyBExAdvancedModeSetting()
    {
      if (mBexAdvancedModeSetting == null) return;

      bool adv = mBExAdvancedModeAdvOptionsCheckboxXls.Checked;
      mBexAdvancedModeSetting.Value = adv;
    }

    #endregion

    #region Callbacks

    /// <summary>
    /// Hands confirmation to the shared OK handler.
    /// </summary>
    void mOkButton_Click(object sender, EventArgs e)
    {
      CallOkHandler();
    }

    /// <summary>
    /// Hands dismissal to the shared cancel handler.
    /// </summary>
    void mCancelButton_Click(object sender, EventArgs e)
    {
      CallCancelHandler();
    }

    /// <summary>
    /// Writes 0 and then the previous value back, so the configured limit ends as it was while the
    /// setting receives an intermediate 0.
    /// </summary>
    void mClearRecentListButton_Click(object sender, EventArgs e)
    {
      dramevel.ip.bi.pioneer.common.Configuration.DataSourceConfiguration config = new dramevel.ip.bi.pioneer.common.Configuration.DataSourceConfiguration();
      int value = config.RecentListSize.Value;
      config.RecentListSize.Value = 0;
      config.RecentListSize.Value = value;
    }

    void mLogFilePathExplorerButton_Click(object sender, EventArgs e)
    {
      // Opens the default log folder through the shell after expanding any environment variables
      // in its path.
      System.Diagnostics.Process.Start(Environment.ExpandEnvironmentVariables(TraceLog.GetDefaultLogFolderPath(AoPluginLogCategory.Default, true)));
    }

    void mAdvancedConfigurationBrowserButton_Click(object sender, EventArgs e)
    {
      // Fetches a clone of the registered command by its identifier and runs it through the
      // command processor.
      BiControls.Commands.CnCommandShowAdvancedConfigurationBrowser command = ControlCommandProcessor.GetCommandClone(
        "dramevel.ip.bi.pioneer.controls.commands.advancedconfigurationbrowser") as BiControls.Commands.CnCommandShowAdvancedConfigurationBrowser;
      ControlCommandProcessor.DoExecuteCommand(command);
    }

    void CnUserPreferencesDialog_Load(object sender, EventArgs e)
    {

    }

    void mPreferredPlatformComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The current storage choice is read before the combo is rebuilt, because
      // BuildDocumentStorageEntries clears the combo.
      CommentStorage selectedCommentStorage = GetSelectedPreferredDocumentStorage();
      PlatformTypes platform;
      // Index 3 is treated as BIP. Any other index is cast straight to PlatformTypes.
      if(mPreferredPlatformComboBox.SelectedIndex == 3)
        platform = PlatformTypes.BIP;
      else
        platform = (PlatformTypes)mPreferredPlatformComboBox.SelectedIndex;

      // BW and BIP both offer only None and BW. Every other platform offers all entries.
      if (platform == PlatformTypes.BW)
      {
        BuildDocumentStorageEntries(iWithBIP: false, iWithBW: true);
      }
      else if (platform == PlatformTypes.BIP)
      {
        BuildDocumentStorageEntries(iWithBIP: false, iWithBW: true);
      }
      else
      {
        BuildDocumentStorageEntries(iWithBIP: true, iWithBW: true);
      }

      // A BIP storage choice falls back to None for BW and BIP. For example, platform BW with
      // storage BIP gives the list [no storage, BW] and passes None.
      if (platform == PlatformTypes.BW && selectedCommentStorage == CommentStorage.BIP)
      {
        selectedCommentStorage = CommentStorage.None;
      }
      if (platform == PlatformTypes.BIP && selectedCommentStorage == CommentStorage.BIP)
      {
        selectedCommentStorage = CommentStorage.None;
      }
      // Passes the adjusted choice on so the rebuilt combo can show it.
      RefreshEntryDocumentStorage(selectedCommentStorage);
    }


    #endregion

  }
}
