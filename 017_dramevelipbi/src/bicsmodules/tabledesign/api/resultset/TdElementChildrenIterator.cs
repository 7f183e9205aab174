/*
 * Iterates the elements whose parent is a given element, or that have no parent when none is
 * given, taking the element at elementPosition in each visited tuple between firstTuple and
 * lastTuple. hasNext looks ahead: it records a matching element, then moves firstTuple past that
 * element's subtree to where its next sibling starts, until it finds a match or reaches lastTuple
 * or the axis end. The found element waits in nextElement with nextReturned false, so repeated
 * hasNext calls do not advance, and next marks it as consumed. The no-argument constructor yields
 * an iterator that is empty from the start.
 */
using System.ComponentModel;
using java.util;
using java.lang;
using java;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
    public class TdElementChildrenIterator : Object, Iterator
    {
        private int elementPosition;

        private bool done;

        private IRsAxisTupleElement nextElement;

        private bool nextReturned;

        private IRsAxisTupleElement parent;

        private IRsAxisTuple firstTuple;

        private IRsAxisTuple lastTuple;

        private IRsAxis m_axis;

        public TdElementChildrenIterator(IRsAxisTupleElement parent, IRsAxisTuple firstTuple, IRsAxisTuple lastTuple)
        {
            this.elementPosition = 0;
            this.done = false;
            this.nextElement = null;
            this.nextReturned = true;

            this.parent = parent;
            this.firstTuple = firstTuple;
            this.lastTuple = lastTuple;
            // The search starts at the parent's own index within the tuple; the parent must be a
            // TableDesignRsAxisTupleElement, or the cast throws.
            this.elementPosition = ((TableDesignRsAxisTupleElement)parent).getIndex();
            this.m_axis = firstTuple.getAxis();
        }

        public TdElementChildrenIterator(int elementPosition, IRsAxisTuple firstTuple, IRsAxisTuple lastTuple)
        {
            this.elementPosition = 0;
            this.done = false;
            this.nextElement = null;
            this.nextReturned = true;

            this.parent = null;
            this.firstTuple = firstTuple;
            this.lastTuple = lastTuple;
            this.elementPosition = elementPosition;
            this.m_axis = firstTuple.getAxis();
            // A position beyond the tuple's width leaves the iterator empty; for example, a tuple
            // of size 3 with position 3 yields nothing.
            this.done = this.firstTuple.size() <= this.elementPosition;
        }

        public TdElementChildrenIterator()
        {
            this.elementPosition = 0;
            this.done = false;
            this.nextElement = null;
            this.nextReturned = true;

            this.done = true;
            this.nextReturned = true;
        }

        public virtual bool hasNext()
        {
            // An element that has been found but not yet returned answers true without any further
            // search.
            if (this.nextElement != null && !this.nextReturned)
            {
                return true;
            }
            if (this.done)
            {
                return false;
            }
            bool printedNext = false;
            do
            {
                IRsAxisTuple firstTuple_pre = this.firstTuple;
                IRsAxisTupleElement element = this.firstTuple.getElement(this.elementPosition);
                // This is a reference comparison, so only elements whose parent is this exact
                // object are yielded; with a null parent, elements without a parent match.
                if (element.getParent() == this.parent)
                {
                    this.nextElement = element;
                    this.nextReturned = false;
                    printedNext = true;
                }
                IRsAxisTupleElement desElement = null;
                // When the element is the parent itself, its descendants are not consulted, and
                // the jump uses only its own last tuple.
                if (element != this.parent)
                {
                    desElement = element.getLastDescendant();
                }
                int firstSiblingPos;
                if (desElement != null)
                {
                    // The next sibling starts one tuple after the subtree ends, unless the
                    // descendant ends no later than the element itself. For example, an element
                    // ending at tuple 4 with its last descendant at 9 gives 10; with the
                    // descendant at 3 it gives 5.
                    firstSiblingPos = desElement.getLastTuple().getAxisIndex() + 1;
                    if (firstSiblingPos <= element.getLastTuple().getAxisIndex())
                    {
                        firstSiblingPos = element.getLastTuple().getAxisIndex() + 1;
                    }
                }
                else
                {
                    firstSiblingPos = element.getLastTuple().getAxisIndex() + 1;
                }
                // The search stops once the jump passes lastTuple or the end of the axis.
                if (this.lastTuple.getAxisIndex() < firstSiblingPos || this.lastTuple.getAxis().size() <= firstSiblingPos)
                {
                    this.done = true;
                }
                else
                {
                    this.firstTuple = this.m_axis.getTuple(firstSiblingPos);
                }
                // An unchanged firstTuple would repeat the same step forever, so the search fails
                // instead.
                if (this.firstTuple == firstTuple_pre && !this.done)
                {
                    throw new ApplicationProgramErrorException("Invalid tuple - tuple element relations: Endless loop detected");
                }
            }
            while (!printedNext && !this.done);
            return printedNext;
        }

        public virtual IRsAxisTupleElement next()
        {
            if (!this.hasNext())
            {
                throw new NoSuchElementException();
            }
            // Marks the look-ahead as consumed, so the next hasNext call searches again.
            this.nextReturned = true;
            return this.nextElement;
        }

        public virtual void remove()
        {
            throw new UnsupportedOperationException();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual object nextBridge()
        {
            return this.next();
        }

        /// <summary>
        /// The untyped Iterator.next goes through nextBridge to the typed next, sharing its
        /// look-ahead state.
        /// </summary>
        [HideFromJava]
        object Iterator.next()
        {
            return nextBridge();
        }
    }
}
