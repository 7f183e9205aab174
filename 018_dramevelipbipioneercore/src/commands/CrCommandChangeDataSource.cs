/*
 * Assigns a new data source to one data provider, found by the DpKey property, of the application
 * behind the first view in the command context. ExecuteCommand first connects with the new
 * source's system info through the session's connection manager. It then hands the provider to a
 * CrVarContextChangeCommandHelper, which marks the provider as changed, stores redo information
 * and runs the variable-context update. Last, it resets the new-line grids of the item grids bound
 * to that provider. Undo and Redo only delegate to that helper, so they act only after an
 * execution got far enough to create it.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandChangeDataSource : CoCommandBase
    {
        #region Fields

        /// <summary>
        /// Key of the data provider whose source is replaced; ExecuteCommand fails without changing
        /// anything when it is null.
        /// </summary>
        private string mDpKey;
        /// <summary>
        /// New source to assign; when it is null, no connection is made and the undo text reads as
        /// a removal.
        /// </summary>
        private IDataSourceInfo mNewDataSourceInfo;
        /// <summary>
        /// Created each time an execution finds the provider; it carries the key lists and redo
        /// data that Undo and Redo replay.
        /// </summary>
        protected CrVarContextChangeCommandHelper mVarContextChangeHelper;

        #endregion

        #region Properties

        public IDataSourceInfo NewDataSourceInfo
        {
            get => mNewDataSourceInfo;
            set { mNewDataSourceInfo = value; }
        }

        public string DpKey
        {
            get => mDpKey;
            set
            {
                mDpKey = value;
            }
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // The new source must also implement ISystemInfoHolder, because its Name is read
                // through that cast; otherwise the cast throws.
                if (mNewDataSourceInfo != null)
                {
                    return CoLanguageOptions.GetLocalizedText("cmd.ChangeDataSourceUndo", "Change DataSource to {0}", ((ISystemInfoHolder)mNewDataSourceInfo).Name);
                }
                return CoLanguageOptions.GetLocalizedText("cmd.ChangeDataSourceRem", "Remove DataSource");
            }
        }

        #endregion

        #region Methods

        #region Protected Methods

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.changeDataSource", -1, CoLanguageOptions.GetLocalizedText("cmd.ChangeDataSource", "Assign new DataSource"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            Visible = false;
            IsChanging = true;
            Enabled = false; //hiding of this command for now
            IsUndoable = true;
            IsForcingExecution = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public CrCommandChangeDataSource(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CrCommandChangeDataSource(CoCommandBase iCommand) : base(iCommand)
        {
        }

        protected override bool ExecuteCommand()
        {
            bool result = true;
            CrModelApplication theApplication;
            // The application comes from the model of the first view in the command context; with
            // no application or no DpKey the command returns false and changes nothing.
            theApplication = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
            if ( theApplication == null || mDpKey == null )
            {
                result = false;
            }
            else
            {
                // When refresh is paused, the application is flagged that the source changed
                // during the pause.
                if (theApplication.IsRefreshPaused)
                {
                    theApplication.ChangeDataSourceWhilePauseRefreshActive = true;
                }

                try
                {
                    // With no new source the connection step is skipped and result stays true, so
                    // the provider is still cleared and recorded with a null DataSourceInfo.
                    if (mNewDataSourceInfo != null)
                    {   
                        CoConnectionInfo connectionInfo = new CoConnectionInfo(((ISystemInfoHolder)mNewDataSourceInfo).SystemInfo);
                        result = CrSession.Instance.ConnectionManager.Connect(connectionInfo, theApplication);
                    }
                }
                catch (Exception exception)
                {
                    // Any exception from connecting is reported through the session messenger as
                    // an error, and the command fails before the provider is touched.
                    CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, exception));
                    result = false;
                }

                if (result)
                {
                    var dataProvider = theApplication.DataProviderManager.GetDataProvider(mDpKey);
                    // Presentables are cleared before the null check; a missing provider then
                    // fails the command without a new helper being created.
                    dataProvider?.ClearPresentables();

                    if (dataProvider == null)
                    {
                        result = false;
                    }
                    else
                    {
                        mVarContextChangeHelper = new CrVarContextChangeCommandHelper(theApplication);
                        // Filling must come before the key-list edits below, since those edits
                        // adjust the lists it produces from the application.
                        mVarContextChangeHelper.FillFromApplication();

                        if (mVarContextChangeHelper.ListOfActiveDpKeys.Contains(dataProvider.Key.StringValue))
                        {
                            mVarContextChangeHelper.ListOfActiveDpKeys.Remove(dataProvider.Key.StringValue);
                        }

                        mVarContextChangeHelper.ListOfChangedDpKeys.Add(dataProvider.Key.StringValue);

                        CrDpUndoInfo tmpInfo = new CrDpUndoInfo();
                        // Redo data for this key records both the navigation state and the new
                        // source, together with the provider's current SyncRequested flag.
                        tmpInfo.UsedInfoType = CrDpUndoInfo.InfoType.NavState | CrDpUndoInfo.InfoType.DataSourceInfo;
                        tmpInfo.DataSourceInfo = mNewDataSourceInfo;
                        tmpInfo.SyncRequested = dataProvider.SyncRequested;
                        mVarContextChangeHelper.RedoDic.Add(dataProvider.Key.StringValue, tmpInfo);

                        // A prompt is requested when either the application's variable container
                        // forces a prompt on the initial refresh or the global variable
                        // configuration asks for one when a data source is inserted.
                        CreWithVariablePrompt prompt = CreWithVariablePrompt.No;
                        if (dataProvider.ModelApplication.VariableContainer.ForcePromptOnInitialRefresh.BoolValue
                            || common.Configuration.VariableConfiguration.Instance.PromptWhenInsertingDataSource.Value)
                        {
                            prompt = CreWithVariablePrompt.Yes;
                        }
                        mVarContextChangeHelper.Execute(prompt, false);

                        // reset new line grids's buffer grid
                        ResetNewLineGridsOfModelItemGrids(dataProvider);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Walks the item manager of the session's active application, which need not be the
        /// application taken from the command context, and resets the new-line grid of each item
        /// grid bound to this exact provider instance.
        /// </summary>
        private static void ResetNewLineGridsOfModelItemGrids(ICrDataProvider lDataProvider)
        {
            CrItemManager lItemmanager = CrSession.Instance.ActiveApplication.ItemManager;
            if (lItemmanager != null)
            {
                foreach (var lItem in lItemmanager)
                {
                    CrModelItemGrid lItemGrid = lItem as CrModelItemGrid;
                    if (lItemGrid != null && lItemGrid.DataProvider == lDataProvider)
                    {
                        if (lItemGrid != null) lItemGrid.ResetNewLineGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when no helper exists, that is, when no execution has yet reached the
        /// provider lookup successfully; otherwise it returns the helper's result.
        /// </summary>
        public override bool Undo()
        {
            bool result = false;
            if (mVarContextChangeHelper != null)
            {
                result = mVarContextChangeHelper.Undo();
            }
            return result;
        }

        public override bool Redo()
        {
            bool result = false;
            if (mVarContextChangeHelper != null)
            {
                result = mVarContextChangeHelper.Redo();
            }
            return result;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Overrides the Init flags for every context, so the command stays disabled and hidden
            // whatever is selected.
            Enabled = false;
            Visible = false;
        }
        #endregion

        #endregion
    }
}
