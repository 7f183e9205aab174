/*
 * Saves the active workbook to SAP Analytics Cloud under a location the user picks. Init registers
 * the command with its localized label and switches on save-as mode. InitBaseParams sets the SAC
 * working mode and the dialog title. SaveToServer logs the attempt and then hands the real work to
 * the base class.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using System;
using dramevel.ip.bi.pioneer.core.main;

namespace BiExcelBase.commands.Document
{
    /// <remarks>
    /// Basically the same as EaCommandSaveDocument, this command enables you TO save ONEDATA documents
    /// back to the server.
    /// OpenDocument saves again to the same place as before.
    /// </remarks>
    [System.Serializable]
    public class EaCommandSaveAsDocumentSac : SacDocumentCommandBase
    {
        /// <summary>
        /// Standard init.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.saveAsSac", -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.savewb.as", "Save Workbook As..."));
            // Set to true here, while EaCommandSaveDocumentSac sets it to false.
            _saveAs = true;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="commandProcessor">Command processor.</param>
        public EaCommandSaveAsDocumentSac(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        protected override void InitBaseParams()
        {
            // Unlike EaCommandSaveDocumentSac, this does not add View to the disabled working
            // modes.
            _workingMode = WorkingModes.Sac;
            _dialogTitle = CoLanguageOptions.GetLocalizedText("tit.docs.dlg.saveas.title", "Save Document As...");
        }

        protected override string CreateInfoObject(IBrowsingModel model, long documentSizeOnDisk)
        {
            // Always returns an empty string, whatever the model and size are.
            return string.Empty;
        }

        protected override bool SaveToServer(ICrOfficeDocument officeDocument, IBrowsingModel browsingModel)
        {
            // The log is written before delegating, so the attempt is recorded even if the base
            // save fails or throws.
            CoLogger.Write(string.Format("Try to Save (as) document {0} to SAC. AppModel WorkingMode: {1}", officeDocument.Name, _appModel.WorkingMode));
            return base.SaveToServer(officeDocument, browsingModel);
        }
    }
}
