/*
 * Implements an undoable command that opens a hierarchy levels dialog for the characteristic
 * resolved from the current command context. UpdateVisibleState and ExecuteCommand both reach that
 * characteristic through GetModelObject, which reads the model object of the context's first view.
 * Before the dialog opens, ExecuteCommand captures query view state. A characteristic without a
 * sync relationship gets one undo record. A dimension synchronization master gets a list covering
 * its own query view and each dependent's. Undo and Redo replay the list when it has entries and
 * otherwise the single record, so ExecuteCommand must have run before either is called.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>
    /// Command run by the command processor; the undo fields are non-serialized, so a serialized
    /// copy of the command carries no captured state.
    /// </summary>
    [System.Serializable()]
    public class CnCommandShowLevelsDialog : CoCommandBase
    {
        #region fields

        //
        // variables for undo
        //
        [System.NonSerialized()]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;
        /// <summary>
        /// Created only when the characteristic is a synchronization master; Undo and Redo use it
        /// in place of the single record whenever it holds entries.
        /// </summary>
        [System.NonSerialized()]
        private List<CrUndoQueryViewStateChange> mUndoQueryViewStateChangeList;

        #endregion fields

        #region Init()
        /// <summary>
        /// Passes localized button text, with an English fallback, and icon id -1 to the
        /// three-argument overload.
        /// </summary>
        protected override void Init()
        {
            string lButtonText =
                CoLanguageOptions.GetLocalizedText("cmd.showLevelDialog", "Show Levels...");

            Init("dramevel.ip.bi.et.excel.cmd.showLevelsDialog", -1, lButtonText);
        }



        /// <summary>
        /// All flags start true after base initialization; UpdateVisibleState later recomputes
        /// Enabled and Visible for each context.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.Visible = true;
            this.IsChanging = true;
            this.Enabled = true;
            this.IsUndoable = true;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
        }

        #endregion Init()

        #region CnCommandShowLevelsDialog  

        public CnCommandShowLevelsDialog(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CnCommandShowLevelsDialog(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        #endregion CnCommandShowLevelsDialog

        #region Execute

        /// <summary>
        /// Returns false without opening a dialog when there is no model object or the
        /// characteristic has no assigned hierarchy; otherwise returns true only when the dialog
        /// closes with a true result.
        /// </summary>
        protected override bool ExecuteCommand()
        {

            bool lCommandExecuted;

            // get active model object
            ICoModel lModelObject = GetModelObject(this.CommandContext);
            if (lModelObject == null)
            {
                return false;
            }

            // convert the model object to a CrQvCharacteristic
            CrQvCharacteristic lQvCharacteristic =
                CrTypes.Instance.TryGetCrQvCharacteristic(lModelObject);

            // Info #80516: set the Info message that the show level dialog has no effect for dataentry enabled queries
            IQueryView lQueryView = lQvCharacteristic?.DataProvider?.CrQueryView?.QueryView;
            // Declared outside the profiling scope so EndEvent can be called after that scope has
            // closed.
            ICoStatisticEvent lEvent;
            if (lQueryView != null)
            {
                // The message is informational only; execution continues, and because it comes
                // before the hierarchy check it can appear even when the command then returns
                // false.
                if (lQueryView.isDataEntryEnabled())
                {
                    string lMessage = string.Format("The settings on \"Show Levels\" have no effect as long as the data source is input-ready.");
                    int lMessageId = 119002;
                    CoMessengerConfig lMessageConfig = new CoMessengerConfig(CoeMessageType.Success, lMessageId);
                    CnSession.Instance.Messenger.Add(lMessageConfig);
                    CnSession.Instance.MessageUi.Show();
                }
            }

            // process only if it is a characteristic with a hierarchy
            if (lQvCharacteristic == null ||
                !lQvCharacteristic.Characteristic.isHierarchyAssigned())
            {
                return false;
            }

            // remember the current state if characteristic is sync dependent
            if (!lQvCharacteristic.HasASyncRelationship)
            {
                // Single record for the characteristic's own query view, captured before the
                // dialog can change anything.
                this.mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lQvCharacteristic.CrQvAxis.CrQueryView.RefKey);
                this.mUndoQueryViewStateChange.CaptureState();
            }
            else if (lQvCharacteristic.IsDimensionSynchronizationMaster)
            {
                // For a master, the master's query view and each dependent's are captured, so Undo
                // can restore all of them; a dependent that is not the master captures nothing
                // here, and UpdateVisibleState keeps the command disabled for it.
                mUndoQueryViewStateChangeList = new List<CrUndoQueryViewStateChange>();

                AddCapturedStateToUndoList(lQvCharacteristic.CrQvAxis.CrQueryView.RefKey);
                foreach (CrQvCharacteristic lCrQvCharacteristic in lQvCharacteristic.DimensionSynchronizationDependents)
                {
                    AddCapturedStateToUndoList(lCrQvCharacteristic.CrQvAxis.CrQueryView.RefKey);
                }
            }

            // The null-conditional chain yields null when no application or profiling service
            // exists, and a using block accepts a null resource.
            using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.AtDialog, "Show Levels Dialog"))
            {
                // statistics
                lEvent = CnSession.Instance.StatisticAdaptor.StartEvent(null, (CoStatisticEventType)CrStatisticManager.USER_AT_DIALOG, "Selector", true);

                // show dialog
                using (BiControls.Views.Dialogs.HierarchyLevelsDialog lDialog = new BiControls.Views.Dialogs.HierarchyLevelsDialog())
                {
                    // The view model receives the characteristic itself, so edits made in the
                    // dialog apply directly to it.
                    lDialog.DataContext = new BiControls.ViewModels.HierarchyLevelsViewModel(lQvCharacteristic);

                    lDialog.ShowDialog();   // block until dialog box is closed
                    // DialogResult is a nullable bool; both null and false (for example, on
                    // cancel) give false.
                    lCommandExecuted = lDialog.DialogResult.HasValue && lDialog.DialogResult.Value;
                }
            }

            // statistics
            CnSession.Instance.StatisticAdaptor.EndEvent(null, lEvent);
            // Runs after the statistics event has ended, so the event is closed even if this call
            // throws.
            CnSession.Instance.CheckThrowStoredException();

            return lCommandExecuted;
        }

        #endregion Execute

        #region Undo, Redo

        /// <summary>
        /// With a non-empty list, undoes the records in capture order (master first) and stops at
        /// the first failure, returning false and leaving the earlier records undone; otherwise
        /// delegates to the single record.
        /// </summary>
        public override bool Undo()
        {
            if (mUndoQueryViewStateChangeList != null && mUndoQueryViewStateChangeList.Count > 0)
            {
                foreach (CrUndoQueryViewStateChange lUndoQueryViewStateChange in mUndoQueryViewStateChangeList)
                {
                    if (lUndoQueryViewStateChange.Undo() == false)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return this.mUndoQueryViewStateChange.Undo();
            }
        }

        /// <summary>
        /// Mirrors Undo: redoes the list in capture order and stops at the first failure, otherwise
        /// redoes the single record.
        /// </summary>
        public override bool Redo()
        {
            if (mUndoQueryViewStateChangeList != null && mUndoQueryViewStateChangeList.Count > 0)
            {
                foreach (CrUndoQueryViewStateChange lUndoQueryViewStateChange in mUndoQueryViewStateChangeList)
                {
                    if (lUndoQueryViewStateChange.Redo() == false)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return this.mUndoQueryViewStateChange.Redo();
            }
        }

        /// <summary>
        /// Exposes only the single record; it stays null when the master path filled the list
        /// instead.
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get
            {
                return mUndoQueryViewStateChange;
            }
        }

        /// <summary>
        /// Creates a record, captures its state immediately and appends it; the list must already
        /// exist, as ExecuteCommand ensures.
        /// </summary>
        private void AddCapturedStateToUndoList(string iRefKey)
            {
            CrUndoQueryViewStateChange lUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(iRefKey);
            lUndoQueryViewStateChange.CaptureState();
            mUndoQueryViewStateChangeList.Add(lUndoQueryViewStateChange);
        }

        #endregion Undo, Redo

        #region Helper Functions

        /// <summary>
        /// Visible whenever the context resolves to a characteristic. Enabled and context menu
        /// visibility additionally require an assigned, active hierarchy and no sync-dependent
        /// role. Example: a characteristic without a hierarchy stays visible but is disabled and
        /// hidden in the context menu.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lIsEnabled = false;
            bool lIsVisible = false;
           
            // get context object
            ICoModel lCoModelObject = GetModelObject(iCommandContext);

            // check if qvCharacteristic with hierarchy is available
            // Note! gridChars fpr selector can also be part of the context
            if (lCoModelObject != null)
            {
                CrQvCharacteristic lCrQvCharacteristic =
                    (CrQvCharacteristic)CrTypes.Instance.TryGetCrQvCharacteristic(lCoModelObject);
                if (lCrQvCharacteristic != null)
                {
                    lIsVisible = true;
                    if (lCrQvCharacteristic.Characteristic.isHierarchyAssigned() &&
                        lCrQvCharacteristic.Characteristic.getHierarchy().isActive() &&
                        !lCrQvCharacteristic.IsDimensionSynchronizationDependent)
                    {
                        lIsEnabled = true;
                    }
                    else
                    {
                        lIsEnabled = false;
                    }
                }
            }


            this.Enabled = lIsEnabled;
            this.VisibleInContextMenu = lIsEnabled;
            this.Visible = lIsVisible;
        }


        private ICoModel GetModelObject(CoCommandContext iCommandContext)
        {
            ICoModel lModelObject = null;

            if (iCommandContext?.FirstView?.ModelObject != null)
            {
                lModelObject = iCommandContext.FirstView.ModelObject;
            }

            return lModelObject;
        }

        /// <summary>
        /// Checks for an axis attribute first and uses the characteristic only when the model
        /// object is not an attribute; returns null when there is no model object.
        /// </summary>
        private IQvInfoObject GetInfoObject(CoCommandContext iCommandContext)
        {
            IQvInfoObject lQvInfoObject = null;

            if (GetModelObject(iCommandContext) == null)
            {
                return null;
            }

            // GetModelObject has just confirmed that this chain is non-null.
            ICoModel lModelObject = iCommandContext.FirstView.ModelObject;

            // 1) check for axis attribute
            CrQvAttribute lQvAttribute = (CrQvAttribute)CrTypes.Instance.TryGetCrQvAttribute(lModelObject);
            if (lQvAttribute != null)
            {
                lQvInfoObject = lQvAttribute.Attribute as IQvInfoObject;
            }
            else 
            {
                // 2) check for axis characteristic member
                CrQvCharacteristic lQvCharacteristic =
                    (CrQvCharacteristic)CrTypes.Instance.TryGetCrQvCharacteristic(lModelObject);

                if (lQvCharacteristic != null)
                {
                    lQvInfoObject = lQvCharacteristic.Characteristic;
                }
            }

            return lQvInfoObject;
        }
        #endregion Helper Functions
    }
}
