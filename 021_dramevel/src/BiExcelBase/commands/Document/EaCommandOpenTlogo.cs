using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;

namespace BiExcelBase.commands.Document
{
    /// <summary>
    /// Command for opening BW-documents
    /// </summary>
    [System.Serializable]
    public class EaCommandOpenTlogo : CnCommandOpenTlogo
    {
        /// <summary>
        /// Init.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.excel.commands.openExcelTlogo", -1,
                   CoLanguageOptions.GetLocalizedText("btn.xl.rbn.openwb", "Open Workbook"));
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="command">The command that should be executed.</param>
        public EaCommandOpenTlogo(CoCommandBase command)
            : base(command)
        {
        }

        /// <summary>
        /// Constructor that has to be called in the database definition instead of the default constructor.
        /// </summary>
        /// <param name="commandProcessor">
        /// Internal object that represents the command.
        /// </param>
        public EaCommandOpenTlogo(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>
        /// Gives back if the execution has end successfully or not. If the command is cancelled, it returns false
        /// as well.
        /// </returns>
        protected override bool ExecuteCommand()
        {
            // Allowing repeat opening must be set before the base flow runs, because
            // base.ExecuteCommand reads it.
            SupportMultipleOpeningOfSameDocument = true;
            bool commandResult = base.ExecuteCommand();

            // The caption is only set after a successful open. Every object in the chain is
            // checked for null, so a missing window or header leaves the caption as it is.
            if (commandResult)
            {
                EaModelWbApplication activeApplication =
                    EaSession.Instance.ActiveApplication as EaModelWbApplication;
                if (activeApplication != null && EaSession.Instance.XlApplication != null &&
                    EaSession.Instance.XlApplication.ActiveWindow != null &&
                    activeApplication.DocumentHeader != null)
                {
                    EaSession.Instance.XlApplication.ActiveWindow.Caption = activeApplication.DocumentHeader;
                }
            }

            return commandResult;
        }

        /// <summary>
        /// Calls the session for opening the document.
        /// </summary>
        /// <param name="officeApplication">The used O2k-application.</param>
        /// <param name="documentName">Document name.</param>
        protected override void OpenDocument(ICrOfficeApplication officeApplication, string documentName)
        {
            // The base open runs inside the session wrapper, so the workbook opens through
            // OpenWorkbookAndCloseDefault.
            EaSession.Instance.OpenWorkbookAndCloseDefault(() => base.OpenDocument(officeApplication, documentName));
        }
        /// <summary>
        /// Returns the log file content for opening a document from BW.
        /// </summary>
        /// <returns></returns>
        public override string GetLogFileContent()
        {
            string s = base.GetLogFileContent();
            // The prefix tells BW opens apart from other opens in the log.
            return "Open Document from BW: " + s;
        }
    }
}
