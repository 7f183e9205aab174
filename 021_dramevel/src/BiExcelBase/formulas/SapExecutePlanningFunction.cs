/*
 * Runs a planning function by alias through SapExecutePlanningObject, supplying its error label
 * and command identifier.
 */
using System;

namespace BiExcelBase.formulas
{
    public class SapExecutePlanningFunction : SapExecutePlanningObject
    {
        public static bool Execute(String commandName, String alias)
        {
            return Execute(commandName, alias, "Planning Function Alias", "dramevel.ip.bi.pioneer.core.command.executePlanningFunction");
        }
    }
}
