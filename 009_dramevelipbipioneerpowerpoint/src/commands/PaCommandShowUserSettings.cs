/*
 * Opens the options dialog for the PowerPoint add-in, pre-filled from the current configuration
 * objects and connection trace levels. Each setting is copied into the dialog, the entries are
 * refreshed, and the dialog is shown modally inside a DPI context block and then disposed. Nothing
 * is read back from the dialog here, and the command always reports success. It is always enabled
 * and visible, is not undoable and does not mark the document as changed.
 */
using System;

using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.controls.settings;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.powerpoint.models;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.powerpoint.items;
using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using System.Windows.Forms;
using DrameVel.Cof.Framework.Utilities;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    # region PaCommandShowUserSettings

    [Serializable]
    public class PaCommandShowUserSettings : CoCommandBase
    {
        public PaCommandShowUserSettings(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            Init(CoSharedConstants.COMMAND_SHOW_PPT_USER_PREFERENCES, -1, CoLanguageOptions.GetLocalizedText("tit.usrPref25", "Options"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = false;
            // Opening the options neither adds an undo step nor flags the document as changed.
            IsChanging = false;
            IsContextDependent = false;
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns></returns>
        protected override bool ExecuteCommand()
        {
            // The dialog is created, shown and disposed inside the DPI context block, so its whole
            // lifetime uses that WinForms DPI context.
            using (var lDpiAwareWinFormsContext = new DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks.DefaultWinFormsDpiContextBlock())
            {
                CnUserPreferencesDialog dlg = new CnUserPreferencesDialog(false);

                // fill dialog with values
                DataSourceConfiguration lDatasourceConfig = new DataSourceConfiguration();
                // Each configuration object is created only to read its current values into the
                // dialog; none of them is written here.
                UtilitiesConfiguration lUtilitiesConfig = new UtilitiesConfiguration();
                DocumentConfiguration lDocumentConfig = new DocumentConfiguration();
                UiCommonConfiguration lUiCommonConfig = new UiCommonConfiguration();
                BoeConfiguration lBoeConfig = new BoeConfiguration();

                dlg.NumbersOfMembersInSelectorSetting = new core.Configuration.SelectorConfiguration().FetchMemberLimit;
                dlg.RecentListSizeSetting = lDatasourceConfig.RecentListSize;
                dlg.EnableBwServerTracingSetting = lUtilitiesConfig.AbapTrace;
                dlg.EnableProfilingSetting = lUtilitiesConfig.Profiling;
                // Null-conditional access passes null when no profiling service exists.
                dlg.EnableClientProfilingSetting = CrCofGlobals.CofApplication.ProfilingService?.ClientProfilingSetting;
                dlg.ShowSuppressedMessages = lUiCommonConfig.ShowSuppressedMessages;
                dlg.DisplayTechnicalNamesSetting = lUiCommonConfig.TextKeyDisplay;
                dlg.BexAdvancedMode = lUtilitiesConfig.BexAdvancedMode;
                dlg.ShowSsoLogonDialog = lUtilitiesConfig.ShowSsoLogonDialog;
                dlg.ShowSsoLogonDialogBip = lUtilitiesConfig.ShowSsoLogonDialogBip;
                // The dialog's two-factor setting is filled from the BOE option named as disabling
                // two-factor authentication, copied unchanged.
                dlg.ForceBipDialogTwoFactor = lBoeConfig.TwoFactorAuthenticationDisabled;
                dlg.AllowChangingAccessMode = lDatasourceConfig.AllowChangingAccessMode;
                dlg.SupportAutomatedOffice = lUtilitiesConfig.SupportAutomatedOffice;
                dlg.NcoTraceLevel = CrCofGlobals.BwConnectionManager.NcoTraceLevel;
                dlg.CpicTraceLevel = CrCofGlobals.BwConnectionManager.CpicTraceLevel;
                dlg.PreferredPlatform = lDatasourceConfig.PreferredPlatform;
                dlg.EnablePreferredPlatformSetting = lDatasourceConfig.EnablePreferredPlatform;
                dlg.IsDocumentCachingActive = lDocumentConfig.IsCachingDocuments;
                // Called after all values are assigned, before the dialog is shown.
                dlg.RefreshEntries();

                dlg.ShowDialog();
                dlg.Dispose();
            }
            // Returns true whether the user confirmed or cancelled the dialog.
            return true;
        }

        public override void UpdateVisibleState()
        {
            bool lEnabledState = false;
            bool lVisibleState = false;
            lVisibleState = true;
            lEnabledState = true;

            // Enabled, context-menu visibility and general visibility are all set true on every
            // call, regardless of context.
            Enabled = lEnabledState;
            VisibleInContextMenu = lVisibleState;
            Visible = lVisibleState;
        }
    }

    # endregion
}
