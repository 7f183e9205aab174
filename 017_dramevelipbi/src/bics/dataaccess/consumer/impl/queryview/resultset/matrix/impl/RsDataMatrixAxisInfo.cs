/*
 * Keeps the order of one result-set matrix axis as an array of encoded longs, one per tuple, and
 * edits it as tuples are shifted, removed or inserted. Each edit fills the spare positionsTmp
 * array and then swaps it with positions, so the two arrays take turns as live data and scratch
 * space, and a new array is made only when the spare one is too short. Inserted tuples also get a
 * new RsDataMatrixLine in newLines, and their encoded position records that line's index, which
 * ToString uses to report its level and cell count.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.impl
{
    public class RsDataMatrixAxisInfo : Object
    {
        /// <summary>
        /// Lines created by add, in creation order; an inserted position's alternative value is an
        /// index into this list, so ToString depends on entries keeping their places.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/matrix/impl/RsDataMatrixLine;>;")]
        internal List newLines;

        /// <summary>
        /// Number of live entries in positions; the array itself can be longer, because buffers are
        /// reused and the constructor may size it from getDataCount.
        /// </summary>
        internal int tupleCount;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool hasData;

        /// <summary>
        /// Live order: slot i holds the encoded position shown at place i, and only the first
        /// tupleCount slots are meaningful.
        /// </summary>
        internal long[] positions;

        /// <summary>
        /// Scratch buffer, null until the first edit; after each edit it holds the previous live
        /// array.
        /// </summary>
        internal long[] positionsTmp;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            137,
            67,
            8,
            171,
            103,
            135,
            103,
            143,
            140,
            104,
            44,
            171
        })]
        internal RsDataMatrixAxisInfo(int tupleCount, bool hasData)
        {
            this.newLines = new ArrayList();
            this.tupleCount = tupleCount;
            this.hasData = hasData;
            int dataCount = this.getDataCount();
            // Sizes the array for the larger count and fills it with the identity order. Example:
            // tupleCount 0 with hasData gives getDataCount 1, so positions is [0]; tupleCount 3
            // gives [0, 1, 2].
            int size = (dataCount > tupleCount) ? dataCount : tupleCount;
            this.positions = new long[size];
            for (int i = 0; i < size; i++)
            {
                this.positions[i] = i;
            }
        }

        /// <summary>
        /// Returns 0 without data, 1 when there is data but no tuples, and tupleCount otherwise.
        /// </summary>
        internal virtual int getDataCount()
        {
            if (!this.hasData)
            {
                return 0;
            }
            if (this.tupleCount == 0)
            {
                return 1;
            }
            return this.tupleCount;
        }

        internal virtual int getTupleCount()
        {
            return this.tupleCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            0,
            125,
            177,
            249,
            69,
            135,
            104,
            163,
            103,
            132,
            102,
            100,
            240,
            59,
            232,
            73,
            104,
            108,
            104
        })]
        internal virtual void applyShift(int[] shift)
        {
            // Replaces the scratch buffer only when it is too short; a longer leftover array is
            // reused.
            if (this.positionsTmp == null || this.positionsTmp.Length < this.tupleCount)
            {
                this.positionsTmp = new long[this.tupleCount];
            }
            // Copying first means slots with a zero offset, and slots no shift writes to, keep
            // their current entry.
            System2.arraycopy(this.positions, 0, this.positionsTmp, 0, this.tupleCount);
            int limit = this.tupleCount;
            if (shift.Length < limit)
            {
                limit = shift.Length;
            }
            // Each entry moves to i + offset, read from the unchanged positions array, so moves do
            // not disturb one another. Example: positions [0, 1, 2] with shift [1, -1, 0] gives
            // [1, 0, 2].
            for (int i = 0; i < limit; i++)
            {
                int offset = shift[i];
                if (offset != 0)
                {
                    int target = i + offset;
                    this.positionsTmp[target] = this.positions[i];
                }
            }
            // Swaps the buffers, so the old live array becomes the next scratch array.
            long[] previous = this.positions;
            this.positions = this.positionsTmp;
            this.positionsTmp = previous;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            30,
            137,
            120,
            172,
            116,
            159,
            0,
            103,
            108,
            135,
            103
        })]
        internal virtual void remove(int index, int cnt)
        {
            // Example: tupleCount 5, index 1, cnt 2 gives newCount 3 and keeps [p0, p3, p4].
            int newCount = this.tupleCount - cnt;
            if (this.positionsTmp == null || this.positionsTmp.Length < newCount)
            {
                this.positionsTmp = new long[newCount];
            }
            // Copies the part before index, then the tail after the removed run, closing the gap.
            System2.arraycopy(this.positions, 0, this.positionsTmp, 0, index);
            System2.arraycopy(this.positions, index + cnt, this.positionsTmp, index, this.tupleCount - index - cnt);
            long[] previous = this.positions;
            this.positions = this.positionsTmp;
            this.positionsTmp = previous;
            this.tupleCount = newCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            47,
            102,
            161,
            137,
            120,
            172,
            116,
            157,
            102,
            108,
            135,
            104,
            106,
            142,
            113,
            241,
            59,
            235,
            72,
            104,
            108,
            136,
            110
        })]
        internal virtual void add(int index, int count, int level, int cellCount)
        {
            if (count == 0)
            {
                return;
            }
            int newCount = this.tupleCount + count;
            if (this.positionsTmp == null || this.positionsTmp.Length < newCount)
            {
                this.positionsTmp = new long[newCount];
            }
            System2.arraycopy(this.positions, 0, this.positionsTmp, 0, index);
            // Moves the tail from index onward up by count, leaving count free slots starting at
            // index.
            System2.arraycopy(this.positions, index, this.positionsTmp, index + count, this.tupleCount - index);
            RsPosition position = new RsPosition();
            int lineIndex = this.newLines.size();
            int tupleIndex = this.tupleCount;
            for (int i = 0; i < count; i++)
            {
                RsDataMatrixLine line = new RsDataMatrixLine(cellCount, level);
                this.newLines.add(line);
                position.set(tupleIndex++, true, lineIndex++);
                this.positionsTmp[index + i] = position.getValue();
            }
            long[] previous = this.positions;
            this.positions = this.positionsTmp;
            this.positionsTmp = previous;
            this.tupleCount += count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            81,
            144,
            103,
            109,
            141,
            107,
            119,
            108,
            109,
            108,
            174,
            236,
            52,
            240,
            79
        })]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            // Writes one line per live tuple; entries that have an alternative also show the level
            // and cell count of their line in newLines.
            BiStringBuilder next = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(RsDataMatrixAxisInfo).TypeHandle));
            for (int i = 0; i < this.tupleCount; i++)
            {
                RsPosition position = new RsPosition(this.positions, i);
                next.append(position.ToString());
                if (position.m_hasAlternative)
                {
                    RsDataMatrixLine line = (RsDataMatrixLine)this.newLines.get(position.m_alternative);
                    next.append(" Level: ");
                    next.append(line.m_level);
                    next.append(" CellCount: ");
                    next.append(line.m_cells.Length);
                }
                next.append("\n");
            }
            return next.resolveAndRelease();
        }
    }
}
