/*
 * A fixed set of five atomic script types, Boolean, Int, Long, Float and Double, each created once
 * by the static constructor and reached through a property. Each private constructor registers the
 * new instance in a shared map keyed by the name of its token type. lookup uses that map to turn a
 * parser token type into its atomic type. ToString returns the display name given at creation.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.scriptengine.parser.impl;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.scriptengine.interpreter
{
    public sealed class EcsAtomicType : java.lang.Object
    {
        internal static EcsAtomicType s_boolean;
        internal static EcsAtomicType s_int;
        internal static EcsAtomicType s_long;
        internal static EcsAtomicType s_float;
        internal static EcsAtomicType s_double;

        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/scriptengine/interpreter/EcsAtomicType;>;")]
        private static Map s_lookup;

        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private string m_name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void __clinit()
        {
        }

        public static EcsAtomicType BOOLEAN
        {
            [HideFromJava]
            get { return s_boolean; }
        }

        public static EcsAtomicType INT
        {
            [HideFromJava]
            get { return s_int; }
        }

        public static EcsAtomicType LONG
        {
            [HideFromJava]
            get { return s_long; }
        }

        public static EcsAtomicType FLOAT
        {
            [HideFromJava]
            get { return s_float; }
        }

        public static EcsAtomicType DOUBLE
        {
            [HideFromJava]
            get { return s_double; }
        }

        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return m_name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 4, 104, 103, 114 })]
        private EcsAtomicType(string name, EcsTokenType tokenType)
        {
            m_name = name;
            // Registering a second instance under the same token type name would replace the first
            // in the map.
            s_lookup.put(tokenType.getName(), this);
        }

        [LineNumberTable(new byte[] { 159, 164, 234, 69, 244, 69, 244, 69, 244, 69, 244, 69 })]
        static EcsAtomicType()
        {
            // The map has to exist before the first constructor runs, because each constructor
            // writes into it; without this order the first put would hit a null map.
            s_lookup = new HashMap();
            s_boolean = new EcsAtomicType("Boolean", EcsTokenType.VAR_BOOLEAN);
            s_int = new EcsAtomicType("Int", EcsTokenType.VAR_INT);
            s_long = new EcsAtomicType("Long", EcsTokenType.VAR_LONG);
            s_float = new EcsAtomicType("Float", EcsTokenType.VAR_FLOAT);
            s_double = new EcsAtomicType("Double", EcsTokenType.VAR_DOUBLE);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(71)]
        public static EcsAtomicType lookup(EcsTokenType tokenType)
        {
            // Returns null for any token type whose name was never registered by one of the five
            // constructors.
            return (EcsAtomicType)s_lookup.get(tokenType.getName());
        }
    }
}
