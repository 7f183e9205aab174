/*
 * Declares an empty class whose only member is a public parameterless constructor with no body.
 */
namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection {
    using System;
    using java;


    public class BocJsDispatcher : java.lang.Object {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable((ushort)3)]
        
        public BocJsDispatcher() {
        }
    }
}
