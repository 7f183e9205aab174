/*
 * Merges line ranges into one span by tracking the smallest first line and the largest last line
 * seen so far, with -1 in both meaning nothing has been added. Ranges come in singly or from a
 * whole TdLineRangeContainer, whose axis is kept. toLineRangeContainer then turns the span into a
 * new container, or into null if there is none.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer
{
    public class TdRangeMerger : java.lang.Object
    {
        private int lowestKey;
        private int highestKey;
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis;

        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 154, 232, 58, 135, 231, 69, 103, 108 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TdRangeMerger(TdLineRangeContainer lineRangeContainer)
        {
            // The -1 markers must be set before add, which relies on them to take the first range
            // as its starting value.
            lowestKey = -1;
            highestKey = -1;
            add(lineRangeContainer);
            axis = lineRangeContainer.getAxis();
        }

        /// <summary>
        /// Adopts the axis of the most recently added container, so merging containers of different
        /// axes keeps the last one's axis. A container with no ranges changes only the axis.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 160, 125, 39, 168, 108 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void add(TdLineRangeContainer lineRangeContainer)
        {
            java.util.Iterator iterator = lineRangeContainer.getLineRangeSet().iterator();
            while (iterator.hasNext())
            {
                ITdLineRange range = (ITdLineRange)iterator.next();
                add(range);
            }
            axis = lineRangeContainer.getAxis();
        }

        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 191, 126, 130 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TdLineRangeContainer toLineRangeContainer(TdRangeMerger rangeMerger)
        {
            if ((object)rangeMerger == null || rangeMerger.lowestKey == -1 || rangeMerger.highestKey == -1)
            {
                return null;
            }
            return new TdLineRangeContainer(rangeMerger.lowestKey, rangeMerger.highestKey, rangeMerger.axis);
        }

        /// <summary>
        /// On the first range both keys start from its first line, then the last-line check lifts
        /// highestKey; for example, 4..9 gives 4 and 9. A later 2..6 lowers lowestKey to 2 and
        /// leaves 9.
        /// </summary>
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 168, 108, 140, 108, 140, 113, 140, 113, 140 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void add(ITdLineRange range)
        {
            if (lowestKey == -1)
            {
                lowestKey = range.getFirstLine();
            }
            if (highestKey == -1)
            {
                highestKey = range.getFirstLine();
            }
            if (range.getFirstLine() < lowestKey)
            {
                lowestKey = range.getFirstLine();
            }
            if (range.getLastLine() > highestKey)
            {
                highestKey = range.getLastLine();
            }
        }

        public virtual int getLowestKey()
        {
            return lowestKey;
        }

        public virtual int getHighestKey()
        {
            return highestKey;
        }
    }
}
