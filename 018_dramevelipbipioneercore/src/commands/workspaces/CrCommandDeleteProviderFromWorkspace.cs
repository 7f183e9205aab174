using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands.workspaces
{
    /// <summary>
    ///     Command to delete a provider info object via RFC.
    /// </summary>
    [Serializable]
    public class CrCommandDeleteProviderFromWorkspace : CoCommandBase
    {
        #region Fields

        private string mWorkspaceName;

        #endregion

        #region init

        /// <summary>
        /// The second argument, -1, is passed as the icon id.
        /// </summary>
        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("cmd.DelProvFromWorkspace", "Delete current provider");
            Init("dramevel.ip.bi.pioneer.core.commands.workspaces.deleteProviderFromWorkspace", -1,
                text);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            // Visible is always true here; only Enabled follows the connection in
            // UpdateVisibleState.
            IsContextDependent = false;
            Visible = true;
        }

        #endregion

        #region construction

        /// <summary>
        ///     Create a command with the ID of its parent.
        /// </summary>
        /// <param name="iCommandProcessor">Command ID of parent.</param>
        public CrCommandDeleteProviderFromWorkspace(CoCommandProcessor iCommandProcessor) : base(
            iCommandProcessor)
        {
        }

        /// <summary>
        ///     Create a command based on an existing command (cloning)
        /// </summary>
        /// <param name="iCommand">Command to be cloned.</param>
        public CrCommandDeleteProviderFromWorkspace(CoCommandBase iCommand) : base(iCommand)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Workspace name
        /// </summary>
        public string WorkspaceName
        {
            get => mWorkspaceName;
            set => mWorkspaceName = value;
        }

        #endregion

        #region methods

        /// <summary>
        ///     Does the actual work.
        /// </summary>
        /// <returns>True if the command should be added to the command stack.</returns>
        protected override bool ExecuteCommand()
        {
            // The result is false when no deletion info is found; otherwise it is whatever
            // DeleteProvider reports, which decides whether the command goes on the stack.
            var retVal = false;

            if (TryGetProviderDeletionInfo(CommandContext, out var info))
            {
                // delete the provider by calling the bw bapi via RFC
                var connection = info.Connection;
                var iProvider = info.ProviderName;
                retVal = connection.Workspaces.DeleteProvider(iProvider);
            }

            return retVal;
        }

        /// <summary>
        /// Returns null when there is no data provider in the context or the connection for its
        /// system alias is not an RFC connection.
        /// </summary>
        private CrBwRfcConnection TryGetConnection(CoCommandContext iContext)
        {
            var model = TryGetCrDataProvider(iContext);
            // The model is needed as source for the target system
            if (model == null) return null;

            // Connection to the source system is also needed
            var systemAlias = model.DataSourceInfo.SystemInfo.Alias;
            return CrSession.Instance.ConnectionManager.GetConnection(systemAlias) as CrBwRfcConnection;
        }

        /// <summary>
        /// oDeletionInfo is always assigned, even on failure, to satisfy the out rule. Its fields
        /// are only filled when true is returned.
        /// </summary>
        private bool TryGetProviderDeletionInfo(CoCommandContext iContext, out ProviderDeletionInfo oDeletionInfo)
        {
            oDeletionInfo = new ProviderDeletionInfo();

            var model = TryGetCrDataProvider(iContext);
            // The model is needed as source for the target system
            if (model == null) return false;

            // CRE provider is needed to read which provider should be deleted
            var crProvider = model.GetProvider(CreReadFromServer.YES);
            if (crProvider == null) return false;

            // Connection to the source system is also needed
            var systemAlias = model.DataSourceInfo.SystemInfo.Alias;
            var providerName = crProvider.Name;

            if (!(CrSession.Instance.ConnectionManager.GetConnection(systemAlias) is CrBwRfcConnection connection))
                return false;

            oDeletionInfo.SystemAlias = systemAlias;
            oDeletionInfo.ProviderName = providerName;
            oDeletionInfo.Connection = connection;
            return true;
        }

        /// <summary>
        ///     Gets the cr data provider depending on the command context
        /// </summary>
        /// <param name="iContext">Command context</param>
        /// <returns>Cr data provider</returns>
        private ICrDataProvider TryGetCrDataProvider(CoCommandContext iContext)
        {
            // Follows the chain from the first view, to the grid cell, its grid, the grid's model
            // item, and finally the data provider; any null link gives null.
            ICrDataProvider model = null;

            if (iContext == null) return null;

            if (iContext.FirstView == null) return null;

            var firstViewModel = iContext.FirstView.ModelObject;

            if (firstViewModel == null) return null;

            var cell = CrTypes.Instance.TryGetGridCell(firstViewModel);
            if (cell == null) return null;

            var grid = cell.Grid;
            if (grid == null) return null;

            var item = grid.ModelItem;
            if (item == null) return null;

            model = item.DataProvider;
            if (model == null) return null;

            return model;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // The command should be available as long as the source system in the provider dialog supports workspaces
            var connection = TryGetConnection(iCommandContext);
            // Enabled is false whenever there is no RFC connection, so the command is greyed out
            // rather than hidden.
            Enabled = connection != null && connection.SupportsWorkspaces;
        }

        private struct ProviderDeletionInfo
        {
            public string ProviderName;
            public string SystemAlias;
            public CrBwRfcConnection Connection;
        }

        #endregion
    }
}
