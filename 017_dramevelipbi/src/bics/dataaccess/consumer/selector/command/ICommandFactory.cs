/*
 * Serves as the entry point for building ICommandParameterList objects. saveView builds one from
 * two strings and a bool, and the other three methods hand out the hierarchy, selection-state and
 * sort command factories.
 */
using dramevel.ip.bi.@base.command;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.command
{
    public interface ICommandFactory
    {
        global::dramevel.ip.bi.@base.command.ICommandParameterList saveView(string s1, string s2, bool b);

        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.command.IHierarchyCommandFactory hierarchyCommands();

        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ISelectionStateCommandFactory selectionStateCommands();

        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.command.ISortCommandFactory sortCommands();
    }
}
