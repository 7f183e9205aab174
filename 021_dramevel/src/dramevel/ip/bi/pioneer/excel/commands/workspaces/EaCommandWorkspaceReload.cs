/*
 * Reloads an existing local data source from the selected Excel range through a wizard, then
 * restarts the workbook data providers that read from it. ExecuteCommand must call
 * CreateWizardStepsList first, because that creates the range handler GetColumnInfoConfigs depends
 * on. The column configurations built from the range are cached per instance and shared by the
 * wizard step and the length validation. After a confirmed wizard, the range becomes CSV data sent
 * to UpdateLocalProvider. On success the query is inserted, and matching data providers are
 * collected and restarted. UpdateVisibleState hides the command when workspaces are switched off.
 */
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;

using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.pioneer.excel.controls.workspaces;
using dramevel.ip.bi.pioneer.excel.controls.workspaces.utils;
using dramevel.ip.bi.pioneer.controls.workspaces;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.uiservices;

namespace dramevel.ip.bi.pioneer.excel.commands.workspaces
{
    [Serializable]
    public class EaCommandWorkspaceReload : EaCommandWorkspaceBase
    {
        /// <summary>
        /// Set by UpdateLocalProvider; decides whether a failed update shows the failure message.
        /// </summary>
        [NonSerialized]
        bool mIsNoLocalProvider;

        /// <summary>
        /// Value returned by ExecuteCommand; it becomes true only when UpdateLocalProvider
        /// succeeds.
        /// </summary>
        [NonSerialized]
        bool mCommandResult = false;

        /// <summary>
        /// Created in CreateWizardStepsList; it must exist before column configurations or CSV data
        /// are requested.
        /// </summary>
        [NonSerialized]
        EaWorkspaceRangeHandling mXLRangeHandling;
        
        /// <summary>
        /// Column descriptions built lazily from the range; once built, they are reused for the
        /// life of the instance.
        /// </summary>
        [NonSerialized]
        List<CrColumnInfoConfig> mColumnInfoConfigs;

        public EaCommandWorkspaceReload(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        #region Implementation of abstract members of CrCommandBase

        /// <summary>
        /// Specifies the command and its parameters.
        /// </summary>
        protected override void Init()
        {
            string lCommandText = CoLanguageOptions.GetLocalizedText("cmd.WorkspaceReload", "Reload");
            Init("dramevel.ip.bi.pioneer.controls.workspaces.commands.commandworkspacereload", -1, lCommandText);
        }
        /// <summary>
        /// Marks the command as context dependent, changing and not undoable, hides it from the
        /// context menu, and turns off comment syncing and plan value transfer.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = false;

            Visible = true;
            VisibleInContextMenu = false;
            IsSyncComments = false;
            IsTransferringPlanValues = false;
        }

        /// <summary>
        /// Requires an active workbook application, a valid selected range and a successful forced
        /// logon; each of these exits returns false. Exceptions become a critical message, and the
        /// method then returns mCommandResult.
        /// </summary>
        protected override Boolean ExecuteCommand()
        {
            var lWbApplication = EaSession.Instance.ActiveWbApplication;
            if (lWbApplication == null)
            {
                return false;
            }

            try
            {
                var lContext = CommandContext as EaCommandContext;
                if (lContext == null || lContext.MultiRange == null || !IsRangeValidForVisibleState(lContext.MultiRange))
                {
                    return false;
                }

                bool lLoggedOn = ((CnDataSourceSelectorService)CrSession.Instance.DataSourceSelector).ForceBoeLogon();
                if (lLoggedOn)
                {
                    CommandProcessor.DisplayBusy(true, this);

                    CnWizardState lWsState = null;
                    lWsState = CnSession.Instance.WorkspaceWizardState;

                    string lTitlePrefix = CoLanguageOptions.GetLocalizedText("msg.wsp.workspacereload", "Reload Data Source") + ": ";

                    // This must come before GetColumnInfoConfigs, because it creates
                    // mXLRangeHandling.
                    List<ICnWsWizardStep> lWizardSteps = CreateWizardStepsList(lTitlePrefix);

                    List<CrColumnInfoConfig> lColumnInfoConfigs = GetColumnInfoConfigs();
                    // The range's value lengths are checked against the cached column
                    // configurations before the wizard opens.
                    mXLRangeHandling.ValidateValueLengthFromRange(lColumnInfoConfigs);

                    DialogResult lResult;
                    CnWorkspaceWizardResult lWsWizardResult;
                    using (new DefaultWinFormsDpiContextBlock())
                    {
                        using (var lWsWizard = new CnWsWizard(lWizardSteps, lWsState))
                        {
                            lResult = lWsWizard.ShowModalDialog();
                            // The wizard's state is written back to the session whatever the
                            // dialog result, so the next wizard starts from it.
                            CnSession.Instance.WorkspaceWizardState = lWsWizard.GetWizardState();
                            lWsWizardResult = lWsWizard.Result as CnWorkspaceWizardResult;
                        }
                    }

                    if (lResult == DialogResult.OK)
                    {
                        // Read Result
                        
                        var lProviderConfig = lWsWizardResult.ProviderConfig as CrProviderLocalConfig;
                        // Only a local provider configuration gets CSV data and an update. The CSV
                        // uses the column infos held by the wizard's configuration, so changes
                        // made in the wizard shape the data sent.
                        if (lProviderConfig != null)
                        {
                            lProviderConfig.CsvData = mXLRangeHandling.CreateCsvDataFromRange(lProviderConfig.ColumnInfos);
                            mCommandResult = CrWorkspacesRfcProxy.UpdateLocalProvider(lProviderConfig, CrCsvSettings.DefaultSettings, out mIsNoLocalProvider);
                        }

                        if (mCommandResult)
                        {
                            // The key returned by InsertQuery is used below to leave the newly
                            // inserted data provider out of the restart list.
                            string lQuery = InsertQuery(lWsWizardResult);
                            // FORCE reads the provider from the server, so its composite provider
                            // list reflects the state after the update.
                            var lReloadProvider = lWsWizardResult.ProviderConfig.Workspace.Connection.Workspaces.GetProvider(lProviderConfig.GetTechnicalName(), CreReadFromServer.FORCE) as ICrProviderLocal;
                            if (lReloadProvider != null)
                            {
                                // Only the keys of this map are used; they are the names of the
                                // reloaded provider's composite providers.
                                Dictionary<string, string> lCopmpositProviderInfosDictionary = new Dictionary<string, string>();
                                foreach (ICrProviderComposite lComposite in lReloadProvider.CompositeProviders)
                                {
                                    lCopmpositProviderInfosDictionary.Add(lComposite.Name, lComposite.Description);
                                }

                                //Search for providers:
                                List<string> lProvidersToMarkForRestart = new List<string>();
                                foreach (ICrDataProvider lDataProviderObject in lWbApplication.DataProviderManager)
                                {
                                    // A data provider is restarted when it and its query view are
                                    // ready, its key differs from the inserted query, and its info
                                    // provider name equals the reloaded technical name or one of
                                    // the composite names.
                                    if (lDataProviderObject.IsReady() &&
                                        lDataProviderObject.IsQueryViewReady() &&
                                        (lDataProviderObject.Key.StringValue != lQuery))
                                    {
                                        //This is the dataProvider for a given query
                                        String lInfoProviderCubeTechnicalName = lDataProviderObject.CrQueryView.QueryView.getInfoProvider().getName();
                                        //Check for actual provider
                                        if ((lInfoProviderCubeTechnicalName == lWsWizardResult.ProviderConfig.GetTechnicalName()) ||
                                            lCopmpositProviderInfosDictionary.ContainsKey(lInfoProviderCubeTechnicalName))
                                        {
                                            lProvidersToMarkForRestart.Add(lDataProviderObject.Key.StringValue);
                                        }
                                    }
                                }

                                //Restart the DataProviders on the grids of the active Worksheet:
                                lWbApplication.RestartDps(lProvidersToMarkForRestart);
                            }

                            // The success message is shown whether or not the reloaded provider
                            // could be read back.
                            CreateMessage(CoLanguageOptions.GetLocalizedText("msg.wsp.reloadsuccess", "Reload successful"));
                        }
                        else if (mIsNoLocalProvider)
                        {
                            // Reached only when the update failed and reported no local provider;
                            // other failures show no message here.
                            CreateMessage(CoLanguageOptions.GetLocalizedText("msg.wsp.lisnolocalprovider", "Reload failed"));

                        }
                    }
                }

            }
            catch (Exception e)
            {
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Critical, e));
            }

            return mCommandResult;
        }

        /// <summary>
        /// Appends two steps to the base wizard steps. The first is an enrichment step, seeded with
        /// a local provider configuration that holds the range's column infos. The second is the
        /// destination step, with copying of the replaced provider's transformation rules turned
        /// off. It also creates mXLRangeHandling; the cast throws if the context is not an
        /// EaCommandContext.
        /// </summary>
        protected override List<ICnWsWizardStep> CreateWizardStepsList(string iTitleprefix)
        {
            ICnWsWizardStep lWizardStep = null;

            var lWizardSteps = base.CreateWizardStepsList(iTitleprefix);
            var lContext = (EaCommandContext)CommandContext;
            mXLRangeHandling = new EaWorkspaceRangeHandling(lContext);

            CnWorkspaceWizardResult lWsWizardResult = new CnWorkspaceWizardResult(new CrProviderLocalConfig() { ColumnInfos = GetColumnInfoConfigs() });
            string lCaption = iTitleprefix + CoLanguageOptions.GetLocalizedText("msg.wsp.selwspctrl", "Data Source Target");
            lWizardStep = new EaEnrichConfigControl("EnrichConfigControl", lCaption, lWsWizardResult, "WorkspaceControlState");
            lWizardSteps.Add(lWizardStep);

            bool iIsCopyEnabled = false;  // by default not copying transformation rule settings (of the replaced provider)

            AppendDestinationStep(lWizardSteps, iIsCopyEnabled, iTitleprefix);

            return lWizardSteps;
        }

        /// <summary>
        /// The first call fixes the result; later range changes within the same instance are not
        /// picked up.
        /// </summary>
        private List<CrColumnInfoConfig> GetColumnInfoConfigs()
        {
            if (mColumnInfoConfigs == null)
            {
                mColumnInfoConfigs = mXLRangeHandling.CreateColumnInfoConfigsFromRange();
            }
            return mColumnInfoConfigs;
        }

        /// <summary>
        /// Workspaces count as enabled when the setting is unset or true. When enabled, the command
        /// is visible, and it is enabled only for an EaCommandContext whose range passes
        /// IsRangeValidForVisibleState. When switched off, the command is hidden and disabled.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lIsAvaiable = false;
            bool lVisible = true;
            WorkspaceConfiguration lWsConfiguration = new WorkspaceConfiguration();
            if (lWsConfiguration.EnableWorkspaces == null || lWsConfiguration.EnableWorkspaces.Value == true)
            {
                var lContext = iCommandContext as EaCommandContext;
                if (lContext != null)
                {
                    var lMultiRange = lContext.MultiRange;
                    lIsAvaiable = IsRangeValidForVisibleState(lMultiRange);
                }
            }
            else
            {
                lVisible = false;
            }

            Enabled = lIsAvaiable;
            Visible = lVisible;
        }
        #endregion
    }
}
