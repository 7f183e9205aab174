/*
 * Two-value enumeration of peer directions for pivot cells. The constructor is private, so the
 * only instances are the two built in the static constructor, and these are exposed through
 * HORIZONTAL and VERTICAL. Because no other instances can exist, callers can compare directions by
 * reference. ToString returns the label given at creation.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell {

    public class PivotCellPeerDirection : java.lang.Object
    {

        /// <summary>
        /// Read through the HORIZONTAL property; filled once by the static constructor.
        /// </summary>
        internal static PivotCellPeerDirection horizontalDirection;

        internal static PivotCellPeerDirection verticalDirection;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string directionConstant;

        [LineNumberTable(new byte[]
        {
            159, 171, 104, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PivotCellPeerDirection(string directionConstant)
        {
            this.directionConstant = directionConstant;
        }

        public static PivotCellPeerDirection HORIZONTAL
        {
            [HideFromJava]
            get
            {
                return PivotCellPeerDirection.horizontalDirection;
            }
        }

        public static PivotCellPeerDirection VERTICAL
        {
            [HideFromJava]
            get
            {
                return PivotCellPeerDirection.verticalDirection;
            }
        }

        [LineNumberTable(new byte[]
        {
            159, 159, 239, 69
        })]
        static PivotCellPeerDirection()
        {
            // Both instances are created once, when the type is first used, before any property
            // access can return them.
            horizontalDirection = new PivotCellPeerDirection("Horizontal");
            verticalDirection = new PivotCellPeerDirection("Vertical");
        }

        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            // Returns "Horizontal" or "Vertical", the label passed to the constructor.
            return this.directionConstant;
        }
    }
}
