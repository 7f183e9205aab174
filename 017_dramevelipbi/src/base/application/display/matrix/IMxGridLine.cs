/*
 * Declares the contract for one line of a matrix grid display: a line element that can be selected
 * and focused, and that carries an integer extent, a flag for a predefined extent, a Context tag
 * and a list of accessible references. Context is a Constant subtype with four shared instances,
 * named "Default", "Filter", "Selectable" and "Header". The static constructor creates them once,
 * and read-only properties expose them; a line holds one of them through getContext and
 * setContext. DEFAULT_EXTEND is -1, and the nested __Fields holder repeats the same value as a
 * class member.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.list;
using dramevel.ip.bi.@base.constants;

#pragma warning disable 1591

namespace dramevel.ip.bi.@base.application.display.matrix
{
    [Implements(new[] { "dramevel.ip.bi.base.application.display.list.ILineElementBase", "dramevel.ip.bi.base.application.display.attributes.IAttributeIsSelected", "dramevel.ip.bi.base.application.display.attributes.IAttributeIsFocused" })]
    public interface IMxGridLine : ILineElementBase, ILineElement, IAttributeIsSelected, IAttributeIsFocused
    {
        // Sentinel extent of -1. __Fields.DEFAULT_EXTEND repeats this value, so any change has to
        // be made in both places.
        public const int DEFAULT_EXTEND = -1;

        int getExtend();

        // The value passed to setContext and returned here is expected to be one of the Context
        // instances, such as DEFAULT or HEADER, or one built through the protected constructor.
        global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context getContext();

        void setContext(global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context imglc);

        void setExtend(int i);

        void clearAccessibleReferences();

        // References build up one call at a time and are read back as a single string from
        // getAccessibleReferences; clearAccessibleReferences starts the list over.
        void addAccessibleReference(string s);

        string getAccessibleReferences();

        void setHasPredefinedExtend(bool b);

        bool hasPredefinedExtend();

        [SourceFile("IMxGridLine.java")]
        [InnerClass(null, Modifiers.Static | Modifiers.Public)]
        public class Context : global::dramevel.ip.bi.@base.constants.Constant
        {
            /// <summary>
            /// These four backing fields are assigned only in the static constructor, and the
            /// public properties below only read them.
            /// </summary>
            internal static global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context defaultContext;

            internal static global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context filterContext;

            internal static global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context selectableContext;

            internal static global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context headerContext;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public static void dgl()
            {
            }

            public static global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context DEFAULT
            {
                [HideFromJava]
                get
                {
                    return global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context.defaultContext;
                }
            }

            [LineNumberTable(new byte[] { 159, 188, 103 })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal Context(string constant)
                : base(constant)
            {
            }

            public static global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context FILTER
            {
                [HideFromJava]
                get
                {
                    return global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context.filterContext;
                }
            }

            public static global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context SELECTABLE
            {
                [HideFromJava]
                get
                {
                    return global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context.selectableContext;
                }
            }

            public static global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context HEADER
            {
                [HideFromJava]
                get
                {
                    return global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context.headerContext;
                }
            }

            [LineNumberTable(new byte[] { 159, 170, 239, 69, 239, 69, 239, 69 })]
            static Context()
            {
                global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context.defaultContext = new global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context("Default");
                global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context.filterContext = new global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context("Filter");
                global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context.selectableContext = new global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context("Selectable");
                global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context.headerContext = new global::dramevel.ip.bi.@base.application.display.matrix.IMxGridLine.Context("Header");
            }
        }

        [HideFromJava]
        public sealed class __Fields
        {
            public const int DEFAULT_EXTEND = -1;

            private __Fields()
            {
            }
        }
    }
}
