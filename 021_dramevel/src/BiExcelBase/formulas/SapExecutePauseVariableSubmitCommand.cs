/*
 * Switches pausing of variable submits on or off for the workbook application, matching param1
 * case-insensitively. "On" only sets the pause. "Off" submits the held variables, rolls them back
 * if the submit fails, and then clears the pause. param1 must not be null, since Equals is called
 * on it.
 */
using System;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;

namespace BiExcelBase.formulas
{
    /// <summary>
    /// Implements the execution of the crosstab.PauseVariableSubmit command
    /// </summary>
    public class SapExecutePauseVariableSubmitCommand : SapExecuteCommand
    {
        public static bool Execute(
            string commandName,
            string param1,
            string param2,
            EaModelWbApplication modelApplication)
        {
            bool retValue = true;
            bool noFurtherErrorReportingNedeed = false;
            if (param1.Equals("On", StringComparison.InvariantCultureIgnoreCase))
            {
                modelApplication?.SetPauseVariableSubmit(true);
                noFurtherErrorReportingNedeed = true;
            }
            else if (param1.Equals("Off", StringComparison.InvariantCultureIgnoreCase))
            {
                noFurtherErrorReportingNedeed = true;
                // Off without an active pause, or without an application, returns false and raises
                // no redisplay; text other than On or Off also returns false but does raise one.
                if (modelApplication?.PauseVariableSubmit == true)
                {
                    noFurtherErrorReportingNedeed = false;

                    if (!modelApplication.PauseSubmitHelper.SubmitVariables())
                    {
                        modelApplication.PauseSubmitHelper.Rollback();
                    }

                    modelApplication.SetPauseVariableSubmit(false);
                }
                else
                {
                    retValue = false;
                }
            }
            else
            {
                // Unexpected user input.
                retValue = false;
            }

            if (!noFurtherErrorReportingNedeed)
            {
                EaSession.Instance.RaiseRedisplayNecessary(null);
            }

            return retValue;
        }
    }
}
