using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.excel.main;

namespace BiExcelBase.commands.Document
{
    /// <remarks>
    /// Basically the same as EaCommandSaveAsDocument, this command enables you to save the current SAC 
    /// document back to the server.
    /// If the document has already been saved, it will be saved to the same folder.
    /// </remarks>
    [System.Serializable]
    public class EaCommandSaveDocumentSac : SacDocumentCommandBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="commandProcessor">Command processor.</param>
        public EaCommandSaveDocumentSac(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        /// <summary>
        /// Standard init.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.saveDocument.sac", -1, CoLanguageOptions.GetLocalizedText("cmd.xl.os.savewbcmd", "Save Workbook"));
            // Plain save: when the document has been saved before, it goes back to its earlier
            // location with no browsing dialog.
            _saveAs = false;
        }

        protected override void InitBaseParams()
        {
            // View is added to the disabled modes, so this save cannot run in view mode.
            _workingMode = WorkingModes.Sac;
            //No saving to server in _viewMode!
            _disabledWorkingModes.Add(WorkingModes.View);

            _dialogTitle = CoLanguageOptions.GetLocalizedText("tit.docs.dlg.save.title", "Save Document");
        }

        protected override bool SaveToServer(ICrOfficeDocument officeDocument, IBrowsingModel browsingModel)
        {
            // The null-conditional guards a browsing model that has no system info yet; the log
            // then shows an empty system id.
            TraceLog.Debug("Start saving document " + officeDocument.Name + " to SAC " + browsingModel.SystemInfo?.SystemId);
            return base.SaveToServer(officeDocument, browsingModel);
        }
    }
}
