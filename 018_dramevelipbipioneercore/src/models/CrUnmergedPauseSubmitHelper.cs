namespace dramevel.ip.bi.pioneer.core.models
{
    #region Using Statements
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.core.commands;
    using dramevel.ip.bi.pioneer.core.utils;
    using System.Collections.Generic;
    using System;
    #endregion

    /// <summary>
    /// Records each data provider touched while data input is paused, so that its variables can be
    /// submitted together later or rolled back as a group.
    /// </summary>
    [Serializable]
    public class CrUnmergedPauseSubmitHelper : CrPauseSubmitHelper
    {
        #region Class Members and Properties
        // List of touched DPs while data input in paused mode is off.
        private Dictionary<string, string> mTouchedDps = new Dictionary<string, string>();
        // Helper for DPs in the model. (DPs not touched while paused during data input)
        private CrVarContextChangeCommandHelper mVarContextChangeHelper;
        #endregion

        #region Class Constructor
        public CrUnmergedPauseSubmitHelper(CrModelApplication iModelApp)
            : base(iModelApp)
        { }
        #endregion

        #region Class Methods    

        #region CrPauseSubmitHelper Implementation
        public override void EnsureSynchronize(ICrDataProvider iDp)
        {
            // The key check keeps the setup below to once per data provider, however often it is
            // touched.
            if (!mTouchedDps.ContainsKey(iDp.Key.StringValue))
            {
                // The key is stored as both key and value, so the dictionary serves as a set of
                // touched provider keys.
                mTouchedDps.Add(iDp.Key.StringValue, iDp.Key.StringValue);
                // Set content and save DPs in the model after the last touched occurences
                EnsureVarContextChangeHelper();
                // Ensure VariableContainer (once per Dataprovider)
                mModelApp.VariableContainer.SynchronizeStateVariables(iDp);
            }
        }

        // Not a fully implemented Ensure, would be necesaary in case unresolved DPs
        public override void EnsureSychronizeAll()
        {
            // Callers must not rely on this method; it always throws.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Order matters: providers are unassigned, their state is reverted and marked for
        /// reapplying, and only then are they assigned again. Rollback assumes EnsureSynchronize
        /// ran at least once, because the context helper is created there.
        /// </summary>
        public override void Rollback()
        {
            //Revert unresolved DPs!  
            var dpKeys = new List<string>();
            // Keys are copied into a list so that the calls below get a separate collection rather
            // than the live dictionary view.
            foreach (var key in mTouchedDps.Keys)
            {
                dpKeys.Add(key);
            }

            mModelApp.UnAssignDps(dpKeys, true);
            mVarContextChangeHelper.BackToBeforeDpList(dpKeys);
            CrePromptShown swVarPromptStateAddNewVar = CrePromptShown.No;
            mVarContextChangeHelper.MarkInRestartReapplyNavStateAfterSubmit(dpKeys);
            // Providers are reassigned without a variable prompt; the prompt state that comes back
            // is not used.
            mModelApp.AssignDpsCompletely(dpKeys, CreWithVariablePrompt.No, false, out swVarPromptStateAddNewVar);
        }

        /// <summary>
        /// Returns false as soon as one provider fails to submit, and then rolls back every touched
        /// provider, not only the one that failed.
        /// </summary>
        public override bool SubmitVariables()
        {
            bool vpSubmitted = true;

            // Submitting VariableProcessors for all touched DPs.
            bool submitOneVp = true;
            // Providers after the first failure are not submitted.
            foreach (var key in mTouchedDps.Keys)
            {
                ICrDataProvider dp = mModelApp.DataProviderManager.GetDataProvider(key);
                submitOneVp = mModelApp.VariableContainer.SubmitVariables(dp);
                if (!submitOneVp)
                {
                    vpSubmitted = submitOneVp;
                    break;
                }
            }

            // Rollback if any VariableProcessor fails.
            if (!submitOneVp)
            {
                Rollback();
            }

            return vpSubmitted;
        }
        #endregion

        /// <summary>
        /// Ensure undo and refresh infos about DPs not changed by the user - i.e. those which where not touched during data input in pause mode.
        /// </summary>
        private void EnsureVarContextChangeHelper()
        {
            // If mergeHelper object was not yet used, create a new one
            if (mVarContextChangeHelper == null)
            {
                // The helper is created once, on the first touched provider. It takes a
                // navigation-state snapshot of every active provider at that moment, which a later
                // rollback returns to.
                mVarContextChangeHelper = new CrVarContextChangeCommandHelper(mModelApp);
                mVarContextChangeHelper.FillFromApplication();
                mVarContextChangeHelper.PrepareDpsBeforeExecute(mVarContextChangeHelper.ListOfActiveDpKeys, CrDpUndoInfo.InfoType.NavState);
            }
        }

        #endregion
    }
}
