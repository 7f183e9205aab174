/*
 * Checked exception for failures in command handling; it has only a no-argument constructor, so it
 * carries no message and no cause.
 */
using System;

namespace dramevel.ip.bi.@base.command.impl
{
    using ikvm.@internal;
    using java;
    
    public class CommandException : java.lang.Exception
    {
        private const long serialVersionUID = 6996486549130329181L;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(9)]
        public CommandException()
          : base()
        {
        }
    }
}
