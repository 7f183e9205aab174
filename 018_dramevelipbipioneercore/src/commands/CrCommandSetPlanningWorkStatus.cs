/*
 * Offers a drop-down list of work statuses for the single selected view and applies the chosen one
 * to the current cell context. CanExecute does the gating and also caches the model, the model
 * application and the work status manager in fields. CreateValueList and ExecuteCommand read those
 * fields, so each calls CanExecute first. CreateValueList fills Values from the manager's
 * statuses, storing each status in the entry's Tag and marking the current one. ExecuteCommand
 * reads the picked entry, may ask the user to recalculate pending values, then sets and transfers
 * the status and reports the outcome through the session messenger. UpdateVisibleState empties the
 * list, and RefreshValueList rebuilds it.
 */
using System;
using java;
using System.Collections.Generic;
//JavaPackageImportsBegin - Do not remove this line!

using BiCommon;



//JavaPackageImportsEnd - Do not remove this line!

namespace dramevel.ip.bi.pioneer.core.commands
{
    using global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus;
    using global::dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using global::dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.workstatus;
    using dramevel.ip.bi.pioneer.core.utils;

    using Diag = System.Diagnostics;
    using IO = System.IO;
    using Forms = System.Windows.Forms;
    using System;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.common.messagehandling;
    using DrameVel.Cof.Interfaces;

    [Serializable()]

    public class CrCommandSetPlanningWorkStatus : CoCommandValueListBase, global::BiCommon.commands.ISupportCoCommandRefreshValueList
    {

        /// <summary>
        /// initializes the command
        /// </summary>
        protected override void Init()
        {
            string iText = CoLanguageOptions.GetLocalizedText("btn.xl.rb.plan.wschange.lbl"
                                                              , "Work Status");

            Init("dramevel.ip.bi.pioneer.core.command.setPlanningWorkStatus", -1, iText);

        }

        /// <summary>
        /// initializes the command
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Setting a work status is not undoable, so unlike the hierarchy command this class
            // has no Undo or Redo overrides.
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            Visible = true;
            // The command starts out hidden from the context menu; UpdateVisibleState later copies
            // Visible into VisibleInContextMenu.
            VisibleInContextMenu = false;



        }


        /// <summary>
        /// The session objects are NonSerialized, so after deserialization they are null until
        /// CanExecute runs again and fills them.
        /// </summary>
        [NonSerialized]
        private ICoModel mModel;

        [NonSerialized]
        private CrModelApplication mWbApp;

        [NonSerialized()]
        private CrWorkStatusManager mWorkStatusManager;

        /// <summary>
        /// Used only by CanExecute, to require that the model resolves to a query view.
        /// </summary>
        private CrQueryView GetQueryView(ICoModel iModel)
        {
            return CrTypes.Instance.TryGetCrQueryView(iModel);
        }


        public CrCommandSetPlanningWorkStatus(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {

        }

        /// <summary>
        /// Returns false on a failed gate, a cancelled prompt, a failed recalculation or transfer,
        /// or an exception. Returns true when no entry or status is selected, when the pick is
        /// already current, or when the status is set.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            try
            {
                // Re-running CanExecute refreshes mModel, mWbApp and mWorkStatusManager, which the
                // code below uses without null checks.
                if (CanExecute(CommandContext) == false)
                    return false;

                IWorkStatus wsSelected = null;
                // Index is the position picked in the list; the entry's Tag holds the IWorkStatus
                // stored by CreateValueList, and a Tag of any other type leaves wsSelected null.
                CoCommandValue selectedWSCoCommand = Values[Index];
                if (selectedWSCoCommand != null)
                    wsSelected = selectedWSCoCommand.Tag as IWorkStatus;

                if (wsSelected != null)
                {
                    // Statuses are compared by name, so picking the current status again ends here
                    // with success and posts no message.
                    if (wsSelected.getName() == mWorkStatusManager.CurrentWorkStatus.getName())
                    {
                        return true;
                    }

                    // The prompt appears only when refresh is not paused and the client holds
                    // values that the data provider has not processed. For example, after a user
                    // types a planning value, choosing a status shows an OK/Cancel dialog first.
                    if (mWbApp.IsRefreshPaused == false && mWbApp.DataProviderManager.HasNewValuesAtClient())
                    {
                        string caption = CoLanguageOptions.GetLocalizedText("tit.plan.ws.RecalcNeeded", "Analysis");
                        Forms.DialogResult result = Forms.MessageBox.Show(
                            CoLanguageOptions.GetLocalizedText("lbl.plan.ws.RecalcNeeded", "Planning values are not recalculated! In order to set a workstatus you need to recalculate them first."),
                            caption,
                            Forms.MessageBoxButtons.OKCancel,
                            Forms.MessageBoxIcon.Exclamation);

                        if (result == Forms.DialogResult.OK)
                        {
                            // If the check of new values reports false, the status is not set and
                            // message 114006 is posted instead.
                            if (mWbApp.CheckNewValues(true, false, false) == false)
                            {
                                int recalcMessage = 114006;
                                CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, recalcMessage), null);
                                return false;
                            }
                        }
                        else if (result == Forms.DialogResult.Cancel)
                        {
                            return false;
                        }
                    }

                    // The status is set for the current cell's context before it is transferred;
                    // if TransferWorkStatus returns false, no success message follows.
                    mWorkStatusManager.SetWorkStatus(CrWorkStatusContext.ExtractCellContext(mModel, mWorkStatusManager, false), wsSelected);

                    if (mWorkStatusManager.TransferWorkStatus() == false)
                    {
                        int transferMessage = 114007;
                        CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, transferMessage), null);
                        return false;
                    }

                    int successMessage = 114005;
                    CoMessengerConfig successConfig = new CoMessengerConfig(CoeMessageType.Success, successMessage);
                    // Var1 passes the chosen status's display text into the success message.
                    successConfig.Var1 = wsSelected.getText();
                    CrSession.Instance.Messenger.Add(successConfig, null);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception goes to TrySuppressException with an error message config, and the
                // command reports failure.
                int exceptionmessage = 114010;
                CrSession.Instance.ExceptionHelper.TrySuppressException(
                    ex,
                    new CoMessengerConfig(CoeMessageType.Error, ex, exceptionmessage),
                    CoLogger.Severity.Error,
                    true);
                return false;
            }

        }


        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Visibility follows the ribbon control "Ribbon.AOPlugin.Analysis.Planning", and the
            // context menu entry mirrors it.
            Visible = ((ICofApplication)CrCofGlobals.CofExcelApplication).ApplicationBuilderService.IsRibbonControlVisible("Ribbon.AOPlugin.Analysis.Planning");

            VisibleInContextMenu = Visible;

            this.CommandContext = iCommandContext;

            // CanExecute also refreshes the cached fields as a side effect.
            Enabled = CanExecute(iCommandContext);

            // Existing entries are dropped, and a Values change event is raised only when
            // something was actually removed.
            if (this.Values != null && Values.Count > 0)
            {
                Values.Clear();
                this.OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
            }


        }




        /// <summary>
        /// Values is always cleared first, and the finally block always raises the Values change
        /// event, even after an early return or an exception, so listeners also see an empty list.
        /// </summary>
        protected override void CreateValueList()
        {
            Values.Clear();
            try
            {
                if (CanExecute(CommandContext) == false)
                    return;

                java.util.List workStatusList = mWorkStatusManager.GetWorkStatusListForContext(CrWorkStatusContext.ExtractCellContext(mModel, mWorkStatusManager, false));
                // A null or empty status list leaves the list empty and posts message 114008.
                if (workStatusList == null || workStatusList.size() == 0)
                {
                    Values.Clear();
                    int noWorkStatusMessage = 114008;
                    CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, noWorkStatusMessage), null);
                    return;
                }

                for (int i = 0; i < workStatusList.size(); i++)
                {
                    // Elements that are not IWorkStatus are skipped.
                    IWorkStatus workStatus = workStatusList.get(i) as IWorkStatus;
                    if (workStatus != null)
                    {
                        // Each entry takes the status's hash code as its id, the status text as
                        // its label and the status itself as its Tag. The entry equal to
                        // CurrentWorkStatus is toggled; for example, statuses A, B and C with B
                        // current give three entries with only B toggled.
                        CoCommandValue value = new CoCommandValue(workStatus.GetHashCode().ToString(), workStatus.getText(), workStatus, true);
                        if (mWorkStatusManager.CurrentWorkStatus.Equals(workStatus))
                        {
                            value.ToggleState = true;
                        }
                        Values.Add(value);
                    }
                }
            }
            catch (Exception ex)
            {
                Values.Clear();
                int exceptionmessage = 114009;
                CrSession.Instance.ExceptionHelper.TrySuppressException(
                    ex,
                    new CoMessengerConfig(CoeMessageType.Error, ex, exceptionmessage),
                    CoLogger.Severity.Error,
                    true);
            }
            finally
            {
                this.OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
            }
        }



        /// <summary>
        /// Rebuilds the entries on demand by running the same code path as CreateValueList.
        /// </summary>
        public void RefreshValueList()
        {
            CreateValueList();
        }



        /// <summary>
        /// True only if all of these hold: exactly one view, changing commands not disabled, an
        /// active application that is not paused, and a model with a query view and a planning data
        /// area. The data area must support work status and have a manager, the driver hierarchy
        /// check must pass, and every lock characteristic must be valid in the cell context. The
        /// fields are assigned along the way, so they can hold values even when the method returns
        /// false.
        /// </summary>
        public override bool CanExecute(object iParameter)
        {
            CoCommandContext commandContext = iParameter as CoCommandContext;
            if (commandContext == null || commandContext.Views == null || commandContext.Views.Count != 1)
                return false;

            if (CommandProcessor.CommandManager.DisableChangingCommands == true)
                return false;

            if (CrSession.Instance.ActiveApplication == null)
                return false;

            if (CrSession.Instance.ActiveApplication.IsRefreshPaused == true)
                return false;


            mModel = commandContext.FirstView.ModelObject;
            if (mModel == null)
                return false;


            mWbApp = CrTypes.Instance.TryGetCrModelApplication(mModel);
            CrQueryView queryView = GetQueryView(mModel);

            // The null-conditional access covers a null mWbApp, and short-circuiting keeps
            // IsPlanningDataAreaNull from being called on it.
            if (queryView == null || mWbApp?.PlanningModel == null || mWbApp.IsPlanningDataAreaNull())
                return false;




            CrDataArea dataArea = mWbApp.GetCreateDataArea(mWbApp.PlanningSystemRuntime.SystemInfo);



            if (dataArea == null)
            { return false; }
            else
            {
                if (dataArea.SupportsWorkStatus() == false)
                {
                    return false;
                }
                else
                {
                    mWorkStatusManager = dataArea.GetWorkStatusManager();
                    if (mWorkStatusManager == null)
                    {
                        return false;
                    }
                }

            }

            // Rejects query views whose driver characteristic does not carry the hierarchy that
            // this check expects.
            if (CrWorkStatusContext.CheckIfCorrectHierarchyIsAssignedToDriverCharacteristic(mWorkStatusManager, queryView) == false)
                return false;




            // wsCellContext checks for drivers, lockcharacteristics and other characteristics
            Dictionary<string, WorkStatusCharacteristic> wsCellContext = CrWorkStatusContext.ExtractCellContext(mModel, mWorkStatusManager, true);

            // The cell context is extracted with true here but with false in ExecuteCommand and
            // CreateValueList.
            return CheckWorkStatusLockDimensions(wsCellContext);

        }

        /// <summary>
        /// Requires the driver characteristic's name as a key in the context, a non-empty lock
        /// characteristic list, and every lock characteristic present and Valid. For example, with
        /// locks X and Y, where X is valid and Y is missing, this logs Y and returns false.
        /// </summary>
        private bool CheckWorkStatusLockDimensions(Dictionary<string, WorkStatusCharacteristic> iCellContext)
        {
            if (mWorkStatusManager == null)
                return false;
            if (iCellContext.ContainsKey(mWorkStatusManager.GetDriverCharacteristic().getName()) == false)
            {
                return false;
            }
                
            // A result that is not a java.util.List becomes null and is treated like an empty
            // list.
            java.util.List lockCharacteristics = mWorkStatusManager.GetLockCharacteristics() as java.util.List;
            if (lockCharacteristics == null || lockCharacteristics.size() == 0)
            {
                CoLogger.Write("No LockCharacteristics found. Can't set WorkStatus.", CoLogger.Severity.Verbose, null);
                return false;
            }

            for (int i = 0; i < lockCharacteristics.size(); i++)
            {
                ICharacteristic lockCharacteristic;
                // Elements that are not ICharacteristic are skipped rather than failing the check.
                if ((lockCharacteristic = lockCharacteristics.get(i) as ICharacteristic) != null)
                {
                    string lockCharName = lockCharacteristic.getName();

                    if (iCellContext.ContainsKey(lockCharName) == false || iCellContext[lockCharName].Valid == false)
                    {
                        CoLogger.Write("Setting a WS is not available. Characteristic " + lockCharName + " is not part of context or invalid.", CoLogger.Severity.Verbose, null);
                        return false;

                    }

                }
            }

            return true;
        }
    }
}
