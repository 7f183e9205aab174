/*
 * Lets the user change how a query view presents signs and zero values through a dialog, with undo
 * support. ExecuteCommand finds the query view of the first selected view and captures its state
 * into mUndoQueryViewStateChange before showing the dialog. On OK it copies the chosen sign and
 * zero presentations from the dialog, then applies them to the query view. Undo and Redo go
 * through the captured state. UpdateVisibleState enables the command only when the query view's
 * data provider reports that it is ready.
 */
namespace dramevel.ip.bi.pioneer.core.commands
{
    using System;
    using System.Windows.Forms;

    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.@base.application.@base;

    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.statistic;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.controls;
    using dramevel.ip.bi.pioneer.controls.main;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.statistic;
    using dramevel.ip.bi.pioneer.core.utils;

    [Serializable]
    public class CnCommandMeasureDisplay : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        /// <summary>
        /// The presentation objects are not serialized, and their names are kept in the string
        /// fields below.
        /// </summary>
        [NonSerialized]
        private SignPresentation mSignPresentation;

        [NonSerialized]
        private DataCell.ZeroPresentation mZeroPresentation;
        
        /// <summary>
        /// Applied only when the zero presentation chosen is CUSTOM_STRING.
        /// </summary>
        private String mZeroPresentationCustomString;

        private String mQueryRefKey;
        private String mSignPresentationName;
        private String mZeroPresentationName;
        /// <summary>
        /// Set when the dialog ends with anything other than OK; the method then returns before
        /// anything is applied.
        /// </summary>
        private Boolean mCancel;
        protected override void Init()
        {
            String lName;

            // undone if not contained in command list of XMl or if no default text should be used (otherwise use text from XML):
            lName = CoLanguageOptions.GetLocalizedText("cmd.MeasureDisplay", "General Format...");
            Init("dramevel.ip.bi.pioneer.core.command.MeasureDisplay", -1, lName);
        }

        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            // The undo text is fixed here and does not change with the choices made in the dialog.
            TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.MeasureDisplayUndo", "Change General Format");
            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public CnCommandMeasureDisplay(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CnCommandMeasureDisplay(CoCommandBase iCommand) : base(iCommand)
        {
        }

        protected override bool ExecuteCommand()
        {

            // A missing context counts as success, but no state is captured, so Undo and Redo
            // later return false.
            if (CommandContext?.FirstView?.ModelObject == null)
            {
                return true;
            }

            CrQueryView lQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);

            if (lQueryView == null)
                return true;

            // The reference key is stored even if the check below then returns early.
            mQueryRefKey = lQueryView.RefKey;

            if(lQueryView.QueryView == null)
                return true;

            // State is captured before the dialog opens, so undo restores the view as it was
            // before any change from this command.
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lQueryView.RefKey);
            mUndoQueryViewStateChange.CaptureState();

            using (CnMeasureDisplayDialog lDialog = new CnMeasureDisplayDialog())
            {
                lDialog.Init(lQueryView);
                lDialog.ShowAsDialog = true;

                ICoStatisticEvent profWaitEvent = CnSession.Instance.StatisticAdaptor.StartEvent(null, CrStatisticManager.USER_AT_DIALOG, "Measure Display", true);
                using (DrameVel.Cof.Interfaces.Profiling.IProfilingEntry scope = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.AtDialog, "Show Measure Display"))
                {
                    // ShowAsDialog is set beforehand; the outcome is read from FormDialogResult
                    // afterwards, not from this call.
                    lDialog.Show();
                }
                // The statistic event is ended, and stored exceptions are rethrown, whether the
                // user pressed OK or cancelled.
                CnSession.Instance.StatisticAdaptor.EndEvent(null, profWaitEvent);
                CnSession.Instance.CheckThrowStoredException();

                if (lDialog.FormDialogResult == DialogResult.OK)
                {
                    // A null choice leaves that aspect of the query view unchanged in the apply
                    // step below.
                    mSignPresentation = lDialog.SignPresentation;
                    if (mSignPresentation != null)
                    {
                        mSignPresentationName = mSignPresentation.getName();
                    }
                    mZeroPresentation = lDialog.ZeroPresentation;
                    if (mZeroPresentation != null)
                    {
                        mZeroPresentationName = mZeroPresentation.getName();
                    }
                    mZeroPresentationCustomString = lDialog.ZeroPresentationCustomString;
                }
                else
                {
                    mCancel = true;
                    // Turning off undo here keeps a cancelled run, which changed nothing, out of
                    // the undo history even though state was captured.
                    IsUndoable = false;
                }
            } // using

            if (mCancel)
            {
                return true;
            }

            if (mSignPresentation != null)
            {
                lQueryView.QueryView.setSignPresentation(mSignPresentation);
            }
            if (mZeroPresentation != null)
            {
                // CUSTOM_STRING goes through the string overload. For example, choosing it with
                // "-" calls setZeroPresentation("-"), while any other value passes the enum
                // itself.
                if (mZeroPresentation.Equals(DataCell.ZeroPresentation.CUSTOM_STRING))
                {
                    lQueryView.QueryView.setZeroPresentation(mZeroPresentationCustomString);
                }
                else
                {
                    lQueryView.QueryView.setZeroPresentation(mZeroPresentation);
                }
            }

            return true;
        }

        public override bool Undo()
        {
            Boolean lReturn = false;
            if (mUndoQueryViewStateChange != null)
                lReturn = mUndoQueryViewStateChange.Undo();

            return lReturn;
        }

        public override bool Redo()
        {
            Boolean lReturn = false;
            if (mUndoQueryViewStateChange != null)
                lReturn = mUndoQueryViewStateChange.Redo();

            return lReturn;
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool bEnabled = false;
            bool bVisible = false;
            if ((iCommandContext != null) && (iCommandContext.FirstView != null) && (iCommandContext.FirstView.ModelObject != null))
            {
                CrQueryView lQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
                if (lQueryView != null)
                {
                    // Visibility and enablement are granted together and only while the data
                    // provider reports the query view as ready.
                    if (lQueryView.DataProvider.IsQueryViewReady())
                    {
                        bVisible = true;
                        bEnabled = true;
                    }
                }
            }
            // Only Enabled and VisibleInContextMenu are updated; Visible keeps the value Init gave
            // it.
            Enabled = bEnabled;
            VisibleInContextMenu = bVisible;
        }
    }
}
