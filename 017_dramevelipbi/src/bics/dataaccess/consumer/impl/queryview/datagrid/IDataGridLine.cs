/*
 * Declares one line of a data grid: the grid it belongs to, its headers, an axis tuple from the
 * result set, an indexed list of cells that can be added, inserted, replaced, removed, swapped or
 * refreshed from strings, a state, and messages. The nested LineState is a six-constant enum in
 * the Java style. Its static constructor builds each constant once with a name and ordinal, values
 * returns a copy of the master array, and valueOf looks a constant up by name.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid {
    using System;

    using java;

    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

    using IKVM.Attributes;

    using ikvm.runtime;

    public interface IDataGridLine {
        IDataGrid getGrid();
        bool setGrid(IDataGrid idg);
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridHeader;>;")]
        java.util.ArrayList getHeaders();
        IRsAxisTuple getTuple();
        bool setTuple(IRsAxisTuple irat);
        IDataGridCell getCell(int i);
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridCell;>;")]
        java.util.ArrayList getCells();
        bool addCell(IDataGridCell idgc);
        bool insertCell(IDataGridCell idgc, int i);
        bool removeCell(int i);
        bool setCell(IDataGridCell idgc, int i);
        bool swapCells(int i1, int i2);
        /// <summary>
        /// Two overloads fill cells from text: one takes a string array, the other a java.util.List
        /// of strings.
        /// </summary>
        bool updateCells(String[] sarr);
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Ljava/lang/String;>;)Z")]
        bool updateCells(java.util.List l);
        int getLineIndex();
        void updateSiblingGroups();
        LineState getState();
        LineState getState(bool b);
        void invalidate();
        bool hasMessages();
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridMessage;>;")]
        java.util.ArrayList getMessages();
        [IKVM.Attributes.InnerClassAttribute((string)null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
        [IKVM.Attributes.SourceFileAttribute("IDataGridLine.java")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
        [IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/datagrid/IDataGridLine$LineState;>;")]
        public sealed class LineState : java.lang.Enum {
            /// <summary>
            /// The six constants are assigned only in the static constructor and read through the
            /// properties below, so each name refers to one shared instance.
            /// </summary>
            internal static LineState error;
            internal static LineState initial;
            internal static LineState invalid;
            internal static LineState notResolved;
            internal static LineState resolved;
            internal static LineState valid;
            /// <summary>
            /// Master array in ordinal order; values hands out copies of it rather than the array
            /// itself.
            /// </summary>
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
            private static LineState[] allValues;
            /// <summary>
            /// Has no body; calling it still runs the static constructor first, as for any static
            /// method of this class, so the constants exist afterwards.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public static void EnsureInitialized() {
            }
            /// <summary>
            /// Private, so the static constructor is the only place instances are made; name and
            /// ordinal go to the java.lang.Enum base, which uses the ordinal for comparison.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(157)]
            private LineState(string name, int ordinal) : base(name, ordinal) {
                GC.KeepAlive(this);
            }
            /// <summary>
            /// The properties return the same instances as the lower-case fields; Error here is the
            /// object with ordinal 0.
            /// </summary>
            public static LineState Error {
                [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
                [IKVM.Attributes.HideFromJavaAttribute]
                get {
                    return error;
                }
            }
            public static LineState Initial {
                [IKVM.Attributes.HideFromJavaAttribute]
                [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
                get {
                    return initial;
                }
            }
            public static LineState Invalid {
                [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
                [IKVM.Attributes.HideFromJavaAttribute]
                get {
                    return invalid;
                }
            }
            public static LineState NotResolved {
                [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
                [IKVM.Attributes.HideFromJavaAttribute]
                get {
                    return notResolved;
                }
            }
            public static LineState Resolved {
                [IKVM.Attributes.HideFromJavaAttribute]
                [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
                get {
                    return resolved;
                }
            }
            public static LineState Valid {
                [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
                [IKVM.Attributes.HideFromJavaAttribute]
                get {
                    return valid;
                }
            }
            /// <summary>
            /// Ordinals follow the order of creation, 0 for Error to 5 for Valid, and allValues
            /// lists them in that order, so allValues[3] is NotResolved. allValues is built last
            /// because it reads the properties, which would still return null before their fields
            /// are set.
            /// </summary>
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 108, 171, 101, 171, 101, 171, 101, 171, 101, 171, 101, 171, 229, 40 })]
            static LineState() {
                error = new LineState("Error", 0);
                initial = new LineState("Initial", 1);
                invalid = new LineState("Invalid", 2);
                notResolved = new LineState("NotResolved", 3);
                resolved = new LineState("Resolved", 4);
                valid = new LineState("Valid", 5);
                allValues = new LineState[]{Error, Initial, Invalid, NotResolved, Resolved, Valid};
            }
            /// <summary>
            /// Each call allocates a new six-element array and copies allValues into it, so a
            /// caller that overwrites an entry changes only its own copy.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(1)]
            public static LineState[] values() {
                LineState[] source = allValues;
                LineState[] sourceArray = source;
                int copyOfStart = 0;
                int pNewValue = sourceArray.Length;
                LineState[] copy = new LineState[pNewValue];
                LineState[] rv = copy;
                Array.Copy(source, copyOfStart, copy, 0, pNewValue);
                return rv;
            }
            /// <summary>
            /// Matches the name given at construction, case included: valueOf("Resolved") returns
            /// Resolved, while "resolved" or an unknown name makes java.lang.Enum.valueOf throw
            /// IllegalArgumentException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(1)]
            public static LineState valueOf(string s) {
                return (LineState)( (java.lang.Object)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(LineState).TypeHandle), s) );
            }
            /// <summary>
            /// Numeric mirror of the constants whose values equal their ordinals; a constant added
            /// above needs a matching entry here with the same number.
            /// </summary>
            [Serializable]
            [HideFromJava]
            public enum __Enum {
                Error = 0,
                Initial = 1,
                Invalid = 2,
                NotResolved = 3,
                Resolved = 4,
                Valid = 5
            }
        }
    }

}
