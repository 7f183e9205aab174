using System;
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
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
    /// Basically the same as SaveAsDocument, this command enables you to save ONEDATA documents
    /// back to the server.
    /// OpenDocument saves again to the same place as before.
    /// 
    /// The command uses EaSession and EaWorkbookApplication.
    /// </remarks>
    [System.Serializable]
    public class EaCommandSaveDocument : CnCommandSaveDocument
    {
        /// <summary>
        /// Indicates if any plugin cancelled the savedialog or not.
        /// </summary>
        [NonSerialized]
        private bool _anyPluginCancelledBeforeSave;

        /// <summary>
        /// Init.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.saveDocument", -1, CoLanguageOptions.GetLocalizedText("cmd.xl.os.savewbcmd", "Save Workbook"));
            _saveAs = false;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="commandProcessor">Command processor.</param>
        public EaCommandSaveDocument(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        /// <summary>
        /// Command object will be obsolete after serialize process and needs to get initialized.
        /// </summary>
        /// <param name="command">this object needs to reset after the (de)serialization.</param>
        public EaCommandSaveDocument(CoCommandBase command)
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
            try
            {
                if (EaSession.Instance.ActiveWbApplication != null) {
                    commandResult = base.ExecuteCommand();
                }
            }
            catch (CrBoeException boeException)
            {
                CoLogger.Write(boeException.ToString(), CoLogger.Severity.Error);
                // BOE errors are shown to the user as well as logged. Other exceptions are only
                // logged, and in both cases the command returns false.
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, boeException));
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
            _anyPluginCancelledBeforeSave = false;
            var stopSave = false;
            foreach (var eventHandler in EaSession.Instance.AppEventHandlerList.OfType<ISaveWorkbookToServerEventHandler>())
            {
                // All plugins are asked even after one cancels. stopSave is shared by ref, so once
                // it is set it stays set.
                eventHandler.BeforeAoWorkbookSave(ref stopSave);
                if (stopSave)
                {
                    _anyPluginCancelledBeforeSave = true;
                }
            }

            // The temp save runs even after a plugin cancels; only SaveToServer checks the flag.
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

            // A plugin cancel skips the server save, but the after-save events are still raised
            // with false.
            if (!_anyPluginCancelledBeforeSave)
            {
                success = base.SaveToServer(officeDocument, browsingModel);
            }

            var wbEventHandlers = EaSession.Instance.AppEventHandlerList.OfType<ISaveWorkbookToServerEventHandler>();
            wbEventHandlers.ToList().ForEach(x => x.AfterAoWorkbookSave(success));

            return success;
        }

        /// <summary>
        /// Creates the DocumentInfo to save in Excel.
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
            CrDocumentInfo docInfo;
            // Cached document info for this guid is reused, so saving back to the same place keeps
            // its existing info. New info is created only on a cache miss.
            if (!CrDocumentInfo.TryGet(guid, out docInfo))
            {
                return new CrDocumentInfo(guid, name, description, extension, lastModifiedAt, lastModifiedBy, createdAt,
                    createdBy, isDocFromBip: true, createUniqueFilename: createUniqueFilename);
            }
            return docInfo;
        }
    }
}
