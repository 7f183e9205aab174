/*
 * Opens a modal dialog showing work status context information for the selected data. CanExecute
 * checks that a view is selected and that the active application exists and is not paused. It also
 * requires a query view with a planning model and a data area that supports work status and has a
 * manager. As a side effect it caches the model and application in fields. ExecuteCommand calls
 * CanExecute with its own context first, then builds the dialog's view model from the cached
 * model. Visibility follows a planning ribbon control, and the enabled state follows CanExecute.
 */
using System;
using System.Windows.Forms;
using BiControls.Views.Dialogs;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CrCommandOpenWorkStatusInfoDialog : CoCommandBase
    {

        /// <summary>
        /// Set by every CanExecute call, including the calls made from UpdateVisibleState.
        /// ExecuteCommand therefore calls CanExecute right before using it, so the value matches
        /// the current context.
        /// </summary>
        [NonSerialized]
        private ICoModel mModel;
        [NonSerialized]
        private CrModelApplication mApp;

        public CrCommandOpenWorkStatusInfoDialog(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {}

        #region Command Members

        /// <summary>
        /// Local initialization
        /// </summary>
        protected override void Init()
        {
            var lText = CoLanguageOptions.GetLocalizedText("btn.xl.rb.plan.WsInfo.lbl", "Work Status Criteria");
            Init("dramevel.ip.bi.pioneer.core.command.OpenWorkStatusInfoDialog", -1, lText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            // Does not change the document and is not undoable; context-menu visibility is later
            // set to mirror Visible in UpdateVisibleState.
            IsChanging = false;
            IsUndoable = false;
            Visible = true;
            VisibleInContextMenu = false;
        }
        #endregion Command Members 

        /// <summary>
        /// Executes the command.
        /// Opens a dialog that shows the work status context information of the selected data.
        /// </summary>
        /// <returns>Result if the execute was successful.</returns>
        protected override bool ExecuteCommand()
        {
            if (!CanExecute(CommandContext))
            {
                return false;
            }

            using (WorkStatusContextInformationDialog lDialog = new WorkStatusContextInformationDialog())
            {
                var lViewModel = new WorkStatusContextInformationViewModel(mModel, CommandContext);
                lDialog.DataContext = lViewModel;
                lDialog.ShowDialog();
            }

            return true;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Visibility mirrors the "Ribbon.AOPlugin.Analysis.Planning" ribbon control,
            // independent of the selection.
            Visible = CrCofGlobals.CofExcelApplication.ApplicationBuilderService.IsRibbonControlVisible("Ribbon.AOPlugin.Analysis.Planning");
            VisibleInContextMenu = Visible;
            Enabled = CanExecute(iCommandContext);
        }

        public override bool CanExecute(object iParameter)
        {
            // Any argument that is not a command context, or one with no views, is rejected.
            CoCommandContext lCommandContext = iParameter as CoCommandContext;
            if (lCommandContext == null || lCommandContext.Views == null || lCommandContext.Views.Count == 0)
            {
                return false;
            }

            if (CnSession.Instance.ActiveApplication == null)
            {
                return false;
            }

            // While refresh is paused, the work status information is not offered.
            if (CnSession.Instance.ActiveApplication.IsRefreshPaused)
            {
                return false;
            }
            
            // These fields are overwritten before the checks below, so they keep the latest values
            // even when a later check fails.
            mModel = lCommandContext.FirstView.ModelObject;
            mApp = CrTypes.Instance.TryGetCrModelApplication(mModel);

            if (mModel == null || mApp == null || CrTypes.Instance.TryGetCrQueryView(mModel) == null)
            {
                return false;
            }

            if (mApp.PlanningModel == null)
            {
                return false;
            }

            // The data area is fetched or created for the planning runtime's system info; a null
            // result rejects.
            var lDataArea = mApp.GetCreateDataArea(mApp.PlanningSystemRuntime.SystemInfo);
            if (lDataArea == null)
            {
                return false;
            }

            // The data area must both support work status and provide a work status manager before
            // the dialog is allowed.
            if (!lDataArea.SupportsWorkStatus())
            {
                return false;
            }

            if (lDataArea.GetWorkStatusManager() == null)
            {
                return false;
            }

            return true;
        }
    }
}
