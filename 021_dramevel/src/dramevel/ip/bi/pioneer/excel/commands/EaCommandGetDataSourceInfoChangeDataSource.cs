/*
 * Replaces the data source of one data provider with a source picked through the session's data
 * source selector. ExecuteCommand works only when a processor exists and DataProviderKey has been
 * set. It clones the change-data-source command, fills in the picked source and the provider key,
 * and runs it as an inner command. It keeps that inner instance so Undo and Redo can hand off to
 * it. UpdateVisibleState forces the command to stay hidden and disabled in every context.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.commands;
namespace dramevel.ip.bi.pioneer.excel.commands
{
    /// <summary>
    /// Command applied to look for a new DS for a given worksheet and replace the existing one from the dataprovider
    /// </summary>

    [Serializable]
    public class EaCommandGetDataSourceInfoChangeDataSource : CoCommandBase
    {
        /// <summary>
        /// Key of the data provider whose source is replaced. While it is null or empty,
        /// ExecuteCommand does nothing and returns false.
        /// </summary>
        private string mDataProviderKey;
        /// <summary>
        /// Dataprovider
        /// </summary>
        public string DataProviderKey
        {
            get { return mDataProviderKey;}
            set { mDataProviderKey = value; }
        }

       /// <summary>
        /// Inits the command.
        /// </summary>
        protected override void Init()
        {
            // Registers under the shared change-data-source constant with no icon (-1) and a
            // localized label that falls back to "Assign new DataSource".
            Init(CrCommandConstants.GetDataSourceInfoChangeDataSource, -1, CoLanguageOptions.GetLocalizedText("cmd.GetDataSourceInfoChangeDatasource", "Assign new DataSource"));
        }

        /// <summary>
        /// Inits the command.
        /// </summary>
        /// <param name="iName">The command name.</param>
        /// <param name="iIconId">The command icon id.</param>
        /// <param name="iText">The command text.</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            // Starts hidden and disabled. UpdateVisibleState resets both flags, so the UI never
            // enables the command.
            Visible = false;
            IsChanging = true;
            Enabled = false;
            IsUndoable = true;
            IsForcingExecution = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public EaCommandGetDataSourceInfoChangeDataSource(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public EaCommandGetDataSourceInfoChangeDataSource(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        /// <summary>
        /// Inner command created by a successful ExecuteCommand. It stays null when no source was
        /// picked, and then Undo and Redo return false.
        /// </summary>
        private CrCommandChangeDataSource mChangeCommandForUndo;

        protected override bool ExecuteCommand()
        {
            bool returnValue = false;
            if (CommandProcessor != null && !string.IsNullOrEmpty(mDataProviderKey))
            {
                // When the selector returns null, nothing is stored for undo and the command
                // reports false.
                var dataSourceInfo = EaSession.Instance.DataSourceSelector.GetDataSourceInfo(false, false);
                if(dataSourceInfo != null)
                {
                    // set the new DS for the given DP
                    CrCommandChangeDataSource changeDataSource = (CrCommandChangeDataSource)CommandProcessor.GetCommandClone(CrCommandConstants.ChangeDataSource);
                    changeDataSource.NewDataSourceInfo = dataSourceInfo;
                    changeDataSource.DpKey = mDataProviderKey;
                    // Marked as inner so it runs as part of this command, not as a separate step.
                    changeDataSource.IsInnerCommand = true;

                    //set the same command for the undo / redo
                    mChangeCommandForUndo = changeDataSource;
                    // The result becomes true once the inner command has been dispatched. Its own
                    // ExecutionResult is not consulted here.
                    CommandProcessor.DoExecuteCommand(changeDataSource);
                    returnValue = true;
                }
            }
            return returnValue;
        }

        public override bool Undo()
        {
            if (mChangeCommandForUndo == null)
            {
                return false;
            }
            // Undo reverses the change through the stored inner command and returns that command's
            // result; Redo below does the same.
            return mChangeCommandForUndo.Undo();
        }


        public override bool Redo()
        {
            if (mChangeCommandForUndo == null)
            {
                return false;
            }
            return mChangeCommandForUndo.Redo();
        }

        /// <summary>
        /// The context is ignored; both flags are cleared on every update.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            //always disabled and hidden
            Enabled = false;
            Visible = false;
        }
    }
}
