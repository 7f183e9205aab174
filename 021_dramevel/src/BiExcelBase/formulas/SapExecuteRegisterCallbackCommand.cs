/*
 * Registers or unregisters an event callback on the workbook application, chosen by a
 * case-insensitive match of commandNameParam. Registering needs both the event in param1 and the
 * name in param2; unregistering needs only the event.
 */
using System;

namespace BiExcelBase.formulas
{
    using dramevel.ip.bi.pioneer.core.exceptions;
    using dramevel.ip.bi.pioneer.excel.models;

    /// <summary>
    /// Implements the execution of the crosstab.Callback command
    /// </summary>
    public class SapExecuteRegisterCallbackCommand : SapExecuteCommand
    {
        public static bool Execute(
            string commandName,
            string commandNameParam,
            string param1,
            string param2,
            EaModelWbApplication modelApplication)
        {
            // Stays true when commandNameParam matches neither operation or when modelApplication
            // is null, so those calls succeed without doing anything.
            bool retValue = true;

            // Register callback
            if (commandNameParam.Equals("RegisterCallback", StringComparison.InvariantCultureIgnoreCase))
            {
                if (!string.IsNullOrEmpty(param1) && !string.IsNullOrEmpty(param2))
                {
                    if (modelApplication != null)
                    {
                        // The application's return value replaces the default true.
                        retValue = modelApplication.RegisterCallback(param1, param2);
                    }
                }
                else
                {
                    // report missing params
                    if (string.IsNullOrEmpty(param1))
                    {
                        // If both parameters are empty, only the missing Event is reported, since
                        // the checks are chained.
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Event", "", "");
                    }
                    else if (string.IsNullOrEmpty(param2))
                    {
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Name", "", "");
                    }
                    retValue = false;
                }
            }
            else if (commandNameParam.Equals("UnregisterCallback", StringComparison.InvariantCultureIgnoreCase))
            {
                // param2 is ignored when unregistering.
                if (!string.IsNullOrEmpty(param1))
                {
                    if (modelApplication != null)
                    {
                        retValue = modelApplication.UnregisterCallback(param1);
                    }
                }
                else
                {
                    SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Event", "", "");
                    retValue = false;
                }
            }
            return retValue;
        }
    }
}
