using System;
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;

namespace BiExcelBase.commands.Document
{
    /// <remarks>
    /// This command enables you to save the current wb to a defined path on the server.
    /// 
    /// The command uses EaSession and EaWorkbookApplication.
    /// 
    /// Since Excel caches resources, especially in the workbook object model, and keep
    /// some temporaryly, we need to adapt the architecture of this command!
    /// Within the command, handling the model has to take place within the core (Do-, Undo-, Redo)!
    /// </remarks>
    [System.Serializable]
    public class EaCommandSaveAsDocument : CnCommandSaveDocument
    {
        /// <summary>
        /// Indicates if any plugin cancelled the savedialog or not.
        /// </summary>
        [NonSerialized]
        private bool _anyPluginCancelledBeforeSave;

        /// <summary>
        /// Indicates if the save is currently being retried after the OLAP connections were updated.
        /// </summary>
        [NonSerialized]
        private bool _retryingAfterConnectionUpdate;

        /// <summary>
        /// Init.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.saveAsDocument", -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.savewb", "Save Workbook"));
            _saveAs = true;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="commandProcessor">Command processor.</param>
        public EaCommandSaveAsDocument(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        /// <summary>
        /// Somehow, the command object changes after deserialization. So we need to create a new command instance.
        /// </summary>
        /// <param name="command">Old command object which will be obsolete after deserialization
        /// and need to be reset.
        /// </param>
        public EaCommandSaveAsDocument(CoCommandBase command)
            : base(command)
        {
        }

        /// <summary>
        /// Executes the command and requests a name. Afterwards the document is imported and bound in excel.
        /// </summary>
        /// <returns>returns whether the execution was fine or not.</returns>
        protected override bool ExecuteCommand()
        {
            bool commandResult = false;

            // Here I only set the right parameters and ask the session for
            // a correct save action.
            EaModelWbApplication wbApplication = EaSession.Instance.ActiveWbApplication;

            // Checked before the try block, so a missing workbook returns false without logging.
            if (wbApplication == null)
            {
                return false;
            }

            try
            {
                commandResult = base.ExecuteCommand(); // sets the object, calls the UI

                if (commandResult)
                {
                    EaModelWbApplication activeApplication =
                        EaSession.Instance.ActiveApplication as EaModelWbApplication;
                    if (activeApplication != null && EaSession.Instance.XlApplication != null &&
                        EaSession.Instance.XlApplication.ActiveWindow != null &&
                        activeApplication.DocumentHeader != null)
                    {
                        EaSession.Instance.XlApplication.ActiveWindow.Caption =
                            activeApplication.DocumentHeader;
                    }
                }

                // The base result is kept, so a base save that returns false counts as failure here.
            }
            catch (CrBoeException boeException)
            {
                CoLogger.Write(boeException.ToString(), CoLogger.Severity.Error);

                // Only this one BOE error is retried, and only once. Any other error is shown to the
                // user and the command fails.
                if (!IsErrorCausedByUnknownOlapConnection(boeException) || _retryingAfterConnectionUpdate)
                {
                    CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, boeException));
                    return false;
                }

                // only if the error may have been caused by a common connection, continue -> a lot of documents may take some time, so I need an understandable error message anyway.
                if (!UpdateOlapConnections(wbApplication))
                {
                    return false;
                }

                // This is a single recursive retry after the connections are refreshed. If the same
                // error repeats during the retry, it is reported and the command fails.
                bool retryResult;
                _retryingAfterConnectionUpdate = true;
                try
                {
                    retryResult = ExecuteCommand();
                }
                finally
                {
                    _retryingAfterConnectionUpdate = false;
                }

                if (!retryResult)
                {
                    return false;
                }

                // The user is told about the refresh only after the retried save succeeds.
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success,
                    "OLAP connection information was updated during save."));
                commandResult = true;
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }

            return commandResult;
        }

        /// <summary>
        /// Saves the document to the internal Excel storage.
        /// </summary>
        /// <param name="document">The AO document.</param>
        /// <returns>returns if the save action was fine or not.</returns>
        protected override bool SaveToTemp(ICrOfficeDocument document)
        {
            // Reset on every save, so a cancel from an earlier run does not block this one.
            _anyPluginCancelledBeforeSave = false;
            var stopSave = false;
            foreach (var eventHandler in EaSession.Instance.AppEventHandlerList.OfType<ISaveWorkbookToServerEventHandler>())
            {
                // All plugins get the call even after one has cancelled. stopSave is passed by ref
                // and is never reset, so a later handler cannot undo an earlier cancel.
                eventHandler.BeforeAoWorkbookSave(ref stopSave);
                if (stopSave)
                {
                    _anyPluginCancelledBeforeSave = true;
                }
            }

            // The temp save still happens even when a plugin cancelled; only the server save is
            // skipped.
            return base.SaveToTemp(document);
        }

        /// <summary>
        /// Save the document and raise events to plugins that it saved or not.
        /// </summary>
        /// <param name="officeDocument">The office document.</param>
        /// <param name="browsingModel"></param>
        /// <returns>returns if the document was saved or not.</returns>
        protected override bool SaveToServer(ICrOfficeDocument officeDocument, IBrowsingModel browsingModel)
        {
            bool success = false;

            // A plugin cancel from SaveToTemp skips the server save, so success stays false.
            if (!_anyPluginCancelledBeforeSave)
            {
                success = base.SaveToServer(officeDocument, browsingModel);
            }

            var wbEventHandlers = EaSession.Instance.AppEventHandlerList.OfType<ISaveWorkbookToServerEventHandler>();
            // Every plugin is told the result, including false after a cancel.
            wbEventHandlers.ToList().ForEach(x => x.AfterAoWorkbookSave(success));

            return success;
        }

        /// <summary>
        /// Creates the DocumentInfo to save in Excel. Can be overridden.
        /// </summary>
        /// <param name="guid">GUID from BOE.</param>
        /// <param name="name">Document name.</param>
        /// <param name="description">Document description.</param>
        /// <param name="extension">Document extension.</param>
        /// <param name="lastModifiedAt">Modification date.</param>
        /// <param name="lastModifiedBy">Modification user.</param>
        /// <param name="createdAt">Creation date.</param>
        /// <param name="createdBy">Creation user.</param>
        /// <param name="createUniqueFilename">Create a unique filename? (e.g. no autoincremented numbers for display purposes at the end of the name).</param>
        /// <returns>returns the correct document info.</returns>
        protected override CrDocumentInfo CreateDocumentInfo(string guid, string name, string description,
            string extension, DateTime lastModifiedAt, string lastModifiedBy, DateTime createdAt, string createdBy,
            bool createUniqueFilename = true)
        {
            // Always builds new info with the BOE id, unlike the plain save, which reuses cached
            // info.
            return new CrDocumentInfo(guid, name, description, extension, lastModifiedAt, lastModifiedBy, createdAt,
            createdBy, isDocFromBip: true, createUniqueFilename: createUniqueFilename);
        }

        private bool UpdateOlapConnections(EaModelWbApplication app)
        {
            try
            {
                // Data providers with no data source info, no system info or no BOE CUID are left
                // unchanged.
                foreach (var dataProvider in app.DataProviderManager)
                {
                    var dataSourceInfo = dataProvider.DataSourceInfo;
                    var systemInfo = dataSourceInfo?.SystemInfo;
                    if (systemInfo != null && systemInfo.BoeCuid != null)
                    {
                        var refreshedSystemInfo = CrSession.Instance.BoeHandler.RefreshSystemFromBoe(systemInfo);
                        // The refreshed system replaces the old one in place, so the retried save
                        // uses the new connection details.
                        dataSourceInfo.SystemInfo = refreshedSystemInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the whole update and returns false, so the retry is not
                // attempted. Providers already refreshed keep their new values.
                CoLogger.Write("Error when trying to update OLAP connection from BOE", CoLogger.Severity.Error);
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
                return false;
            }

            return true;
        }

        private bool IsErrorCausedByUnknownOlapConnection(CrBoeException e)
        {
            // The error is recognised only by this text inside the exception message.
            return e.Message.Contains("SI_ADM_ADD_SI_AOWORKBOOK_COMMONCONNECTION");
        }
    }
}
