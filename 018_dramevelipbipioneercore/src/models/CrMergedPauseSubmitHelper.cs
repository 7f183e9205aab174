using System;

using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// CrMergedPauseSubmitHelper
    /// </summary>
    [Serializable]
    public class CrMergedPauseSubmitHelper : CrPauseSubmitHelper
    {
        CrVarContextChangeCommandHelper mVarContextChangeHelper;
        public CrMergedPauseSubmitHelper(CrModelApplication iModelApp)
            : base(iModelApp)
        {
        }

        /// <summary>
        /// The variables are merged, so touching one data provider prepares the undo information
        /// of all active ones and synchronizes the shared variable container.
        /// </summary>
        public override void EnsureSynchronize(ICrDataProvider iDp)
        {
            EnsureVarContextChangeHelper();
            this.mModelApp.VariableContainer.SynchronizeStateVariables();
        }

        /// <summary>
        /// Synchronizes through the shared variable container for all data providers at once.
        /// </summary>
        public override void EnsureSychronizeAll()
        {
            EnsureVarContextChangeHelper();
            this.mModelApp.VariableContainer.SynchronizeStateVariables();
        }

        /// <summary>
        /// Submits the variables of the variable container
        /// </summary>
        /// <returns>true if submit executed</returns>
        public override bool SubmitVariables()
        {
            EnsureVarContextChangeHelper();
            var lRes = this.mModelApp.VariableContainer.SubmitVariables();
            return lRes;
        }

        public override void Rollback()
        {
            // Undo order: unassign the active data providers, restore their earlier state, mark
            // their navigation state to be reapplied, then reassign them without a prompt.
            // mVarContextChangeHelper is normally created before the submit; it is ensured here as well.
            EnsureVarContextChangeHelper();
            this.mModelApp.UnAssignDps(mVarContextChangeHelper.ListOfActiveDpKeys, true);
            mVarContextChangeHelper.BackToBeforeDpList(mVarContextChangeHelper.ListOfActiveDpKeys);
            var lPrompted = CrePromptShown.No;
            mVarContextChangeHelper.MarkInRestartReapplyNavStateAfterSubmit(mVarContextChangeHelper.ListOfActiveDpKeys);
            mModelApp.AssignDpsCompletely(mVarContextChangeHelper.ListOfActiveDpKeys,CreWithVariablePrompt.No, false, out lPrompted);
        }

        /// <summary>
        /// Builds the helper once, fills it from the application, and prepares navigation-state
        /// undo information for the active data providers. Later calls do nothing.
        /// </summary>
        private void EnsureVarContextChangeHelper()
        {
            if (this.mVarContextChangeHelper == null)
            {
                this.mVarContextChangeHelper = new CrVarContextChangeCommandHelper(mModelApp);
                this.mVarContextChangeHelper.FillFromApplication();
                this.mVarContextChangeHelper.PrepareDpsBeforeExecute(
                    this.mVarContextChangeHelper.ListOfActiveDpKeys,
                    CrDpUndoInfo.InfoType.NavState);
            }
        }
    }
}
