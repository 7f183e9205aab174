/*
 * Keeps an ascending, non-overlapping list of line ranges on one table axis and answers line
 * questions against it. Ranges must be added in order, which keeps the list sorted so a binary
 * search can find the range holding a given line. The lowest and highest line and the total line
 * count are updated as ranges are added, so they never need to be recomputed. A live set view and
 * a flattening iterator let callers walk every line, test membership, and build the grid of row
 * and column crossings with a container on the other axis.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer
{
    public class TdLineRangeContainer : global::java.lang.Object, ITdLineRangeContainer
    {
        /// <summary>
        /// Lowest and highest line held by any range, or -1 while nothing has been added; -1 is the
        /// marker that getFirstLine and getLastLine test before throwing.
        /// </summary>
        private int lowestKey;
        private int highestKey;
        /// <summary>
        /// Running total of lines over all ranges; SuperSet.size and toArray read it directly
        /// instead of counting.
        /// </summary>
        private int size;
        internal TdLineRangeContainer linecontainer0;

        private TdAxis axis;
        private global::java.util.ArrayList rangeSortedList;
        public virtual TdAxis getAxis()
        {
            return axis;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getFirstLine()
        {
            if (lowestKey == -1)
            {
                throw new global::java.lang.IllegalStateException();
            }
            return lowestKey;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getLastLine()
        {
            if (highestKey == -1)
            {
                throw new global::java.lang.IllegalStateException();
            }
            return highestKey;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITdIntegerSet getLines()
        {
            return new SuperSet(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getLineIntersections(TdLineRangeContainer intersectionLines)
        {
            if (intersectionLines == null || intersectionLines.getAxis().Equals(getAxis()))
            {
                throw new global::java.lang.IllegalArgumentException();
            }

            ITdIntegerSet a, b;
            if (getAxis() == dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS)
            {
                a = getLines();
                b = intersectionLines.getLines();
            }
            else
            {
                a = intersectionLines.getLines();
                b = getLines();
            }

            // The list's starting capacity is the exact number of points the nested loops add.
            global::java.util.ArrayList lineIntersections = new global::java.util.ArrayList(a.size() * b.size());

            ITdIntegerIterator baseLinesIt = a.iterator();

            while (baseLinesIt.hasNext())
            {
                int baseLine = baseLinesIt.nextInt();

                // A fresh iterator is taken for each outer line, because an iterator can only be
                // walked once.
                ITdIntegerIterator intersectionLinesIt = b.iterator();
                while (intersectionLinesIt.hasNext())
                {
                    lineIntersections.add(new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint(intersectionLinesIt.nextInt(), baseLine));
                }
            }
            return lineIntersections;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TdLineRangeContainer subset(TdLineRangeContainer containerToCompare)
        {
            if (containerToCompare == null)
            {
                throw new global::java.lang.IllegalArgumentException();
            }

            if (!getAxis().Equals(containerToCompare.getAxis()))
            {
                throw new global::java.lang.IllegalArgumentException();
            }

            global::java.util.ArrayList subset = new global::java.util.ArrayList();
            int size = 0;

            for (global::java.util.Iterator rangeIt = getLineRangeSet().iterator(); rangeIt.hasNext(); )
            {
                ITdLineRange range = (ITdLineRange) rangeIt.next();

                for (global::java.util.Iterator rangeToCompareIt = containerToCompare.getLineRangeSet().iterator(); rangeToCompareIt.hasNext(); )
                {
                    ITdLineRange rangeToCompare = (ITdLineRange) rangeToCompareIt.next();

                    if (range.isSubSet(rangeToCompare))
                    {
                        // The line count is summed here and handed to the constructor, which takes
                        // it as given and does not recount.
                        size += range.size();
                        subset.add(range);
                    }
                    else if (rangeToCompare.isSubSet(range))
                    {
                        size += rangeToCompare.size();
                        subset.add(rangeToCompare);
                    }
                }
            }

            if (subset.isEmpty())
            {
                return null;
            }

            return new TdLineRangeContainer(subset, size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int numberOfRanges()
        {
            return rangeSortedList.size();
        }

        /// <summary>
        /// Goes through the set view, so the answer is the stored line total and not a count of the
        /// lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int numberOfLines()
        {
            return getLines().size();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isWithinAnySpan(int lineNumber)
        {
            ITdLineRange range = getLineRange(lineNumber);

            if (range == null)
            {
                return false;
            }
            else
            {
                return range.isWithinSpan(lineNumber);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TdLineRangeContainer(int firstLine, int lastLine, TdAxis axis)
            : this(new TdLineRange(firstLine, lastLine, axis))
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITdLineRange getLineRange(int lineNumber)
        {
            return contains(lineNumber);
        }

        /// <summary>
        /// Clears every field to its empty state before add, because add relies on -1 meaning no
        /// range yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TdLineRangeContainer(ITdLineRange lineRange)
        {
            lowestKey = -1;
            highestKey = -1;
            size = 0;
            linecontainer0 = null;
            axis = lineRange.getAxis();
            rangeSortedList = new global::java.util.ArrayList();
            add(lineRange);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TdLineRangeContainer(int position, TdAxis axis)
            : this(new TdLineRange(position, position, axis))
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void add(ITdLineRange range)
        {
            int firstLine = range.getFirstLine();

            if (highestKey >= firstLine)
            {
                throw new global::java.lang.IllegalArgumentException("You can only add in ascending order");
            }

            // On the first add both bounds start from the new range's first line; the highest
            // bound is then raised to its last line further down.
            if (lowestKey == -1)
            {
                lowestKey = firstLine;
            }

            if (highestKey == -1)
            {
                highestKey = firstLine;
            }

            if (firstLine < lowestKey)
            {
                lowestKey = firstLine;
            }

            int lastLine = range.getLastLine();

            if (lastLine > highestKey)
            {
                highestKey = lastLine;
            }

            rangeSortedList.add(range);

            size += range.size();
        }

        public virtual global::java.util.List getLineRangeSet()
        {
            return rangeSortedList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TdLineRangeContainer(global::java.util.ArrayList rangeSortedList, int size)
        {
            lowestKey = -1;
            highestKey = -1;
            this.size = 0;
            linecontainer0 = null;
            axis = ((ITdLineRange)rangeSortedList.get(0)).getAxis();
            this.rangeSortedList = rangeSortedList;
            lowestKey = ((ITdLineRange)rangeSortedList.get(0)).getFirstLine();
            highestKey = ((ITdLineRange)rangeSortedList.get(rangeSortedList.size() - 1)).getLastLine();
            this.size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITdLineRange contains(int value)
        {
            int positionInArray = indexOf(value);
            if (positionInArray == -1)
            {
                return null;
            }

            return (ITdLineRange)rangeSortedList.get(positionInArray);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int indexOf(int lineNumber)
        {
            int low = 0;
            int high = rangeSortedList.size() - 1;

            while (low <= high)
            {
                int middle = low + (high - low) / 2;

                if (lineNumber < ((ITdLineRange)rangeSortedList.get(middle)).getFirstLine())
                {
                    high = middle - 1;
                    continue;
                }

                if (lineNumber > ((ITdLineRange)rangeSortedList.get(middle)).getLastLine())
                {
                    low = middle + 1;
                }
                else
                {
                    return middle;
                }
            }

            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ITdIntegerIterator iterator()
        {
            return getLines().iterator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TdLineRangeContainer mergeContainers(TdLineRangeContainer lineRangeContainer)
        {
            return new TdLineRangeContainer(
                new TdLineRange(lineRangeContainer.getFirstLine(), lineRangeContainer.getLastLine(), lineRangeContainer.getAxis()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void trimToSize()
        {
            rangeSortedList.trimToSize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void add(int firstLine, int lastLine, TdAxis axis)
        {
            add(new TdLineRange(firstLine, lastLine, axis));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void add(int line, TdAxis axis)
        {
            add(new TdLineRange(line, line, axis));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isWithinAnySpan(TdLineRangeContainer rangeContainer)
        {
            TdLineRangeContainer tdLargerContainer, tdSmallerContainer;

            if (rangeContainer.numberOfRanges() > numberOfRanges())
            {
                tdLargerContainer = this;
                tdSmallerContainer = rangeContainer;
            }
            else
            {
                tdLargerContainer = rangeContainer;
                tdSmallerContainer = this;
            }

            global::java.util.Iterator it = tdLargerContainer.iterator();

            while (it.hasNext())
            {
                global::java.lang.Integer value = (global::java.lang.Integer) it.next();
                if (tdSmallerContainer.isWithinAnySpan(value.intValue()))
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            global::java.lang.StringBuilder builder = new global::java.lang.StringBuilder();
            string delim = "[";

            for (global::java.util.Iterator it = rangeSortedList.iterator(); it.hasNext(); )
            {
                ITdLineRange range = (ITdLineRange) it.next();
                builder.append(delim + range);
                delim = ", ";
            }

            builder.append("]");
            return builder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int[] toArray()
        {
            int[] lineNumberArray = new int[size];

            ITdIntegerIterator it = iterator();

            for (int i = 0; i < size; i++)
            {
                lineNumberArray[i] = ((global::java.lang.Integer) it.next()).intValue();
            }

            return lineNumberArray;
        }

        /// <summary>
        /// The plain Iterable form returns the same flattening iterator, so code using the Java
        /// collection interface sees each line as an Integer.
        /// </summary>
        global::java.util.Iterator global::java.lang.Iterable.iterator()
        {
            return iterator();
        }

        /// <summary>
        /// Live view of the container's lines: it keeps a reference rather than a copy, so ranges
        /// added later are seen by size, contains and iteration.
        /// </summary>
        internal sealed class SuperSet : global::java.util.AbstractSet, ITdIntegerSet
        {
            internal TdLineRangeContainer container;

            [MethodImpl(MethodImplOptions.NoInlining)]
            ITdIntegerIterator ITdIntegerSet.iterator()
            {
                return new SuperSetIterator(this, container.rangeSortedList.iterator());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SuperSet(TdLineRangeContainer container)
            {
                this.container = container;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int size()
            {
                return container.size;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool isEmpty()
            {
                return container.rangeSortedList.isEmpty();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool contains(object value)
            {
                if (!(value is global::java.lang.Integer))
                {
                    return false;
                }

                global::java.lang.Integer integer = (global::java.lang.Integer)value;

                if (container.contains(integer.intValue()) != null)
                {
                    return true;
                }
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override global::java.util.Iterator iterator()
            {
                // Casting to the interface picks the explicit ITdIntegerSet.iterator, so both
                // iterator forms return the same SuperSetIterator.
                ITdIntegerSet integerSet = this;
                return integerSet.iterator();
            }

            /// <summary>
            /// Walks the lines of each range in list order by chaining one iterator per range.
            /// </summary>
            internal sealed class SuperSetIterator : global::java.lang.Object, ITdIntegerIterator
            {
                internal TdLineRangeContainer.SuperSet owner;

                private global::java.util.Iterator superSetIterator;

                /// <summary>
                /// Iterator over the lines of the current range; it stays null until the first line
                /// is asked for.
                /// </summary>
                private ITdIntegerIterator index;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public SuperSetIterator(SuperSet owner, global::java.util.Iterator rangeIterator)
                {
                    this.owner = owner;
                    superSetIterator = rangeIterator;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public int nextInt()
                {
                    if (index == null || !index.hasNext())
                    {
                        if (superSetIterator.hasNext())
                        {
                            index = ((ITdIntegerIterable)(ITdLineRange)superSetIterator.next()).iterator();
                        }
                    }

                    if (index != null && index.hasNext())
                    {
                        return index.nextInt();
                    }

                    throw new global::java.util.NoSuchElementException("There are no elements size = " + owner.size());
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public global::java.lang.Integer next()
                {
                    return global::java.lang.Integer.valueOf(nextInt());
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public bool hasNext()
                {
                    if (index == null)
                    {
                        return superSetIterator.hasNext();
                    }

                    if (superSetIterator.hasNext())
                    {
                        return true;
                    }

                    return index.hasNext();
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void remove()
                {
                    throw new global::java.lang.UnsupportedOperationException();
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                object global::java.util.Iterator.next()
                {
                    return next();
                }
            }
        }
    }
}
