/*
 * Carries out "Refresh All" in one of two ways. If data providers have pending sync requests and
 * the application's subsequent-refresh default is log-off-and-reconnect, it runs
 * CrCommandLogOffAndRefreshAll with reconnect. Otherwise it runs the refresh command, forced, with
 * the application's planning-objects setting. Both delegated commands are cloned from the command
 * processor, and their ExecutionResult becomes this command's result. UpdateVisibleState enables
 * the command only when the application has content. It hides the command in a secondary processor
 * for data-provider, grid and planning-object models.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;

using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandRefreshAllDecision : CoCommandBase
    {
        protected override void Init()
        {
            this.Init("dramevel.ip.bi.pioneer.core.command.refreshAllDecision",
                CoConstants.UNDEFINED_INT,
                CoLanguageOptions.GetLocalizedText("btn.xl.rb.dc.ref.lbl", "Refresh All"));
        }

        protected override void Init(string iName, Int32 iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsUndoable = false;
            this.Visible = true;
            this.IsContextDependent = true;
            this.Enabled = false;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
            this.IsChanging = true; // refreshAll can change data and thus destroy the comments links -> hence not only on refresh, but also command is set to change. the command is disabled if nothing to refresh
            this.IsCheckingNewLinesValuesTransfer = true;
        }

        public CrCommandRefreshAllDecision(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        protected override Boolean ExecuteCommand()
        {
            CrModelApplication modelApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
            // True when no data provider has requested a sync. Only then is the log-off path
            // skipped.
            Boolean noSyncRequests = modelApplication.DataProviderManager.CountSyncRequested() == 0;
            Boolean refreshPlanningObjects = modelApplication.RefreshPlanningObjectsOnRefreshAll.BoolValue;

            // Example: two sync requests with the default set to
            // SUBSEQUENT_REFRESH_LOGOFF_AND_RECONNECT take the log-off path. Zero requests always
            // take the refresh path. A null default also falls through to refresh.
            if (!noSyncRequests && modelApplication.SubsequentRefreshDefault != null && modelApplication.SubsequentRefreshDefault.StringValue == CoConstants.SUBSEQUENT_REFRESH_LOGOFF_AND_RECONNECT)
            {
                CrCommandLogOffAndRefreshAll command = (CrCommandLogOffAndRefreshAll)this.CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.LogOffAndRefreshAll");
                // Forcing and reconnect are both true, so the cloned command reactivates the
                // document rather than only logging out.
                CrCommandParametersLogOffAndRefreshAll parameters = new CrCommandParametersLogOffAndRefreshAll(modelApplication, true, true);
                this.CommandProcessor.DoExecuteCommand(command, parameters);
                // A cancelled or failed log-off makes this command fail too.
                if (!command.ExecutionResult) return false;
            }
            else if (!ExecuteRefreshAllCommand(null, refreshPlanningObjects))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The alias list is assigned only when it has entries. This class always passes null, so
        /// the refresh command keeps its own default.
        /// </summary>
        private Boolean ExecuteRefreshAllCommand(List<string> iAliastList, Boolean iRefreshPlanningObjects)
        {
            CrCommandRefreshAll command = (CrCommandRefreshAll)this.CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refresh");
            // Forced, so the refresh runs even if the cloned command would otherwise decline.
            command.IsForcingExecution = true;
            command.RefreshPlanningObjects = iRefreshPlanningObjects;
            if (iAliastList != null && iAliastList.Count > 0)
            {
                command.AliasList = iAliastList;
            }

            this.CommandProcessor.DoExecuteCommand(command);
            return command.ExecutionResult; 
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Defaults: disabled, visible, not in the context menu. These hold when there is no
            // view, no application or no content.
            Boolean enabled = false;
            Boolean visible = true;
            Boolean visibleInContextMenu = false;
            
            CrModelApplication modelApplication = null;

            if (iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                ICoModel modelObject = iCommandContext.FirstView.ModelObject;
                modelApplication = CrTypes.Instance.TryGetCrModelApplication(modelObject);
                if (modelApplication != null && CrCommandRefreshAllDecision.HasContent(modelApplication))
                {
                    // Outside the main processor, these model kinds hide the command entirely
                    // rather than just disabling it.
                    if (!IsRunningInMainCommandProcessor() &&
                        (modelObject is ICrDataProvider || modelObject is CrModelItemGrid || modelObject is CrPlanningObjectManager || modelObject is CrPlanningObjectUsage))
                    {
                        enabled = false;
                        visible = false;
                    }
                    else
                    {
                        enabled = true;
                        visibleInContextMenu = true;

                        // The context-menu entry appears only when the first view's model object
                        // is the application itself (or a subclass), even though the application
                        // is resolved from any model.
                        if (!typeof(CrModelApplication).IsAssignableFrom(iCommandContext.FirstView.ModelObject.GetType()))
                        {
                            visibleInContextMenu = false;
                        }
                    }
                }
            }

            this.Visible = visible;
            this.VisibleInContextMenu = visibleInContextMenu;
            this.Enabled = enabled;
        }

        /// <summary>
        /// True if the application has data providers, planning objects, items or a formula. The ||
        /// operators stop at the first true test.
        /// </summary>
        public static Boolean HasContent(CrModelApplication iModelApplication)
        {
            if (iModelApplication == null) return false;
            return (iModelApplication.DataProviderManager.Count > 0
                || iModelApplication.PlanningObjectManager.Count > 0
                || iModelApplication.ItemManager.Items.Count > 0
                || iModelApplication.HasSapFormula());
        }

        /// <summary>
        /// Compares object references, so only the manager's own main processor counts.
        /// </summary>
        private Boolean IsRunningInMainCommandProcessor()
        {
            if (this.CommandProcessor == this.CommandProcessor.CommandManager.MainCommandProcessor)
            {
                return true;
            }
            else
            {
                return false;
            }
        }       
    }
}
