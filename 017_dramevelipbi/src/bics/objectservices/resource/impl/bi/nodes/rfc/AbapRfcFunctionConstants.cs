/*
 * Collects six function-name string constants for node object-service calls. Because they are
 * const, their values are copied into each calling assembly at compile time, so changing one
 * requires the callers to be rebuilt.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
    public class AbapRfcFunctionConstants : global::java.lang.Object
    {
        public const string GET_PROPS_FOR_NODES = "RSOBJS_GET_PROPS_FOR_NODES";
        public const string GET_SUPPORTED_TYPES = "RSOBJS_GET_SUPPORTED_TYPES";
        public const string GET_CHILDREN = "RSOBJS_GET_CHILDREN";
        public const string ALTER_NODE_REFS = "RSOBJS_ALTER_NODE_REFS";
        public const string INIT = "RSOBJS_INIT";
        public const string GET_NODES = "RSOBJS_GET_NODES";
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)8)]
        public AbapRfcFunctionConstants() : 
                base()
        {
        }
    }
}
