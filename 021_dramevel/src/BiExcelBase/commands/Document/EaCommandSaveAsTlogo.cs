using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;

namespace BiExcelBase.commands.Document
{
    /// <remarks>
    /// Basically the same as <see cref="EaCommandSaveTlogo" />, this command enables you to save
    /// a TLOGO document back to the server, but you select where you want it saved.
    /// It should open the browsing.
    /// 
    /// The command uses EaSession and EaWorkbookApplication.
    /// </remarks>
    [System.Serializable]
    public class EaCommandSaveAsTlogo : CnCommandSaveTlogo
    {
        /// <summary>
        /// Initializes this command and its internal object.
        /// By giving the command name Command.SaveAsDocument,
        /// the command is initialized correctly.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.saveAsTlogo", -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.savewb", "Save document"));
            // Save-as flag; the base command uses it to decide whether browsing is shown.
            _saveAs = true;
        }

        /// <summary>
        /// Constructor of this command. Must to be public for serialization.
        /// </summary>
        /// <param name="iCommandProcessor">The command.</param>
        public EaCommandSaveAsTlogo(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }


        /// <summary>
        /// Constructor of command. Must to be public for command creation
        /// out of a command. 
        /// You have to use in constructor-files.
        /// </summary>
        /// <param name="iCommand">With the command you get default values.</param>
        public EaCommandSaveAsTlogo(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        ///<summary>
        ///Method which executes this command. The calling of the command
        ///is implicitly done via guid-binding.
        ///</summary>
        ///<returns>true, when execution had success, false otherwise.</returns>
        protected override bool ExecuteCommand()
        {
            bool commandResult = false;
            try
            {
                // With no active workbook application nothing runs, and the command returns false.
                if (EaSession.Instance.ActiveWbApplication != null)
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
                            // The caption is updated only when the base save reports success and
                            // the whole chain is non-null.
                            EaSession.Instance.XlApplication.ActiveWindow.Caption =
                                activeApplication.DocumentHeader;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and swallowed; the command then returns false, or true if
                // it had already been set.
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }

            return commandResult;
        }
    }
}
