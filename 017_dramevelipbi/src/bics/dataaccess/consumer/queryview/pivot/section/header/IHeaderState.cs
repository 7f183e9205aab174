/*
 * Declares the state each pivot header cell carries while its section is built: total flags,
 * scaling factor, the tuple and characteristic member behind the cell, span growth for total
 * cells, and a visible total cell counter. The nested Total class is a closed set of four shared
 * instances (NONE, ANCHOR, PRIMARY, SECONDARY). They are created once by its static constructor,
 * and its private constructor allows no others, so callers can compare kinds by reference.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.runtime;
using System.Runtime.CompilerServices;

using java.lang;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header
{
    public interface IHeaderState
    {
        bool isTotals();

        /// <summary>
        /// Structure offset shift scaling 
        /// returns empty if no scaling factor exists
        /// </summary>
        string getScalingFactor();

        bool isInheritedTotals();

        /// <summary>
        /// informs that a certain header cell is an 
        /// anchor or is a start cell and the logic,
        /// when it is enclosed by a "shifting-structure"
        /// and the structure has totals the cell span
        /// has to be incremented for all totals cells
        /// overruns
        /// Only anchor cells!!!
        /// </summary>
        IPivotCell incSpan();

        /// <summary>
        /// set the start cell (anchor) for spanning totals
        /// </summary>
        void setSpanStartCell(IQvCharacteristicMember iqcm, IPivotCell ipc);

        bool displayUnitInCell();

        IRsAxisTuple getTuple();

        bool getHasNoScalingFactor();

        /// <summary>
        /// Returns one of the four shared Total instances, so a reference comparison against
        /// Total.ANCHOR and the others tells the kinds apart.
        /// </summary>
        IHeaderState.Total getTotals();

        void setTotals(
          IHeaderState.Total ihst);

        IQvCharacteristicMember getCharacteristicMember();

        /// <summary>
        /// Pairs with incVisibleTotalCellCount: the count only grows through that method and is
        /// read back here.
        /// </summary>
        int getVisibleTotalCellCount();

        void incVisibleTotalCellCount();

        [InnerClass((string)null, Modifiers.Public | Modifiers.Final | Modifiers.Static)]
        [SourceFile("IHeaderState.java")]
        public sealed class Total : Object
        {
            /// <summary>
            /// These four fields are filled once by the static constructor and are never reassigned
            /// in this class. Being internal, other code in the assembly can read them without
            /// going through the properties.
            /// </summary>
            internal static dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total noneTotal;
            internal static dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total anchorTotal;
            internal static dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total primaryTotal;
            internal static dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.IHeaderState.Total secondaryTotal;

            [LineNumberTable(new byte[] { 159, 191, 104, 103 })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Total(string a)
            {
                totalConstant = a;
            }

            /// <summary>
            /// Returns the shared instance created by the static constructor, so every caller gets
            /// the same reference.
            /// </summary>
            public static IHeaderState.Total NONE
            {
                [HideFromJava]
                get
                {
                    return Total.noneTotal;
                }
            }

            public static IHeaderState.Total ANCHOR
            {
                [HideFromJava]
                get
                {
                    return Total.anchorTotal;
                }
            }

            public static IHeaderState.Total PRIMARY
            {
                [HideFromJava]
                get
                {
                    return Total.primaryTotal;
                }
            }

            public static IHeaderState.Total SECONDARY
            {
                [HideFromJava]
                get
                {
                    return Total.secondaryTotal;
                }
            }

            [LineNumberTable(new byte[] { 159, 169, 239, 69, 239, 69, 239, 69 })]
            static Total()
            {
                // Each instance gets its own name, which ToString later returns unchanged.
                Total.noneTotal = new Total("NONE");
                Total.anchorTotal = new Total("ANCHOR");
                Total.primaryTotal = new Total("PRIMARY");
                Total.secondaryTotal = new Total("SECONDARY");
            }

            /// <summary>
            /// Holds the name given at construction; it never changes afterward.
            /// </summary>
            [Modifiers(Modifiers.Private | Modifiers.Final)]
            private string totalConstant;

            /// <summary>
            /// Returns the constant's name, for example "ANCHOR" for Total.ANCHOR.
            /// </summary>
            [NameSig("toString", "()Ljava.lang.String;")]
            public override string ToString()
            {
                return this.totalConstant;
            }
        }
    }
}
