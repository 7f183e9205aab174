/*
 * Creates a new local data source from the selected Excel range through a wizard. An invalid
 * selection gets a warning, and otherwise a forced logon must succeed before the wizard opens.
 * CreateWizardStepsList runs first, because it creates the range handler that GetColumnInfoConfigs
 * uses; the column configurations are then cached and shared. After a confirmed wizard, the range
 * becomes CSV data passed to CreateLocalProvider. Success refreshes the workspace list, inserts
 * the query and reports the technical name. Failure reports an invalid name or a missing compound
 * info object.
 */
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;

using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;

using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.workspaces;
using dramevel.ip.bi.pioneer.controls.uiservices;

using dramevel.ip.bi.pioneer.excel.controls.workspaces;
using dramevel.ip.bi.pioneer.excel.controls.workspaces.utils;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.excel.commands.workspaces
{
    [Serializable]
    public class EaCommandWorkspaceUpload : EaCommandWorkspaceBase
    {

        /// <summary>
        /// Set by CreateLocalProvider; checked first when creation fails.
        /// </summary>
        [NonSerialized]
        bool mIsInvalidProvName;

        /// <summary>
        /// Set by CreateLocalProvider; checked only when the name was not reported invalid.
        /// </summary>
        [NonSerialized]
        bool mIsCompoundInfoObjectMissing;

        /// <summary>
        /// Value returned by ExecuteCommand; it becomes true only when CreateLocalProvider
        /// succeeds.
        /// </summary>
        [NonSerialized]
        bool mCommandResult = false;

        /// <summary>
        /// Created in CreateWizardStepsList and required by GetColumnInfoConfigs and the CSV build.
        /// </summary>
        [NonSerialized]
        EaWorkspaceRangeHandling mXLRangeHandling;

        [NonSerialized]
        List<CrColumnInfoConfig> mColumnInfoConfigs;

        public EaCommandWorkspaceUpload(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        #region Implementation of abstract members of CrCommandBase

        /// <summary>
        /// Specifies the command and its parameters.
        /// </summary>
        protected override void Init()
        {
            string lCommandText = CoLanguageOptions.GetLocalizedText("cmd.WorkspaceCreate", "Create");
            Init("dramevel.ip.bi.pioneer.excel.workspaces.upload", -1, lCommandText);
        }

        /// <summary>
        /// Marks the command as context dependent, changing and not undoable, and hides it from the
        /// context menu.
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

        protected override Boolean ExecuteCommand()
        {
            try
            {
                var lContext = CommandContext as EaCommandContext;
                // A missing context or range, or a range failing the visibility check, gets a
                // warning asking for at least two columns and two rows.
                if (lContext == null || lContext.MultiRange == null || !IsRangeValidForVisibleState(lContext.MultiRange))
                {
                    string lWarning = CoLanguageOptions.GetLocalizedText("msg.wsp.LoadNotPossible",
                        "Please select a range of at least two columns and two rows and try again.");
                    CoMessengerConfig lMessengerConfig = new CoMessengerConfig(CoeMessageType.Warning, lWarning);
                    EaSession.Instance.Messenger.Add(lMessengerConfig);

                    return false;
                }

                bool lLoggedOn = ((CnDataSourceSelectorService)CrSession.Instance.DataSourceSelector).ForceBoeLogon();
                if (lLoggedOn)
                {
                    CommandProcessor.DisplayBusy(true, this);

                    CnWizardState lWsState = null;
                    lWsState = CnSession.Instance.WorkspaceWizardState;

                    string lTitlePrefix = CoLanguageOptions.GetLocalizedText("msg.wsp.workspacecreate", "Create Data Source") + ": ";

                    // This must come before GetColumnInfoConfigs, because it creates
                    // mXLRangeHandling.
                    List<ICnWsWizardStep> lWizardSteps = CreateWizardStepsList(lTitlePrefix);

                    List<CrColumnInfoConfig> lColumnInfoConfigs = GetColumnInfoConfigs();
                    mXLRangeHandling.ValidateValueLengthFromRange(lColumnInfoConfigs);

                    DialogResult lResult;
                    CnWorkspaceWizardResult lWsWizardResult;
                    using (new DefaultWinFormsDpiContextBlock())
                    {
                        using (var lWsWizard = new CnWsWizard(lWizardSteps, lWsState))
                        {
                            lResult = lWsWizard.ShowModalDialog();
                            // The wizard state is stored back to the session even when the wizard
                            // is cancelled.
                            CnSession.Instance.WorkspaceWizardState = lWsWizard.GetWizardState();
                            lWsWizardResult = lWsWizard.Result as CnWorkspaceWizardResult;
                        }
                    }

                    if (lResult == DialogResult.OK)
                    {
                        // Read Result
                        var lProviderConfig = lWsWizardResult.ProviderConfig as CrProviderLocalConfig;
                        if (lProviderConfig != null)
                        {
                            // The CSV is built with the column infos as held in the wizard's
                            // configuration after the user's edits.
                            lProviderConfig.CsvData = mXLRangeHandling.CreateCsvDataFromRange(lProviderConfig.ColumnInfos);
                            mCommandResult = CrWorkspacesRfcProxy.CreateLocalProvider(lProviderConfig, CrCsvSettings.DefaultSettings, out mIsInvalidProvName, out mIsCompoundInfoObjectMissing);
                        }

                        if (mCommandResult)
                        {
                            // update workspace list to include newly added workspace
                            lProviderConfig.Workspace.Connection.Workspaces.IsGetAllWorkspacesCalled = false;

                            InsertQuery(lWsWizardResult);

                            CreateMessage(CoLanguageOptions.GetLocalizedText("msg.wsp.uplsuccess", "Upload successful")
                            + Environment.NewLine + lProviderConfig.GetTechnicalName());
                        }
                        else if (mIsInvalidProvName)
                        {
                            // The invalid-name case takes precedence, so at most one failure
                            // message is shown.
                            CreateMessage(CoLanguageOptions.GetLocalizedText("msg.wsp.invalidprovname", "Invalid Provider Name"));
                        }
                        else if (mIsCompoundInfoObjectMissing)
                        {
                            CreateMessage(CoLanguageOptions.GetLocalizedText("msg.wsp.compoundinfoobjmiss", "Compound Info Object Missing"));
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
        /// Appends an upload configuration step, seeded with the range's column infos, and then the
        /// destination step with copying turned off. It also creates mXLRangeHandling from the
        /// command context; the cast throws if the context is not an EaCommandContext.
        /// </summary>
        protected override List<ICnWsWizardStep> CreateWizardStepsList(string iTitleprefix)
        {
            ICnWsWizardStep lWizardStep = null;

            var lWizardSteps = base.CreateWizardStepsList(iTitleprefix);
            var lContext = (EaCommandContext)CommandContext;
            mXLRangeHandling = new EaWorkspaceRangeHandling(lContext);

            CnWorkspaceWizardResult lWsWizardResult = new CnWorkspaceWizardResult(new CrProviderLocalConfig() { ColumnInfos = GetColumnInfoConfigs() });

            string lCaption = iTitleprefix + CoLanguageOptions.GetLocalizedText("msg.wsp.upl.uplctrlheader", "Details");
            lWizardStep = new EaUploadConfigControl("UploadConfigControl", "WorkspaceControlState", lCaption, lWsWizardResult);
            lWizardSteps.Add(lWizardStep);

            AppendDestinationStep(lWizardSteps, false, iTitleprefix);

            return lWizardSteps;
        }

        /// <summary>
        /// Built on first use and reused afterwards, so the wizard step and the validation see the
        /// same list.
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
        /// When workspaces are enabled or the setting is unset, the command is enabled only for a
        /// valid EaCommandContext range. Otherwise it is hidden and disabled.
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
