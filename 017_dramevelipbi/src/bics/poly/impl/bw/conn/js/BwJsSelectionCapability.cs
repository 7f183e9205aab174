/*
 * Selection capability for the BW JavaScript connection: it always tells callers to use the match
 * operator for pattern selections, and it keeps a reference to the connection that created it.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.poly.ina.api;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js
{
    [Modifiers(Modifiers.Super)]
    [Implements(new string[] {
        "dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability"
    })]
    [SourceFile("BwJsConnection.java")]
    [InnerClass(null, 0)]
    [EnclosingMethod("dramevel.ip.bi.bics.poly.impl.bw.conn.js.BwJsConnection$2", "getSelectionCapability", "()Ldramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability;")]
    internal sealed class BwJsSelectionCapability : java.lang.Object, IInaSelectionCapability
    {
        // The connection instance this capability was created for; the code shown here never reads
        // it.
        [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
        internal BwJsConnection enclosing;

        [LineNumberTable(158)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BwJsSelectionCapability(BwJsConnection enclosingInstance)
        {
            enclosing = enclosingInstance;
        }

        // Constant answer, not dependent on the connection state.
        public bool useMatchOperatorForPatterns()
        {
            return true;
        }
    }
}
