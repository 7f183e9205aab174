/*
 * Runs a planning sequence by alias through SapExecutePlanningObject, supplying its error label
 * and command identifier.
 */
using System;

namespace BiExcelBase.formulas
{
    public class SapExecutePlanningSequence : SapExecutePlanningObject
    {
        public static bool Execute(String commandName, String alias)
        {
            return Execute(commandName, alias, "Planning Sequence Alias", "dramevel.ip.bi.pioneer.core.command.executePlanningSequence");
        }
    }
}
