/*
 * Copies the refresh token of the SAC connection behind the current view to the Windows clipboard,
 * and reports the result through the session messenger. UpdateVisibleState and ExecuteCommand both
 * use GetDataProviderFromContext to reach the first view's data provider. UpdateVisibleState
 * enables the command and shows it in the context menu only when that provider's system info
 * implements ISacSystemInfo. ExecuteCommand then looks up the live connection by the system's
 * alias and reads its token. How the provider is resolved depends on whether this command instance
 * belongs to the main command processor.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using Forms = System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandCopySacRefreshTokenToClipboard : CoCommandBase
    {
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.commands.CopySacRefreshTokenToClipboard", 208, CoLanguageOptions.GetLocalizedText("btn.xl.rb.dc.refsingle.lbl", "Refresh"));
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsUndoable = false;
            base.Visible = true;
            IsContextDependent = true;
            // The command starts disabled, and UpdateVisibleState switches it on once a SAC data
            // source is in context.
            base.Enabled = false;
            IsChanging = false;
        }

        public CrCommandCopySacRefreshTokenToClipboard(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CrCommandCopySacRefreshTokenToClipboard(CoCommandBase iCommand) : base(iCommand)
        {
        }

        protected override bool ExecuteCommand()
        {
            bool commandExecutedSuccessfully = false;
            ISacSystemInfo sacSystemInfo;

            // If any link in this chain is null (no view, no provider, no data source info) or the
            // system is not SAC, the method returns false without posting a message.
            if ((sacSystemInfo = GetDataProviderFromContext(base.CommandContext)?.DataSourceInfo?.SystemInfo as ISacSystemInfo) != null)
            {
                SacConnection sacConnection;
                // Connections are looked up by the system alias. A missing connection, or one that
                // is not a SacConnection, also ends in a silent false.
                if ((sacConnection = CrSession.Instance.ConnectionManager.GetConnection(sacSystemInfo.Alias) as SacConnection) != null)
                {
                    CryptoString refreshToken = sacConnection.ApiAccessTokenInfo.RefreshToken;
                    // The CryptoString is converted to string by an explicit cast. An empty or
                    // whitespace token produces a warning and leaves the clipboard untouched.
                    if (string.IsNullOrWhiteSpace((string)refreshToken))
                    {
                        CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, $"Couldn't find Refresh Token of SAC Data Source {sacSystemInfo.LogonUrl}"));
                        return false;
                    }

                    Forms.Clipboard.SetText((string)refreshToken);
                    CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, $"Refresh Token of SAC Data Source {sacSystemInfo.LogonUrl} successfully copied to clipboard."));

                    commandExecutedSuccessfully = true;
                }
            }

            return commandExecutedSuccessfully;
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            bool commandEnabled = false;

            if (GetDataProviderFromContext(commandContext)?.DataSourceInfo?.SystemInfo is ISacSystemInfo)
            {
                commandEnabled = true;
            }

            VisibleInContextMenu = commandEnabled;
            Enabled = commandEnabled;
        }

        private ICrDataProvider GetDataProviderFromContext(CoCommandContext commandContext)
        {
            if (commandContext?.FirstView == null)
                return null;

            // In the main processor, the view's model object is mapped to a provider through
            // CrTypes. In any other processor, the model object must itself be an ICrDataProvider,
            // or null is returned.
            if (IsRunningInMainCommandProcessor())
            {
                return CrTypes.Instance.TryGetDataProvider(commandContext.FirstView.ModelObject);
            }
            else
            {
                return commandContext.FirstView.ModelObject as ICrDataProvider;
            }
        }
        /// <summary>
        /// This is a reference comparison against the main processor held by this command's own
        /// command manager.
        /// </summary>
        private bool IsRunningInMainCommandProcessor()
        {
            if (CommandProcessor == CommandProcessor.CommandManager.MainCommandProcessor)
                return true;
            return false;
        }
    }
}
