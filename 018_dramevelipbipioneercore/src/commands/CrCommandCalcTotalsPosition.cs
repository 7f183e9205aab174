using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands {
    /// <summary>
    /// Calc Totals Position
    /// This command calculates Total appear on the left or right hand side of data results.
    /// </summary>
    [System.Serializable]
    public abstract class CrCommandCalcTotalsPosition : CoCommandToggleBase, ICrUndoByQueryViewStateXML {

        /// <summary>
        /// Not serialized, so a deserialized or cloned command has no captured state and Undo and
        /// Redo return false until it runs again.
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;
        /// <summary>
        /// Set only by the subclass Init; the base class has no default axis of its own.
        /// </summary>
        protected CrCommandFilterSuppressZeros.Axis mAxis;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommandProcessor">command processor</param>
        public CrCommandCalcTotalsPosition(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iCommand">source command object</param>
        public CrCommandCalcTotalsPosition(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        /// <summary>
        /// Initialize member variables and base member variables with the given values
        /// </summary>
        /// <param name="iName">Name</param>
        /// <param name="iIconId">icon id</param>
        /// <param name="iText">Text</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Fill the Query view XML as an undo operation when the command is executed.
        /// </summary>
        /// <returns>Returns true if command was executed on the desired model element</returns>
        protected override bool ExecuteCommand()
        {
            bool bResult = true;

            // Null when nothing is selected or the data provider is not ready; the command then
            // does nothing and still reports success.
            CrQueryView reportView = GetQueryViewObject(CommandContext);
            if (reportView != null)
            {
                // State is captured before the alignment changes, so Undo restores the alignment
                // that was there before the toggle.
                mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(reportView.RefKey);
                mUndoQueryViewStateChange.CaptureState();

                if (reportView.QueryView != null)
                {
                    //Get the desired axis
                    IQvAxis axis = null;
                    if (mAxis == CrCommandFilterSuppressZeros.Axis.Columns)
                    {
                        axis = reportView.QueryView.getColumnsAxis();
                    }
                    else if (mAxis == CrCommandFilterSuppressZeros.Axis.Rows)
                    {
                        axis = reportView.QueryView.getRowsAxis();
                    }

                    if (axis != null)
                    {
                        TextUndoRedo = axis.getText();
                        // A toggle between two states: any alignment other than TOP, including
                        // BOTTOM, becomes TOP ("on"), and TOP becomes BOTTOM ("off").
                        if (!dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP.Equals(axis.getResultAlignment()))
                        {
                            axis.setResultAlignment(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP);
                            TextUndoRedo = CoLanguageOptions.GetLocalizedText("lbl.StateOn", "on");
                        }
                        else{
                            axis.setResultAlignment(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.BOTTOM);
                            TextUndoRedo = CoLanguageOptions.GetLocalizedText("lbl.StateOff", "off");
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Undo-Operation, change back the query view.
        /// </summary>
        /// <returns>Returns false if undo was not applicable</returns>
        public override bool Undo()
        {
            // Undo reports false when the command never captured state, for example when no ready
            // query view was selected.
            bool bResult = false;

            if (mUndoQueryViewStateChange != null)
            {
                bResult = mUndoQueryViewStateChange.Undo();
            }
            return bResult;
        }

        /// <summary>
        /// Redo-Operation, redo the last query view.
        /// </summary>
        /// <returns>Returns false if redo was not applicable</returns>
        public override bool Redo()
        {
            bool bResult = false;

            if (mUndoQueryViewStateChange != null)
            {
                bResult = mUndoQueryViewStateChange.Redo();
            }
            return bResult;
        }

        /// <summary>
        /// Queryview state change which can be used to undo the command
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get
            {
                return mUndoQueryViewStateChange;
            }
        }

        /// <summary>
        /// Update Visible state of this command
        /// </summary>
        /// <param name="iCommandContext">CommandContext</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Stays disabled unless a ready query view is selected and its axis supports a result
            // alignment.
            bool enabled = false;
            CrQueryView queryViewObject = GetQueryViewObject(iCommandContext);
            if (queryViewObject != null)
            {
                IQvAxis axis = null;
                if (mAxis == CrCommandFilterSuppressZeros.Axis.Columns)
                {
                    // GetQueryViewObject has already confirmed the data provider is ready before
                    // QueryView is read here.
                    axis = queryViewObject.QueryView.getColumnsAxis();
                }
                else if (mAxis == CrCommandFilterSuppressZeros.Axis.Rows)
                {
                    axis = queryViewObject.QueryView.getRowsAxis();
                }
                if (axis != null)
                {
                    if (axis.supportsResultAlignment())
                    {
                        enabled = true;
                        TextUndoRedo = axis.getText();
                        dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment result = axis.getResultAlignment();
                        // Index 1 shows the toggle as on for TOP; a null alignment or any other
                        // value shows it as off.
                        if (result != null && result.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP))
                        {
                            Index = 1;
                        }
                        else
                        {
                            Index = 0;
                        }
                    }
                    else
                    {
                        enabled = false;
                    }
                }
            }

            // Enabled is set before the base update so the base sees the current state.
            Enabled = enabled;
            base.UpdateVisibleState(iCommandContext);
        }

        /// <summary>
        /// Get the query view of the first selected view if its data provider is ready
        /// </summary>
        /// <param name="iCommandContext">command context</param>
        /// <returns>query view or null</returns>
        protected CrQueryView GetQueryViewObject(CoCommandContext iCommandContext)
        {
            CrQueryView retView = null;
            if (iCommandContext != null && iCommandContext.Views != null && iCommandContext.Views.Count > 0)
            {
                // Only the first selected view is used, even when several are selected.
                retView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject); // FirstView is a CoView with it's ModelObject
                // A view whose query view is not ready counts as no selection, so callers need not
                // check readiness again.
                if (retView != null && !retView.DataProvider.IsQueryViewReady()) retView = null;
            }
            return retView;
        }
    }

}
