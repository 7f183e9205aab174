/*
 * Opens the document named by a launcher file by cloning an open command from the main command
 * processor, setting it up as an inner forced command, and running it. The system type on the
 * launcher file picks which open command is cloned. Afterwards the document's technical name is
 * copied into the session's launcher parameters, and a refresh may follow.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public class CnCommandLaunchWithFile : CrCommandLaunchWithFile
    {
        public CnCommandLaunchWithFile(ICoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Only two system types get an open command; for any other type openCommand stays null,
        /// nothing is opened and the method returns false.
        /// </summary>
        protected override bool LaunchDocument()
        {
            CoLogger.Write("LaunchDocument");
            bool isSuccessful = false;

            CnCommandOpenBase openCommand = null;

            if (_launcherFile.PlatformConnectionInfo.SystemInfo.SystemType == SystemType.BW_SYSTEM)
            {
                openCommand = CnSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.openTlogo") as CnCommandOpenBase;
            }
            else if (_launcherFile.PlatformConnectionInfo.SystemInfo.SystemType == SystemType.Unknown)
            {
                openCommand = CnSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.openDocument") as CnCommandOpenBase;
            }

            if (openCommand != null)
            {
                // Every setting is copied from _launcherFile before execution, so the clone opens
                // exactly the launched document with its last-changed timestamp.
                openCommand.IsForcingExecution = true;
                openCommand.SystemInfo = _launcherFile.PlatformConnectionInfo.SystemInfo;
                openCommand.DocumentId = _launcherFile.DocumentName;
                openCommand.DocumentLastChangedAt = _launcherFile.DocumentLastChangedAt;
                openCommand.IsInnerCommand = true;
                openCommand.IsLaunchedWithFile = true;
                openCommand.SupportMultipleOpeningOfSameDocument = _supportMultipleOpeningOfSameDocument;
                CnSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(openCommand);
                // Success is taken from the clone's ExecutionResult once DoExecuteCommand returns,
                // not from the call itself.
                isSuccessful = openCommand.ExecutionResult;
            }

            // The technical name is recorded even when no command was chosen or the open failed.
            if (CnSession.Instance.LauncherParameters != null)
            {
                CnSession.Instance.LauncherParameters.DocumentTechName = _launcherFile.DocumentName;
            }

            // A refresh runs only after a successful open, when the file asks for it and the
            // application does not already refresh on open, so a document is not refreshed twice;
            // the refresh result does not affect the return value.
            if (isSuccessful && _launcherFile.ForceRefresh &&
                !CnSession.Instance.ActiveApplication.RefreshOnOpen.BoolValue)
            {
                CoCommandBase refreshCommand = CnSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refresh");
                refreshCommand.IsForcingExecution = true;
                CnSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(refreshCommand);
            }

            return isSuccessful;
        }
    }
}
