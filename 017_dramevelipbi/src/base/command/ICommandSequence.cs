/*
 * Declares an ordered command sequence that is also a parameter list. Commands are added singly or
 * by appending another sequence, and set at an int index. They are read back by index, through the
 * list of used indices, or through a CommandEnumeration.
 */
namespace dramevel.ip.bi.@base.command
{
    public interface ICommandSequence : dramevel.ip.bi.@base.parameter.IParameterList
    {
        /// <summary>
        /// Same value, BI_COMMAND, as the inherited IParameterList.COMMAND; redeclaring it here
        /// hides the inherited constant in C#.
        /// </summary>
        public const string COMMAND = "BI_COMMAND";
        void add(dramevel.ip.bi.@base.command.ICommand ic);
        void set(dramevel.ip.bi.@base.command.ICommand ic, int i);
        void add(dramevel.ip.bi.@base.command.ICommandSequence ics);
        int[] getCommandIndices();
        dramevel.ip.bi.@base.command.ICommand getCommand(int i);
        int getMinimumCommandIndex();
        int getMaximumCommandIndex();
        dramevel.ip.bi.@base.command.impl.CommandEnumeration getCommandEnumeration();

        public sealed class __Fields
        {
            public const string COMMAND = "BI_COMMAND";
            private __Fields() { }
        }
    }
}
