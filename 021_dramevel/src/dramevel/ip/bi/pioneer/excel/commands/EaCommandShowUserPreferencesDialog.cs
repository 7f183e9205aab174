/*
 * Shows the modal user settings dialog, filled from several configuration objects, and then marks
 * the selected view's workbook for redisplay. ExecuteCommand first decides whether workbook
 * conversion options are offered. It then copies current values from selector, data source,
 * utilities, navigation pane, UI, logon, grid, document and conversion configurations into the
 * dialog, refreshes its entries and shows it owned by the Office window. The dialog's result is
 * not inspected, and UpdateVisibleState keeps the command enabled and visible in every context.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.excel.controls;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandShowUserPreferencesDialog : CoCommandBase
    {
        #region construction
        public EaCommandShowUserPreferencesDialog(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        { }

        protected override void Init()
        {
            string txtMnuInitial = CoLanguageOptions.GetLocalizedText("mni.showUserPrefs", "User Settings...");
            Init("dramevel.ip.bi.pioneer.excel.commands.showUserPreferencesDialog", -1, txtMnuInitial);
        }

        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = false;
            IsChanging = false;
            // Not context dependent, in line with UpdateVisibleState, which ignores the selection.
            IsContextDependent = false;
        }
        #endregion

        protected override bool ExecuteCommand()
        {
            WorkbookConversionConfiguration workbookConversionConfiguration = new WorkbookConversionConfiguration();
            // Conversion options are offered when the workbook setting is unset or either
            // conversion flag is on. If EnableWorkbookConversion is null, the analysis view flag
            // is not read. Example: workbook false and analysis view true gives true, while both
            // false gives false.
            bool workbookConversionOptionIsAvailable = (workbookConversionConfiguration.EnableWorkbookConversion == null) ||
                                                       workbookConversionConfiguration.EnableWorkbookConversion.Value ||
                                                       workbookConversionConfiguration.EnableAnalysisViewConversion.Value;

            // The dialog is created and disposed inside the DPI context block, and the block
            // itself is disposed after the dialog.
            using (DefaultWinFormsDpiContextBlock dpiContextBlock = new DefaultWinFormsDpiContextBlock())
            {
            using (EaUserPreferencesDialog uc = new EaUserPreferencesDialog(workbookConversionOptionIsAvailable))
            {
                // SelectorConfiguration.Read on uninitialized SelectorConfiguration not possible!
                SelectorConfiguration selectorConfiguration = new SelectorConfiguration();
                // Each assignment from here on copies a current configuration value into a dialog
                // property before the dialog is shown.
                uc.NumbersOfMembersInSelectorSetting = selectorConfiguration.FetchMemberLimit;

                DataSourceConfiguration dataSourceConfiguration = new DataSourceConfiguration();
                uc.RecentListSizeSetting = dataSourceConfiguration.RecentListSize;

                UtilitiesConfiguration utilitiesConfiguration = new UtilitiesConfiguration();
                uc.EnableBwServerTracingSetting = utilitiesConfiguration.AbapTrace;
                uc.EnableProfilingSetting = utilitiesConfiguration.Profiling;
                // Client profiling is read only when a profiling service exists; otherwise null is
                // passed to the dialog.
                uc.EnableClientProfilingSetting = CrCofGlobals.CofApplication.ProfilingService?.ClientProfilingSetting;

                // Created here and read further down for the hierarchy and simple mode settings.
                NavPaneConfiguration navPaneConfiguration = new NavPaneConfiguration();

                UiCommonConfiguration uiCommonConfiguration = new UiCommonConfiguration();
                uc.ShowSuppressedMessages = uiCommonConfiguration.ShowSuppressedMessages;
                uc.DisplayTechnicalNamesSetting = uiCommonConfiguration.TextKeyDisplay;

                uc.BexAdvancedMode = utilitiesConfiguration.BexAdvancedMode;
                uc.ShowPlanningToolbar = utilitiesConfiguration.ShowPlanningToolbar;
                uc.SupportAutomatedOffice = utilitiesConfiguration.SupportAutomatedOffice;
                uc.AllowChangingAccessMode = dataSourceConfiguration.AllowChangingAccessMode;
                uc.ShowAllHierarchies = navPaneConfiguration.ShowAllHierarchies;
                uc.TransferFilterValuesWhileAssigningHierarchy = dataSourceConfiguration.TransferFilterValuesWhileAssigningHierarchy;


                uc.ShowSsoLogonDialog = utilitiesConfiguration.ShowSsoLogonDialog;
                uc.ShowSsoLogonDialogBip = utilitiesConfiguration.ShowSsoLogonDialogBip;
                BoeConfiguration boeConfiguration = new BoeConfiguration();
                uc.ForceBipDialogTwoFactor = boeConfiguration.TwoFactorAuthenticationDisabled;

                uc.NcoTraceLevel = CrCofGlobals.BwConnectionManager.NcoTraceLevel;
                // The CPIC trace level is converted to int for the dialog, while the NCo level is
                // passed as it is.
                uc.CpicTraceLevel = (int)CrCofGlobals.BwConnectionManager.CpicTraceLevel;
                uc.SimpleModeForDataLayoutSetting = navPaneConfiguration.SimpleMode;

                uc.AdditionallyDisplayExcelContextMenuSetting = new GridConfiguration().ExcelCommandsInGridContextMenu;

                DocumentConfiguration documentConfiguration = new DocumentConfiguration();
                uc.DefaultWorkbookPath = documentConfiguration.DefaultWorkbookPath;

                uc.WorkbookConversionType = workbookConversionConfiguration.ConversionType;
                uc.ShowWorkbookSaveDialog = workbookConversionConfiguration.ShowSaveDialog;
                uc.WorkbookConversionLogType = workbookConversionConfiguration.LogType;
                uc.WorkbookConversionRefreshWorkbookType = workbookConversionConfiguration.RefreshType;

                uc.PreferredPlatform = dataSourceConfiguration.PreferredPlatform;
                uc.EnablePreferredPlatformSetting = dataSourceConfiguration.EnablePreferredPlatform;
                uc.IsDocumentCachingActive = documentConfiguration.IsCachingDocuments;
                uc.PreferredDocumentStorage = documentConfiguration.PreferredDocumentStorage;
                uc.EnablePreferredDocumentStorage = documentConfiguration.EnablePreferredDocumentStorage;

                uc.RefreshEntries();
                // Modal and owned by the Office window. The dialog result is discarded, so the
                // redisplay below runs after OK and after cancel alike.
                uc.ShowDialog(new core.office.CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
            }
            }

            // If no workbook application is found for the selected view, the redisplay flags are
            // not set.
            EaModelWbApplication modelWbApplication
                = (EaModelWbApplication) CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject); // needed for #5325751867 ("user preferences" in Excel)
                
            if (modelWbApplication != null)
            {
                modelWbApplication.IsForceDocumentRedisplay = true;
                modelWbApplication.RedisplayNecessary = true; // promotes recalculation as well!
            }

            return true;
        }

        public override void UpdateVisibleState()
        {
            // command must not be in selection because of #4981585261
            bool enabled = false;
            // Both flags end up true unconditionally, so the command is enabled and visible
            // everywhere, including the context menu.
            bool visibleInContextMenu = false;
            visibleInContextMenu = true;
            enabled = true;

            Enabled = enabled;
            VisibleInContextMenu = visibleInContextMenu;
            Visible = visibleInContextMenu;
        }
    }
}
