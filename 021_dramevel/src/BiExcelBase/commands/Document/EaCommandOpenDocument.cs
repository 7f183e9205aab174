using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;

namespace BiExcelBase.commands.Document
{
    /// <remarks>
    /// This command enables you to open a wb using the server browsing.
    /// 
    /// The command uses EaSession and EaWorkbookApplication.
    /// </remarks>
    [System.Serializable]
    public class EaCommandOpenDocument : CnCommandOpenDocument
    {
        /// <summary>
        /// Init.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.excel.commands.openExcelDocument", -1,
                   CoLanguageOptions.GetLocalizedText("btn.xl.rbn.openwb", "Open Workbook"));
        }

        /// <summary>
        /// Default constructor for creating this command again after serialization process.
        /// </summary>
        /// <param name="command">The command that should be executed.</param>
        public EaCommandOpenDocument(CoCommandBase command)
            : base(command)
        {
        }

        /// <summary>
        /// Constructor that has to be called when defining the command in the Resource.
        /// </summary>
        /// <param name="commandProcessor">Command processor.</param>
        public EaCommandOpenDocument(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        /// <summary>
        /// Executes the command and requests a name. Afterwards the document is imported and bound in excel.
        /// </summary>
        /// <returns>returns whether the execution was fine or not.</returns>
        protected override bool ExecuteCommand()
        {
            // Must be set before base.ExecuteCommand, which decides whether an already open
            // document may be opened again.
            SupportMultipleOpeningOfSameDocument = true;
            bool commandResult = base.ExecuteCommand();

            if (commandResult)
            {
                EaModelWbApplication activeApplication =
                    EaSession.Instance.ActiveApplication as EaModelWbApplication;
                // Each link is checked for null because the open may leave no active window or no
                // header; in that case the caption stays as it is.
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
        /// <param name="cOfficeApplication">The used O2k-application.</param>
        /// <param name="documentName">Name of the prepared document.</param>
        protected override void OpenDocument(ICrOfficeApplication cOfficeApplication, string documentName)
        {
            // The open is passed to the session as a delegate, so OpenWorkbookAndCloseDefault
            // wraps the base open.
            EaSession.Instance.OpenWorkbookAndCloseDefault(() => base.OpenDocument(cOfficeApplication, documentName));
        }
    }
}
