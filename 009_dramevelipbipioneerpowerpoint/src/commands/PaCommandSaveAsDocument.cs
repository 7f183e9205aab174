/*
 * Saves the active presentation under a new name as a save-as variant of the shared save-document
 * command, then writes the document header into the PowerPoint window title. When a BOE save fails
 * because of an unknown OLAP connection, it refreshes each data provider's system information from
 * BOE and runs the whole save again. Registered workbook-save handlers are consulted before the
 * temporary save. Any one of them can block the later server upload, yet all of them still receive
 * the upload result afterwards.
 */
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.powerpoint.models;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.common.commands;
using System;
using System.Linq;
using DrameVel.Cof.Framework.Utilities;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
    [Serializable]
    public class PaCommandSaveAsDocument : CnCommandSaveDocument
    {
        /// <summary>
        /// Set in SaveToTemp and read by SaveToServer on the same instance. It is NonSerialized, so
        /// it starts as false after deserialization.
        /// </summary>
        [NonSerialized]
        private bool _anyPluginCancelledBeforeSave;

        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.saveAsDocument", -1, CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.savepres", "Save Presentation"));
            // Set after Init so the base save command runs in save-as mode.
            _saveAs = true;
        }

        public PaCommandSaveAsDocument(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        public PaCommandSaveAsDocument(CoCommandBase command)
            : base(command)
        {
        }

        #region "Save"


        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns></returns>
        protected override bool ExecuteCommand()
        {
            bool lRetVal = false;
            PaModelApplication lApp = PaSession.Instance.ActiveApplication as PaModelApplication;

            if (lApp == null)
                return false;

            try
            {
                // Reset before every base save, including the retry after an OLAP connection
                // refresh.
                PaSession.Instance.PptCallbackHandler.LocalSaveAsClicked = false;
                lRetVal = base.ExecuteCommand();
                if (lRetVal)
                {
                    PaModelApplication lModelApp = PaSession.Instance.ActiveApplication as PaModelApplication;
                    if (lModelApp != null && PaSession.Instance.PptApplication != null && PaSession.Instance.PptApplication.ActiveWindow != null)
                    {
                        // The PowerPoint window handle is cast to IntPtr so the document header
                        // can become its caption.
                        DrameVel.Cof.Framework.Utilities.WindowsApi.SetWindowText((IntPtr)PaSession.Instance.PptApplication.ActiveWindow.HWND, lModelApp.DocumentHeader);
                    }
                }

                // The base result is kept, so a base save that returns false counts as failure here.
            }
            catch (core.boe.CrBoeException e)
            {
                CoLogger.Write(e.ToString());
                // Errors that do not carry the unknown-connection marker are reported to the user
                // and end the command with false.
                if (!IsErrorCausedByUnknownOlapConnection(e))
                {
                    ((CrSession)PaSession.Instance).Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, e));
                    return false;
                }
                if (!UpdateOlapConnections(lApp))
                {
                    return false;
                }
                // The retry re-runs this whole method, including this handler, after the
                // connections were refreshed.
                if (!ExecuteCommand())
                {
                    return false;
                }
                ((CrSession)PaSession.Instance).Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, "OLAP connection information was updated during save."));
                lRetVal = true;
            }
            catch (Exception ex)
            {
                // Any other exception is only logged. If it came after a successful base save, for
                // example from the caption update, the true result is kept.
                CoLogger.Write(ex.ToString());
            }

            return lRetVal;
        }

        // Share to AO
        protected override bool SaveToTemp(ICrOfficeDocument document)
        {
            _anyPluginCancelledBeforeSave = false;
            var doSavePlugin = false;
            // The same doSavePlugin variable is passed to each handler and never reset. Once one
            // handler sets it to true, later handlers see true, and the flag stays set. The base
            // temporary save runs either way.
            foreach (ISaveWorkbookToServerEventHandler plugin in PaSession.Instance.AppEventHandlerList.OfType<ISaveWorkbookToServerEventHandler>())
            {
                plugin.BeforeAoWorkbookSave(ref doSavePlugin);
                if (doSavePlugin)
                {
                    _anyPluginCancelledBeforeSave = true;
                }
            }
            return base.SaveToTemp(document);
        }

        // Share to Server
        protected override bool SaveToServer(ICrOfficeDocument officeDocument, IBrowsingModel browsingModel)
        {
            var success = false;
            if (!_anyPluginCancelledBeforeSave)
            {
                // The server upload is skipped when any handler set the flag in SaveToTemp, and
                // success then stays false.
                success = base.SaveToServer(officeDocument, browsingModel);
            }
            // Every handler is told the outcome, including a skipped upload, which is reported as
            // false.
            PaSession.Instance.AppEventHandlerList.OfType<ISaveWorkbookToServerEventHandler>().ToList().ForEach((x) => { x.AfterAoWorkbookSave(success); });
            return success;
        }

        // updates the olap connections when saving failed because an olap connection was unknown
        private bool UpdateOlapConnections(PaModelApplication lApp)
        {
            try
            {
                // Only providers whose system information has a BOE cuid are refreshed. Others are
                // left as they are.
                foreach (ICrDataProvider dataProvider in lApp.DataProviderManager)
                {
                    IDataSourceInfo dataSourceInfo = dataProvider.DataSourceInfo;
                    ISystemInfo systemInfo = dataSourceInfo?.SystemInfo;
                    if (systemInfo != null && systemInfo.BoeCuid != null)
                    {
                        ISystemInfo newSystemInfo = CrSession.Instance.BoeHandler.RefreshSystemFromBoe(systemInfo);
                        dataSourceInfo.SystemInfo = newSystemInfo;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the loop. Providers refreshed before it keep their new system
                // information, and false prevents the retry.
                CoLogger.Write("Error when trying to update OLAP connection from BOE");
                CoLogger.Write(e.ToString());
                return false;
            }
            return true;
        }

        private bool IsErrorCausedByUnknownOlapConnection(core.boe.CrBoeException e)
        {
            // A plain substring match on the exception message; no error code is checked.
            return e.Message.Contains("SI_ADM_ADD_SI_AOPRESENTATION_COMMONCONNECTION");
        }

        protected override core.documents.CrDocumentInfo CreateDocumentInfo(string guid, string name, string description, string extension, DateTime lastModifiedAt, string lastModifiedBy, DateTime createdAt, string createdBy, bool createUniqueFilename = true)
        {
            // Passes true for the constructor argument between createdBy and createUniqueFilename;
            // all other arguments are forwarded unchanged.
            return new core.documents.CrDocumentInfo(guid, name, description, extension, lastModifiedAt, lastModifiedBy, createdAt, createdBy, true, createUniqueFilename);
        }

        #endregion
    }
}
