/*
 * Keeps an ordered set of commands as entries of one parameter list, where every entry has the
 * name "BI_COMMAND" and holds a command's own parameter list as its child list. The static create
 * methods start from an empty sequence and fill it through set at indices 0 to n-1, or wrap an
 * existing list after checking that "BI_COMMAND" is its only name. The add overloads append after
 * the current maximum command index. Each set and add method first rejects unmodifiable instances.
 * Reads go through getCommand, which rebuilds a Command from the stored child list.
 */
using System;
using System.Runtime.CompilerServices;

using java;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.parameter.impl;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.util;
using ikvm.runtime;
using IKVM.Attributes;
using System.Text;

namespace dramevel.ip.bi.@base.command.impl
{
    /// <summary>A command sequence is a structure composed of commands. It contains
    /// no attributes or parameters of its own, only the commands stored in it.
    /// 
    /// <p/>Command sequences differ from the standard BIBaseCommand.setChildren()
    /// facility in that the commands in a command sequence all have the same
    /// parameter name.</summary>
    [Implements(new string[] 
{
    "dramevel.ip.bi.base.command.ICommandSequence"
}
)]
    public sealed class CommandSequence : ParameterList, ICommandSequence
    {
        #pragma warning disable 1591

        // Builds a fresh, empty sequence and stores the single command at index 0 through set, so
        // the unmodifiable check in set applies here too.
        [LineNumberTable(new byte[] {
            26, 102, 136
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ICommandSequence create(ICommand command)
        {
            CommandSequence commandSequence = new CommandSequence();
            commandSequence.@set(command, 0);
            return (ICommandSequence)commandSequence;
        }

        // True only when at least one "BI_COMMAND" entry exists and getNames returns exactly one
        // element. A list that also carries another name gives a length of 2 and is rejected. An
        // empty list fails existsAny and is rejected as well. A null argument throws before any
        // check.
        [LineNumberTable(181)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isCommandSequence(IParameterList parameterList)
        {
            if (parameterList.existsAny("BI_COMMAND") && parameterList.getNames().Length == 1)
                return true;
            return false;
        }

        // Starts an empty list; outside code gets instances only through the static create
        // methods.
        [LineNumberTable(new byte[] {
            159, 165, 102
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CommandSequence()
            : base()
        {
        }

        // Writes an entry named "BI_COMMAND" with a null value at the index, then hangs the
        // command under it as the child list. The cast means the command object must also
        // implement IParameterList, or an InvalidCastException is thrown after the entry was
        // already written.
        [LineNumberTable(new byte[] {
            66, 139, 171, 110, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void set(ICommand command, int index)
        {
            if (this.isUnmodifiable())
                throw new java.lang.UnsupportedOperationException();
            IParameter parameter = this.@set("BI_COMMAND", (string)null, index);
            parameter.setChildList((IParameterList)command);
        }

        // The base constructor takes the list first, and only then does the isCommandSequence
        // check run. If the check fails, the exception carries message key "CommandSequence_0002"
        // and the list's text, prefixed with a newline, as its single argument.
        [LineNumberTable(new byte[] {
            159, 173, 167, 107, 155, 159, 10
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CommandSequence(IParameterList list)
            : base(list)
        {
            if (!CommandSequence.isCommandSequence(list))
            {
                string str = new java.lang.StringBuilder("\n").append(((java.lang.Object)(object)list).ToString()).ToString();
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "CommandSequence_0002", new object[1]
      {
        (object) str
      });
            }
        }

        // getCommandEnumeration and add(ICommandSequence) only read the returned array while
        // iterating over it.
        [LineNumberTable(140)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int[] getCommandIndicesWithoutCopying()
        {
            return this.getIndicesWithoutCopyingWithUpperCaseName("BI_COMMAND");
        }

        // Finds the "BI_COMMAND" entry at the index and passes its child list, stored there by
        // set, to Command.createWithoutCopying to form the returned command.
        [LineNumberTable(new byte[] {
            98, 141, 135, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICommand getCommand(int index)
        {
            IParameter parameter = this.getParameter("BI_COMMAND", index);
            IParameterList parameterList = parameter.getChildList();
            ICommand command = Command.createWithoutCopying(parameterList);
            return command;
        }

        // The add overloads number new commands from this value plus one, so existing gaps in the
        // indices are kept and never filled.
        [LineNumberTable(250)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getMaximumCommandIndex()
        {
            return this.getMaximumIndex("BI_COMMAND");
        }

        /// <summary>This &quot;constructor&quot; returns an empty command sequence.</summary>
        [LineNumberTable(new byte[] {
            159, 189, 134
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandSequence create()
        {
            CommandSequence commandSequence = new CommandSequence();
            return commandSequence;
        }

        /// <summary>This &quot;constructor&quot; returns a command sequence initialized
        /// with any commands inside an <see cref="T:dramevel.ip.bi.base.command.impl.OrderedCommandStorage"/></summary>
        [LineNumberTable(new byte[] {
            9, 134, 110, 104, 8, 232, 69
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandSequence create(OrderedCommandStorage orderedCommandStorage)
        {
            // Indices follow the storage order from 0 to size-1; a storage holding three commands
            // yields entries at 0, 1 and 2.
            CommandSequence commandSequence = new CommandSequence();
            int index = 0;
            for (int size = orderedCommandStorage.size(); index < size; ++index)
            {
                ICommand command = orderedCommandStorage.elementAt(index);
                commandSequence.@set(command, index);
            }
            return commandSequence;
        }

        /// <summary>This &quot;constructor&quot; returns a command sequence initialized
        /// with the commands of the given array</summary>
        [LineNumberTable(new byte[] {
            39, 102, 106, 100, 8, 232, 69
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandSequence create(ICommand[] commands)
        {
            // Same numbering as the storage overload: the array's position becomes the command
            // index. A null array throws when its Length is read.
            CommandSequence commandSequence = new CommandSequence();
            int index = 0;
            for (int length = commands.Length; index < length; ++index)
            {
                ICommand command = commands[index];
                commandSequence.@set(command, index);
            }
            return commandSequence;
        }

        [LineNumberTable(new byte[] {
            55, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CommandSequence create(ICommandSequence commands)
        {
            // Routes the argument through the validating constructor, so a list whose names are
            // not exactly "BI_COMMAND" throws BIBaseRuntimeException.
            CommandSequence commandSequence = new CommandSequence((IParameterList)commands);
            return commandSequence;
        }

        [LineNumberTable(130)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int[] getCommandIndices()
        {
            return this.getIndices("BI_COMMAND");
        }

        [LineNumberTable(new byte[] {
            112, 134, 103, 115, 138, 232, 61, 235, 70
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommandEnumeration getCommandEnumeration()
        {
            // Collects commands in the order of the index array into a new storage, so commands
            // added to this sequence later do not appear in the returned enumeration's storage.
            OrderedCommandStorage orderedCommandStorage = new OrderedCommandStorage();
            foreach (int commandIndex in this.getCommandIndicesWithoutCopying())
            {
                ICommand command = this.getCommand(commandIndex);
                orderedCommandStorage.addElement(command);
            }
            return orderedCommandStorage.commandEnumeration();
        }

        [LineNumberTable(new byte[] {
            160, 75, 139, 171, 137, 104
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void add(ICommand command)
        {
            if (this.isUnmodifiable())
                throw new java.lang.UnsupportedOperationException();
            // Example: with indices 0, 1 and 4 present, the new command goes to 5, and 2 and 3
            // stay empty.
            int index = this.getMaximumCommandIndex() + 1;
            this.@set(command, index);
        }

        [LineNumberTable(new byte[] {
            160, 90, 139, 171, 102, 161, 135, 137, 103, 107, 101, 106, 235, 61, 233, 69
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void add(ICommandSequence commandSequence)
        {
            if (this.isUnmodifiable())
                throw new java.lang.UnsupportedOperationException();
            // A null sequence is ignored, but only after the unmodifiable check has passed.
            if (commandSequence == null)
                return;
            // The argument must be this concrete class; any other ICommandSequence implementation
            // throws InvalidCastException here.
            CommandSequence commandSequence1 = (CommandSequence)commandSequence;
            int index = this.getMaximumCommandIndex() + 1;
            int[] withoutCopyingWithUpperCaseName = commandSequence1.getCommandIndicesWithoutCopying();
            int index1 = 0;
            for (int length = withoutCopyingWithUpperCaseName.Length; index1 < length; ++index1)
            {
                int commandIndex = withoutCopyingWithUpperCaseName[index1];
                ICommand command = commandSequence.getCommand(commandIndex);
                // Uses the loop position, not the source index, so source indices are renumbered
                // consecutively. Example: source indices 2 and 7, appended to a sequence whose
                // maximum is 3, land at 4 and 5.
                this.@set(command, index + index1);
            }
        }

        [LineNumberTable(new byte[] {
            160, 117, 139, 171, 135, 101, 100, 103, 232, 61, 232, 69
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void add(CommandEnumeration commandEnumeration)
        {
            if (this.isUnmodifiable())
                throw new java.lang.UnsupportedOperationException();
            // The counter starts at the current maximum and is raised before each set. Example:
            // with maximum 1, three enumerated commands go to 2, 3 and 4.
            int commandIndex = this.getMaximumCommandIndex();
            while (commandEnumeration.hasMoreElements())
            {
                ++commandIndex;
                ICommand command = commandEnumeration.nextElement();
                this.@set(command, commandIndex);
            }
        }

        [LineNumberTable(258)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getMinimumCommandIndex()
        {
            return this.getMinimumIndex("BI_COMMAND");
        }

        #pragma warning restore 1591
    }
}
