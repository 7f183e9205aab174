/*
 * Stores the text of param1 as the custom functional area of the active application and raises a
 * redisplay. An empty or null param1 records a missing FunctionalArea error and returns false
 * without touching the application; errorOccurred actually holds the success flag.
 */
namespace BiExcelBase.formulas
{
    using dramevel.ip.bi.pioneer.common.main;
    using dramevel.ip.bi.pioneer.core.exceptions;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.excel.main;

    /// <summary>
    /// Implements the execution of the SetFunctionalArea command
    /// </summary>
    public class SapExecuteSetFunctionalAreaCommand : SapExecuteCommand
    {
        public static bool Execute(string commandName, string param1)
        {
            bool errorOccurred = true;

            if (!string.IsNullOrEmpty(param1))
            {
                EaSession.Instance.ActiveApplication.CustomAppContextFuncArea = param1;
            }
            else
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "FunctionalArea", "", "");
                errorOccurred = false;
            }

            if (errorOccurred)
            {
                EaSession.Instance.RaiseRedisplayNecessary(null);
            }
            return errorOccurred;
        }
    }
}
