/*
 * Empty base class that adds nothing to java.lang.Object beyond a parameterless constructor.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line
{
    public class AbstractTuple : java.lang.Object
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(3)]
        public AbstractTuple()
        {
        }
    }
}
