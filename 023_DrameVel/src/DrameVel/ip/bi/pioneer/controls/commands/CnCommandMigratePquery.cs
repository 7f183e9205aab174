/*
 * Migration command that first assigns the connectivity context, then finds the BOE system and
 * checks that a connection exists for its alias. It then shows the analysis view migration dialog
 * for that system, and the dialog's answer decides the outcome. Errors go to the session
 * messenger, and the end is logged at verbose level. It cannot be undone; UpdateVisibleState hides
 * it on the BW and BIP platforms and otherwise enables it depending on the BOE user and version.
 */
using System;

using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using BiControls.Connections;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.services;
using System.Web;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandMigratePquery : CoCommandBase
    {
        [NonSerialized]
        protected CrCommandInsertQuery mMigrateCommand;
        /// <summary>
        /// Fetched on the first run and reused afterwards. Because it is not serialized, a
        /// deserialized copy fetches it again.
        /// </summary>
        [NonSerialized]
        private CoBoeSystemInfo mBoeSystem = null;

        protected override void Init()
        {
            string txt = CoLanguageOptions.GetLocalizedText("btn.avmigration.Migrate", "Migrate"); ;

            Init("dramevel.ip.bi.pioneer.core.command.migratePq", 0x9d, txt);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Starts disabled and not undoable; UpdateVisibleState decides the real enabled state.
            IsContextDependent = false;
            Visible = true;
            IsChanging = true;
            Enabled = false;
            IsUndoable = false;
        }

        public CnCommandMigratePquery(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor iCommandProcessor): base(iCommandProcessor){ }

        public CnCommandMigratePquery(CoCommandBase iCommand) : base(iCommand) { }

        protected override bool ExecuteCommand()
        {
            bool success = false;
            try
            {

                CnSession.Instance.ActiveApplication.AssignConnectivityContext();


                // Hook for subclasses; it returns true here, and a false result stops the command
                // before any dialog appears.
                success = InitExecuteCommand();
                if (!success)
                    return false;

            

                if (this.mBoeSystem == null)
                    this.mBoeSystem = CnOpenSaveCommandsHelper.GetBoeSystem();

                // The dialog is shown only when the BOE system is known and a connection exists
                // under its alias; otherwise the command fails.
                if (mBoeSystem != null && CnSession.Instance.ConnectionManager.GetConnection((mBoeSystem).Alias) != null)
                {

                    var migrationDialog = new CnAnalysisViewMigrationDialog(new CrAnalysisViewMigration(CrSession.Instance.BoeHandler.GetExistingPlatformService(mBoeSystem)));
                    var migrationResult = migrationDialog.ShowDialog();

                    // A dialog closed without a result, or with false, ends the command with
                    // false.
                    if (!migrationResult.HasValue)
                        return false;

                    if (!migrationResult.Value)
                        return false;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported to the user through the messenger instead of being
                // rethrown.
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex), null);
            }
            finally
            {
                // The finally block writes the log entry on every exit, including the early
                // returns.
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                {
                    CoLogger.Write($"MigrateDocumentCommad end with result{success}", CoLogger.Severity.Verbose, null);
                }
            }

            return success;
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Undo and Redo both report failure, in line with IsUndoable being false.
        /// </summary>
        public override bool Undo()
        {
            return false;
        }

        public override bool Redo()
        {
            return false;
        }

        protected virtual bool InitExecuteCommand()
        {
            return true;
        }

        protected virtual bool EndExecuteCommand()
        {
            return true;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Hidden and disabled entirely on the BW and BIP platforms.
            if (CnSession.Instance.PreferredPlatform == PlatformTypes.BW || CnSession.Instance.PreferredPlatform == PlatformTypes.BIP)
            {
                this.Enabled = false;
                this.Visible = false;
                return;
            }

            bool enabled = false;
            // An empty BOE user value enables the command. Otherwise the active BOE version must
            // have a major number of at least 14: version 14.0 enables it, while 12.1 or a null
            // version leaves it disabled.
            if(String.IsNullOrEmpty(CnSession.Instance.BoeHandler.BoeUser.StringValue))
            {
                enabled = true;
            }
            else
            {
                Version boeHandlerVersion = CnSession.Instance.BoeHandler.GetActiveBoeVersion();
                if (boeHandlerVersion != null && boeHandlerVersion.Major >= 14)
                    enabled = true;
            }

            this.Visible = true;
            this.Enabled = enabled;
            this.VisibleInContextMenu = false;
        }

    }
}
