/*
 * Defines four span states (NoSpan, Start, Middle, End) for grid cells. The static constructor
 * creates each one once, and read-only properties expose them. The constructor is private, so
 * these four objects are the only instances and callers can compare them by reference. ToString
 * returns the label given at creation.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.display.matrix
{

    [SourceFile("MxGridSpanState.java")]
    public class MxGridSpanState : java.lang.Object
    {
        /// <summary>
        /// The label set by the constructor. ToString returns it as is, and it is never reassigned.
        /// </summary>
        [ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
        private string m_constant;

        /// <summary>
        /// Backing fields for the four properties. The static constructor fills each one before any
        /// property can be read, so none of them returns null.
        /// </summary>
        internal static MxGridSpanState noSpan;

        internal static MxGridSpanState middle;

        internal static MxGridSpanState end;

        internal static MxGridSpanState start;

        public static MxGridSpanState NOSPAN
        {
            [HideFromJava]
            get
            {
                return noSpan;
            }
        }

        public static MxGridSpanState MIDDLE
        {
            [HideFromJava]
            get
            {
                return middle;
            }
        }

        public static MxGridSpanState END
        {
            [HideFromJava]
            get
            {
                return end;
            }
        }

        public static MxGridSpanState START
        {
            [HideFromJava]
            get
            {
                return start;
            }
        }

        /// <summary>
        /// Private, so no instances exist beyond the four the static constructor creates.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 179, 104, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
        private MxGridSpanState(string constant)
        {
            m_constant = constant;
        }

        [LineNumberTable(new byte[] { 159, 157, 239, 69, 239, 69, 239, 69 })]
        static MxGridSpanState()
        {
            noSpan = new MxGridSpanState("NoSpan");
            start = new MxGridSpanState("Start");
            middle = new MxGridSpanState("Middle");
            end = new MxGridSpanState("End");
        }
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return m_constant;
        }

    }
}
