/*
 * Orders table-design lines for sorting: first by line number, then by line-type priority, then by
 * where virtual lines sit relative to natural lines. compare applies these keys in that order and
 * returns at the first nonzero result. The object overload lets the type serve as an untyped
 * Comparator.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison
{
    [IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/util/Comparator<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/ITdLineComparable;>;")]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
    [IKVM.Attributes.Implements(new string[] { "java.util.Comparator" })]
    internal sealed class TdLineComparator : Object, Comparator
    {
        [IKVM.Attributes.LineNumberTable(9)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TdLineComparator()
        {
        }

        [IKVM.Attributes.LineNumberTable(57)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int compareLineNumber(ITdLineComparable first, ITdLineComparable second)
        {
            return first.getLineNumber() - second.getLineNumber();
        }

        [IKVM.Attributes.LineNumberTable(new byte[] { 30, 103, 103, 103, 130 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int compareLineType(ITdLineComparable first, ITdLineComparable second)
        {
            TdLineType tdLineType = first.getType();
            TdLineType tdLineType2 = second.getType();
            // Identical types compare equal without consulting priority; otherwise the lower
            // priority value sorts first.
            if (tdLineType == tdLineType2)
            {
                return 0;
            }
            return tdLineType.getLineTypePriority() - tdLineType2.getLineTypePriority();
        }

        [IKVM.Attributes.LineNumberTable(new byte[] { 11, 118, 103, 118, 112, 98, 112, 130, 176, 117, 130 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int compareNaturalLineWithVirtualLine(TdNaturalPriorityLine naturalLine, ITdLineComparableVirtual virtualLine)
        {
            // The parent-line rule applies only when both are tuple lines and the natural line's
            // parent number is smaller. With parent 2 against 5, a START group places the natural
            // line first (-1) and an END group places it after (1). Any other group position
            // throws.
            if (naturalLine is TdNaturalPriorityLineTuple && virtualLine is TdVirtualLinePositionTuple.VirtualPriorityLineTuple)
            {
                TdNaturalPriorityLineTuple tdNaturalPriorityLineTuple = (TdNaturalPriorityLineTuple)naturalLine;
                if (tdNaturalPriorityLineTuple.getParentLineNumber() < ((TdVirtualLinePositionTuple.VirtualPriorityLineTuple)virtualLine).getParentLineNumber())
                {
                    if (tdNaturalPriorityLineTuple.getGroupPosition() == GroupPosition.START)
                    {
                        return -1;
                    }
                    if (tdNaturalPriorityLineTuple.getGroupPosition() == GroupPosition.END)
                    {
                        return 1;
                    }
                    throw new IllegalStateException("No Group Position");
                }
            }
            // In every other case the virtual line's position decides: BEFORE puts the natural
            // line after the virtual one, and any other position puts it before.
            if (virtualLine.getPosition().Equals(TdPosition.BEFORE))
            {
                return 1;
            }
            return -1;
        }

        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 155, 103, 130, 105, 102, 162, 118, 162, 105, 102, 162, 118, 180, 118, 103, 103, 171, 118, 103, 103, 171 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int compare(ITdLineComparable first, ITdLineComparable second)
        {
            // Identical references short-circuit to equal before any getter is called.
            if (first == second)
            {
                return 0;
            }
            int byNumber = compareLineNumber(first, second);
            if (byNumber != 0)
            {
                return byNumber;
            }
            // Two natural lines on the same line number are treated as equal, and their types are
            // not compared.
            if (first is TdNaturalPriorityLine && second is TdNaturalPriorityLine)
            {
                return 0;
            }
            int byType = compareLineType(first, second);
            if (byType != 0)
            {
                return byType;
            }
            if (first is ITdLineComparableVirtual && second is ITdLineComparableVirtual)
            {
                // Two virtual lines defer to the first line's own compareTo.
                return ((ITdLineComparableVirtual)first).compareTo(second);
            }
            if (first is TdNaturalPriorityLine && second is ITdLineComparableVirtual)
            {
                return compareNaturalLineWithVirtualLine((TdNaturalPriorityLine)first, (ITdLineComparableVirtual)second);
            }
            if (first is ITdLineComparableVirtual && second is TdNaturalPriorityLine)
            {
                // The helper always takes the natural line first, so the result is negated to keep
                // compare(a, b) and compare(b, a) opposite in sign.
                return compareNaturalLineWithVirtualLine((TdNaturalPriorityLine)second, (ITdLineComparableVirtual)first) * -1;
            }
            // Any remaining mix, such as a line that is neither natural nor virtual, compares
            // equal.
            return 0;
        }

        [IKVM.Attributes.LineNumberTable(1)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int compare(object first, object second)
        {
            // Both arguments must implement ITdLineComparable, or the casts fail.
            return compare((ITdLineComparable)first, (ITdLineComparable)second);
        }
    }
}
