using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;

namespace BiExcelBase.commands.Document
{
    /// <remarks>
    /// Command for saving a TLOGO document back to the server. It saves the document
    /// where it came from.
    /// 
    /// The command uses EaSession and EaWorkbookApplication.
    /// </remarks>
    [System.Serializable]
    public class EaCommandSaveTlogo : CnCommandSaveTlogo
    {
        /// <summary>
        /// Initializes this command and its internal object.
        /// By giving the command name Command.SaveAsDocument,
        /// the command is initialized correctly.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.saveTlogo", -1, CoLanguageOptions.GetLocalizedText("cmd.xl.os.savewbcmd", "Save document"));
            _saveAs = false;
        }

        /// <summary>
        /// Constructor of this command. Must to be public for serialization.
        /// </summary>
        /// <param name="iCommandProcessor">The command.</param>
        public EaCommandSaveTlogo(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }


        /// <summary>
        /// Constructor of command. Must to be public for command creation
        /// out of a command. 
        /// You have to use in constructor-files.
        /// </summary>
        /// <param name="iCommand">With the command you get default values.</param>
        public EaCommandSaveTlogo(CoCommandBase iCommand)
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
                if (EaSession.Instance.ActiveWbApplication != null) {
                    commandResult = base.ExecuteCommand();
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; unlike the SAC and document saves, no message is shown
                // to the user.
                CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
            }
            return commandResult;
        }
    }
}
