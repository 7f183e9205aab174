/*
 * Assigns a filter data provider to the planning function usage selected in the current view, or
 * switches or removes the one it has, and records enough to undo and redo the change.
 * ExecuteCommand either lets the user pick a filter and creates or reuses a provider keyed by the
 * planning function's alias, or deletes the current selector provider and attaches the provider
 * named by DpAlias, or none when DpAlias is null. Variable context changes go through a
 * CrVarContextChangeCommandHelper kept in a field, so Undo and Redo can replay it. Because the
 * usage and selector fields are not serialized, Undo and Redo look the usage up again by its
 * alias.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using CrSession = dramevel.ip.bi.pioneer.core.main.CrSession;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [Serializable]
    public class EaCommandAssignFilter : CoCommandBase
    {
        /// <summary>
        /// Filter to assign on the new-filter path; SelectSelector fills it when it is still null
        /// at execution. It is NonSerialized, so it is lost when the command is serialized.
        /// </summary>
        [NonSerialized] private IDataSourceInfo mSelectorInfo;
        /// <summary>
        /// Key of the planning function usage. Undo and Redo do nothing while it is null or empty,
        /// and on the new-filter path it also becomes the provider alias.
        /// </summary>
        private string mPfAlias;
        /// <summary>
        /// Alias of the provider that Redo attaches as selector; on the remove path a null value
        /// means the filter is removed.
        /// </summary>
        private string mDpAlias;
        /// <summary>
        /// Alias of the selector provider before execution, captured for Undo; it stays null when
        /// there was none, and Undo then clears the selector.
        /// </summary>
        private string mUndoDpAlias;
        /// <summary>
        /// NonSerialized; Undo and Redo resolve the usage through mPfAlias instead.
        /// </summary>
        [NonSerialized] private CrPlanningFunctionUsage mPfUsage;
        /// <summary>
        /// Variable context change made during execution, replayed by Undo and Redo; null when
        /// execution made no such change.
        /// </summary>
        protected CrVarContextChangeCommandHelper mVarContextChangeHelper;
        /// <summary>
        /// Chooses the execution path: true picks or uses a new filter source, false works with
        /// existing providers through DpAlias.
        /// </summary>
        private bool mIsNewFilter = true;

        public IDataSourceInfo SelectorInfo
        {
            get { return mSelectorInfo; }
            set { mSelectorInfo = value; }
        }

        public CrPlanningFunctionUsage PfUsage
        {
            get { return mPfUsage; }
            set { mPfUsage = value; }
        }

        public string DpAlias
        {
            get { return mDpAlias; }
            set { mDpAlias = value; }
        }

        public bool IsNewFilter
        {
            get { return mIsNewFilter; }
            set { mIsNewFilter = value; }
        }

        /// <summary>
        /// Registers the command name and localized caption, and flags it as changing the model,
        /// undoable, selection dependent and forcing execution.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.assignfiltertopf", -1,
                CoLanguageOptions.GetLocalizedText("cmd.assignFilterToPf", "Assign Filter"));
            IsChanging = true;
            IsContextDependent = true;
            this.Visible = true;
            this.VisibleInContextMenu = true;
            this.Enabled = true;
            this.IsUndoable = true;
            this.IsForcingExecution = true;
            IsSyncComments = true;
        }

        public EaCommandAssignFilter(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public EaCommandAssignFilter(CoCommandBase iCommand) : base(iCommand)
        {
        }

        /// <summary>
        /// Returns whether the data configuration was completed. It is false when no filter was
        /// picked, when the helper reports failure, when provider creation throws, or when the
        /// provider named by DpAlias is missing. It is true without any change when no usage is
        /// found.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            bool dataConfigurationFilled = true;
            // The usage may already be set by the caller or by UpdateVisibleState; otherwise it is
            // taken from the first view.
            if (mPfUsage == null)
            {
                FindPfUsage(CommandContext);
            }

            if (mPfUsage != null)
            {
                mPfAlias = mPfUsage.Key.StringValue;

                if (mPfUsage.SelectorDataProvider != null)
                {
                    // Captured before any reassignment so Undo can restore the previous selector.
                    mUndoDpAlias = mPfUsage.SelectorDataProvider.Key.StringValue;
                }

                CrModelApplication app = mPfUsage.ModelApplication;

                if (mIsNewFilter)
                {
                    if (mSelectorInfo == null)
                    {
                        // When the user cancels or the connection yields no system info,
                        // mSelectorInfo stays null and the command returns false.
                        SelectSelector();
                    }

                    if (mSelectorInfo != null)
                    {
                        // The new filter provider is keyed by the planning function's alias, which
                        // is also what Redo later looks up.
                        mDpAlias = mPfAlias;
                        TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.AssignFilterUndo",
                            "Assign Filter {0} of Planning Function {1}", CoDisplayUtils.GetText(mSelectorInfo),
                            mPfAlias);

                        // create undo info for the variables on the data provider
                        CrDpUndoInfo undoInfo = new CrDpUndoInfo();
                        undoInfo.UsedInfoType = CrDpUndoInfo.InfoType.DataSourceInfo;
                        // The redo info stores a clone rather than the field's object.
                        undoInfo.DataSourceInfo = (IDataSourceInfo) mSelectorInfo.Clone();
                        undoInfo.NavStateXml = ""; // don't use it for bica dps 
                        undoInfo.SyncRequested = true;
                        undoInfo.InstantiationFailed = false;

                        // check whether data provider is already present in application
                        ICrDataProvider existingDp = app.DataProviderManager.GetDataProvider(mPfAlias);
                        // A provider with this alias already exists, so it is listed as changed
                        // rather than added, and the helper applies the new data source info to
                        // it.
                        if (existingDp != null)
                        {
                            mVarContextChangeHelper = new CrVarContextChangeCommandHelper(app);
                            mVarContextChangeHelper.FillFromApplication();
                            // The key is moved from the active list to the changed list, so it
                            // does not appear in both.
                            if (mVarContextChangeHelper.ListOfActiveDpKeys.Contains(mPfAlias))
                            {
                                mVarContextChangeHelper.ListOfActiveDpKeys.Remove(mPfAlias);
                            }

                            mVarContextChangeHelper.ListOfChangedDpKeys.Add(mPfAlias);
                            mVarContextChangeHelper.RedoDic.Add(mPfAlias, undoInfo);

                            // The helper runs with CreWithVariablePrompt.No when either the
                            // application's initial-refresh prompt setting or the session's
                            // insert-data-source prompt setting is on, otherwise with Yes.
                            CreWithVariablePrompt execType = CreWithVariablePrompt.Yes;
                            if (app.VariableContainer.ForcePromptOnInitialRefresh.BoolValue ||
                                CrSession.Instance.VariableConfiguration.PromptWhenInsertingDataSource.Value)
                            {
                                execType = CreWithVariablePrompt.No;
                            }

                            dataConfigurationFilled = mVarContextChangeHelper.Execute(execType);

                            // assign filter dp to datasellector
                            mPfUsage.SelectorDataProvider = existingDp;
                        }
                        else
                        {
                            // With no provider under this alias, one is created and attached
                            // first, then registered with the helper as added.
                            mPfUsage.SelectorDataProvider =
                                app.DataProviderManager.CreateDataProvider(mPfUsage.Key.StringValue);
                            mPfUsage.SelectorDataProvider.NumberFillInTemplate = -1;

                            mPfUsage.SelectorDataProvider.SetDataSourceInfo(mSelectorInfo);

                            mPfUsage.SelectorDataProvider.SyncRequested = true;

                            try
                            {
                                CreWithVariablePrompt execType = CreWithVariablePrompt.Yes;
                                if (app.VariableContainer.ForcePromptOnInitialRefresh.BoolValue ||
                                    CrSession.Instance.VariableConfiguration.PromptWhenInsertingDataSource.Value)
                                {
                                    execType = CreWithVariablePrompt.No;
                                }

                                mVarContextChangeHelper = new CrVarContextChangeCommandHelper(app);
                                mVarContextChangeHelper.FillFromApplication();
                                mVarContextChangeHelper.ListOfAddedDpKeys.Add(mPfAlias);
                                mVarContextChangeHelper.RedoDic.Add(mPfAlias, undoInfo);
                                dataConfigurationFilled = mVarContextChangeHelper.Execute(execType);
                            }
                            catch (Exception ex)
                            {
                                // On failure the error is reported, the newly created provider is
                                // deleted and the command returns false.
                                CrSession.Instance.ExceptionHelper.TrySuppressException(ex,
                                    new CoMessengerConfig(CoeMessageType.Error, ex));
                                mPfUsage.SelectorDataProvider.Delete();
                                dataConfigurationFilled = false;
                            }
                        }
                    }
                    else
                    {
                        // no planning filter was selected
                        dataConfigurationFilled = false;
                    }
                }
                else
                {
                    // Remove or switch path: a current selector that is ready has its key moved
                    // from active to deleted and the helper is run. When there is no ready
                    // selector, dataConfigurationFilled stays true and reassignment still happens.
                    if (mPfUsage.SelectorDataProvider != null && mPfUsage.SelectorDataProvider.IsSelector() &&
                        mPfUsage.SelectorDataProvider.IsSelectorReady())
                    {
                        mVarContextChangeHelper = new CrVarContextChangeCommandHelper(app);
                        mVarContextChangeHelper.FillFromApplication();
                        if (mVarContextChangeHelper.ListOfActiveDpKeys.Contains(mPfUsage.SelectorDataProvider.Key
                            .StringValue))
                        {
                            mVarContextChangeHelper.ListOfActiveDpKeys.Remove(mPfUsage.SelectorDataProvider.Key
                                .StringValue);
                        }

                        mVarContextChangeHelper.ListOfDeletedDpKeys.Add(mPfUsage.SelectorDataProvider.Key.StringValue);
                        dataConfigurationFilled =
                            mVarContextChangeHelper.Execute(CreWithVariablePrompt.Yes, false);
                    }

                    if (dataConfigurationFilled)
                    {
                        //predefined FilterDp
                        if (mDpAlias == null)
                        {
                            ICrDataProvider undoProvider =
                                CrSession.Instance.ActiveApplication.DataProviderManager.GetDataProvider(mUndoDpAlias);

                            TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.RemoveFilterUndo",
                                "Remove Filter {0} of Planning Function {1}",
                                undoProvider != null ? undoProvider.DisplayDescription : null, mPfAlias);
                            mPfUsage.SelectorDataProvider = null;
                        }
                        //existing FilterDp
                        else
                        {
                            // When the provider named by DpAlias is missing, the selector is left
                            // null and the command fails.
                            ICrDataProvider provider =
                                CrSession.Instance.ActiveApplication.DataProviderManager.GetDataProvider(mDpAlias);
                            mPfUsage.SelectorDataProvider = provider;
                            if (mPfUsage.SelectorDataProvider == null)
                            {
                                dataConfigurationFilled = false;
                            }
                            else
                            {
                                TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.AssignFilterUndo",
                                    "Assign Filter {0} of Planning Function {1}", provider.DisplayDescription,
                                    mPfAlias);
                            }
                        }
                    }
                }
            }

            return dataConfigurationFilled;
        }

        /// <summary>
        /// Replays the helper's undo first, then reattaches the provider recorded in mUndoDpAlias,
        /// or clears the selector when none was recorded. Always returns true.
        /// </summary>
        public override bool Undo()
        {
            if (!string.IsNullOrEmpty(mPfAlias))
            {
                CrModelApplication app = CrSession.Instance.ActiveApplication;
                CrPlanningFunctionUsage pfUsage = app.PlanningObjectManager.GetPlanObject(mPfAlias)
                    as CrPlanningFunctionUsage;
                if (mVarContextChangeHelper != null)
                {
                    mVarContextChangeHelper.Undo();
                }

                if (mUndoDpAlias == null)
                {
                    pfUsage.SelectorDataProvider = null;
                }
                else
                {
                    pfUsage.SelectorDataProvider = app.DataProviderManager.GetDataProvider(mUndoDpAlias);
                }
            }

            return true;
        }

        /// <summary>
        /// Replays the helper's redo, then attaches the provider named by mDpAlias again. Always
        /// returns true.
        /// </summary>
        public override bool Redo()
        {
            if (!string.IsNullOrEmpty(mPfAlias))
            {
                CrModelApplication app = CrSession.Instance.ActiveApplication;
                CrPlanningFunctionUsage pfUsage = app.PlanningObjectManager.GetPlanObject(mPfAlias)
                    as CrPlanningFunctionUsage;
                if (mVarContextChangeHelper != null)
                {
                    mVarContextChangeHelper.Redo();
                }

                pfUsage.SelectorDataProvider = app.DataProviderManager.GetDataProvider(mDpAlias);
            }

            return true;
        }

        /// <summary>
        /// Finds the model object in the selection and implements the visibility / enable logic
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool visible = false;
            // Also stores mPfUsage, which ExecuteCommand then uses without looking it up again.
            FindPfUsage(iCommandContext);
            // visible only if a planning function is selected
            if (mPfUsage != null)
            {
                visible = true;
            }

            Enabled = visible;
            Visible = visible;
            VisibleInContextMenu = visible;
        }

        /// <summary>
        /// Opens the planning-object selector for filters on the application's system and connects
        /// to the chosen system. It builds mSelectorInfo from the choice only when the connection
        /// has system info. Exceptions are reported and swallowed, leaving mSelectorInfo as it was.
        /// </summary>
        private void SelectSelector()
        {
            if (mPfUsage != null)
            {
                CrModelApplication app = mPfUsage.ModelApplication;
                try
                {
                    CoPlanningObjectInfo objectInfo =
                        new CoPlanningObjectInfo(CoePlanningObjectType.Filter);
                    ISystemInfo systemInfo = null;

                    if (app != null && app.PlanningSystemRuntime != null &&
                        app.PlanningSystemRuntime.SystemInfo != null)
                    {
                        // The selector is given a clone, not the application's own system info
                        // object.
                        systemInfo = (ISystemInfo) app.PlanningSystemRuntime.SystemInfo.Clone();
                        objectInfo.SystemInfo = (ISystemInfo) systemInfo.Clone();
                    }

                    EaSession.Instance.StartWaitCursor();
                    CoPlanningObjectInfo selComp =
                        EaSession.Instance.DataSourceSelector.GetPlanningObjectInfo(systemInfo,
                            CoePlanningObjectType.Filter, app);

                    if (selComp != null)
                    {
                        CoConnectionInfo conInfo = new CoConnectionInfo(selComp.SystemInfo);
                        EaSession.Instance.ConnectionManager.Connect(conInfo, app);

                        if (conInfo.SystemInfo != null)
                        {
                            mSelectorInfo = new CoDataSourceInfo("tmp");
                            mSelectorInfo.SystemInfo = selComp.SystemInfo;
                            mSelectorInfo.Type = "Filter";
                            mSelectorInfo.Name = selComp.Name;
                            mSelectorInfo.Id = selComp.Id;
                        }
                    }
                }
                catch (Exception e)
                {
                    EaSession.Instance.ExceptionHelper.TrySuppressException(e,
                        new CoMessengerConfig(CoeMessageType.Error, e));
                }
            }
        }

        /// <summary>
        /// Uses the first view's model: it leaves mPfUsage unchanged when there is no view, and
        /// sets it to null when that model is not a planning function usage.
        /// </summary>
        private void FindPfUsage(CoCommandContext iCommandContext)
        {
            if (iCommandContext.FirstView != null)
            {
                mPfUsage = iCommandContext.FirstView.ModelObject as CrPlanningFunctionUsage;
            }
        }
    }
}
