/*
 * Runs the command registered under COMMAND_SAVE_COMMENTS_BW by cloning it from the command
 * processor and passing it to ExecuteCommand with UI initialization requested. A redisplay is
 * raised only if that execution reports success, and its result is returned unchanged.
 */
using dramevel.ip.bi.pioneer.common.utils;

namespace BiExcelBase.formulas
{
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.main;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.excel.main;

    /// <summary>
    /// Implements the execution of the SAP() idf savebwcomments command
    /// </summary>
    public class SapExecuteSaveBwComments : SapExecuteCommand
    {
        public static bool Execute(CoCommandContext context, string commandName, string commandNameParam)
        {
            CoCommandBase command = EaSession.Instance.CommandProcessorApi.GetCommandClone(CoSharedConstants.COMMAND_SAVE_COMMENTS_BW, context);

            // Execute the command
            bool returnValue = ExecuteCommand(commandName, commandNameParam, context, command, true);

            if (returnValue)
            {
                EaSession.Instance.RaiseRedisplayNecessary(null);
            }
            return returnValue;
        }
    }
}
