/*
 * Prints the version string reported by a newly constructed bundle Activator to the console, and
 * ignores the command-line arguments.
 */
using java;
using System;
using dramevel.ip.bi.bundle.bics;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.util;

namespace dramevel.ip.bi.bics
{
    public class RevisionInfo : java.lang.Object
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(11)]
        public RevisionInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 164, 111 })]
        public static void main(string[] args)
        {
            // A fresh Activator is built on each run just to read its version.
            BiConsole.@out.println(new dramevel.ip.bi.bundle.bics.Activator().getVersion());
        }
    }
}
