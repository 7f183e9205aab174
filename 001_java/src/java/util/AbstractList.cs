/*
 * Implements a random-access List on top of get(int) and size(); add(int, ...), remove(int) and
 * set throw UnsupportedOperationException until a subclass overrides them. Iteration goes through
 * Itr and ListItr, which read elements by index through get and compare the list's modCount with a
 * snapshot to detect changes made outside the iterator. SubList is a view that forwards each call
 * to the backing list with its start offset added, keeps its own length, and checks the backing
 * list's modCount before every operation. Search, equality, hashing, clear and removeRange all
 * walk these iterators, so they see whatever get and size return.
 */
using java.lang;
using java.lang.reflect;
using System;
using System.Collections;

namespace java.util
{
    [IKVM.Attributes.Signature("<E:Ljava/lang/Object;>Ljava/util/AbstractCollection<TE;>;Ljava/util/List<TE;>;")]
    [IKVM.Attributes.Implements(new string[] { "java.util.List" })]
	public abstract class AbstractList : AbstractCollection, List
    {

        // Iterators, search, equality and hashing all read elements through this method.
        public abstract new object get(int index);

        // Change counter that Itr and SubList compare against their snapshots; a mismatch raises
        // ConcurrentModificationException. In the code here it is raised by ListItr.add and by
        // SubList's mutating methods.
        protected int modCount;

        protected AbstractList()
        {
        }

        public virtual new void add(int index, object element)
        {
            throw new UnsupportedOperationException();
        }

        public override bool add(object o)
        {
            // Appends by delegating to the indexed add, so it throws until that method is
            // overridden; it returns true whenever that add does not throw.
            this.add(this.size(), o);
            return true;
        }

        public virtual bool addAll(int index, Collection c)
        {
            if (c == null)
            {
                throw new NullPointerException("The specified collection is null.");
            }
            // index may equal size(), which means insert at the end.
            if (index < 0 || index > this.size())
            {
                throw new IndexOutOfBoundsException("index: " + index);
            }
            if (c.isEmpty())
            {
                return false;
            }
            // Inserts one element at a time and moves index forward, so c's order is kept:
            // addAll(1, [x, y]) on [a, b] gives [a, x, y, b]. The result is true whenever c had
            // any element.
            Iterator it = c.iterator();
            while (it.hasNext())
            {
                this.add(index, it.next());
                index++;
            }
            return true;
        }

        public override void clear()
        {
            // Delegates to removeRange over the whole list, which removes through a list iterator
            // and therefore needs remove(int).
            this.removeRange(0, this.size());
        }

        [IKVM.Attributes.NameSig("equals", "(Ljava.lang.Object;)Z")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }
            if (o == this)
            {
                return true;
            }
            bool equal = false;
            // Any List implementation qualifies, not only AbstractList. Lists of different sizes
            // are unequal without any element being compared.
            if (o is List)
            {
                List otherList = (List)o;
                if (otherList.size() == this.size())
                {
                    Iterator it = this.iterator();
                    Iterator otherIt = otherList.iterator();
                    equal = true;

                    object o1, o2;

                    // The non-short-circuit & still calls hasNext when equal is false, but the
                    // loop stops at the first mismatch because the whole condition is false.
                    while ((it.hasNext()) & equal)
                    {
                        if (otherIt.hasNext())
                        {
                            o1 = otherIt.next();
                            o2 = it.next();
                            // null equals only null; otherwise the other list's element decides
                            // through its own Equals.
                            if (o1 == null)
                            {
                                equal = (o2 == null);
                            }
                            else
                            {
                                equal = o1.Equals(o2);
                            }
                        }
                        else
                        {
                            equal = false;
                        }
                    }
                }
            }

            return equal;
        }

        [IKVM.Attributes.NameSig("hashCode", "()I")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public override int GetHashCode()
        {
            int hash = 1;
            Iterator lt = this.listIterator();
            while (lt.hasNext())
            {
                object element = lt.next();
                // Starts at 1 and folds in each element as 31*hash + elementHash, with null
                // counting as 0. For [a, b] with hashes 2 and 3 this gives 31*(31*1+2)+3 = 1026,
                // so order matters.
                hash = 31 * hash + (element == null ? 0 : element.GetHashCode());
            }
            return hash;
        }

        public virtual int indexOf(object o)
        {
            int index = -1;
            ListIterator lt = this.listIterator();
            // After next, previousIndex is the index of the element just returned. The result is
            // the first matching index, or -1.
            while (index == -1 && lt.hasNext())
            {
                object value = lt.next();
                if (value == null)
                {
                    if (o == null)
                    {
                        index = lt.previousIndex();
                    }
                }
                else
                {
                    // A non-null element is compared through its own Equals against o.
                    if (value.Equals(o))
                    {
                        index = lt.previousIndex();
                    }
                }
            }
            return index;
        }

        public override Iterator iterator()
        {
            return new Itr(this);
        }

        // for IEnumerator usage
        public virtual IEnumerator GetEnumerator()
        {
            // Supports foreach: this Itr advances in Current, not in MoveNext, so Current must be
            // read exactly once per MoveNext.
            return new Itr(this);
        }

        public virtual int lastIndexOf(object o)
        {
            int index = -1;
            // Starts past the last element and walks backwards. After previous, nextIndex is the
            // index of the element just returned, so the highest matching index is found first.
            ListIterator lt = this.listIterator(this.size());
            while (index == -1 && lt.hasPrevious())
            {
                object value = lt.previous();
                if (value == null)
                {
                    if (o == null)
                    {
                        index = lt.nextIndex();
                    }
                }
                else
                {
                    if (value.Equals(o))
                    {
                        index = lt.nextIndex();
                    }
                }
            }
            return index;
        }

        public virtual ListIterator listIterator()
        {
            return this.listIterator(0);
        }

        public virtual ListIterator listIterator(int index)
        {
            // index may be size(), which places the cursor after the last element.
            if (index < 0 || index > this.size())
            {
                throw new IndexOutOfBoundsException("index: " + index);
            }
            return new ListItr(this, index);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(I)TE;")]
        public virtual new object remove(int index)
        {
            throw new UnsupportedOperationException();
        }

        protected virtual void removeRange(int fromIndex, int toIndex)
        {
            // Removes toIndex - fromIndex elements starting at fromIndex, each by next then remove
            // on one iterator, which relies on remove(int) being overridden. When toIndex <=
            // fromIndex nothing is removed.
            int size = toIndex - fromIndex;
            ListIterator lt = this.listIterator(fromIndex);
            for (int i = 0; i < size; i++)
            {
                lt.next();
                lt.remove();
            }
        }

        public virtual new object set(int index, object element)
        {
            throw new UnsupportedOperationException();
        }

        public virtual List subList(int fromIndex, int toIndex)
        {
            if (fromIndex > toIndex)
            {
                throw new IllegalArgumentException();
            }
            // fromIndex == toIndex passes both checks and yields an empty view.
            if (fromIndex < 0 || toIndex > this.size())
            {
                throw new IndexOutOfBoundsException();
            }
            // The view shares the backing list, so its changes write through. Once the backing
            // list's modCount changes other than through the view, further calls on the view
            // throw.
            return new SubList(this, fromIndex, toIndex);
        }

        [IKVM.Attributes.Implements(new string[] { "java.util.Iterator" })]
        private class Itr : Iterator, IEnumerator
        {
            protected AbstractList mAbstractList;
            // Index of the element that next will return.
            protected int mIteratorPosition;
            // Index of the element last returned by next or previous, or -1 when there is none or
            // it has been removed; remove and set throw IllegalStateException while it is -1.
            protected int mLastReturnedPosition;
            // Snapshot of the list's modCount, taken again after each of the iterator's own
            // changes.
            protected int mLastModCount;

            public Itr(AbstractList iAbstractList)
            {
                mAbstractList = iAbstractList;
                mLastModCount = mAbstractList.modCount;
                mIteratorPosition = 0;
                mLastReturnedPosition = -1;
            }

            protected void wasListModified()
            {
                if (mLastModCount != mAbstractList.modCount)
                {
                    throw new ConcurrentModificationException();
                }
            }

            public bool hasNext()
            {
                // Calls size() each time, so it follows the list's current length.
                return mIteratorPosition < mAbstractList.size();
            }

            public object next()
            {
                this.wasListModified();
                try
                {
                    // A failing get at the cursor is reported as NoSuchElementException, the
                    // iterator's end-of-elements signal.
                    object nextValue = mAbstractList.get(mIteratorPosition);
                    mLastReturnedPosition = mIteratorPosition;
                    mIteratorPosition++;
                    return nextValue;
                }
                catch (IndexOutOfBoundsException)
                {
                    throw new NoSuchElementException();
                }
            }

            public void remove()
            {
                this.wasListModified();
                if (mLastReturnedPosition == -1)
                    throw new IllegalStateException();

                // After the removal, later elements shift left. If the element came from next, the
                // cursor is one past it and moves back: when next returned index 2 the cursor is 3
                // and becomes 2. After previous the cursor already equals that index and stays.
                mAbstractList.remove(mLastReturnedPosition);
                if (mLastReturnedPosition != mIteratorPosition)
                    mIteratorPosition--;

                // Takes the list's modCount after the iterator's own removal, so the iterator's
                // next call does not throw ConcurrentModificationException.
                this.mLastModCount = mAbstractList.modCount;
                mLastReturnedPosition = -1;
            }

            // IEnumerator Methods
            public object Current
            {
                // Reading Current advances the iterator, so each read returns a different element.
                get { return this.next(); }
            }

            public bool MoveNext()
            {
                // Only tests whether another element exists; the advance happens in Current.
                return this.hasNext();
            }

            public void Reset()
            {
                // Only the cursor is reset.
                this.mIteratorPosition = 0;
            }
        }

        // Adds backward movement, insertion and replacement to Itr, sharing its cursor and
        // last-returned index.
        private class ListItr : Itr, ListIterator
        {

            public ListItr(AbstractList iAbstractList, int iStartIndex) :
                base(iAbstractList)
            {
                // The cursor is set directly; listIterator has already checked the bounds.
                this.mIteratorPosition = iStartIndex;
            }
            public void add(object o)
            {
                this.wasListModified();

                // Inserts before the cursor and steps past the new element, so a following next
                // returns the element that was at the cursor. Raising modCount and snapshotting it
                // makes other iterators over the list fail while this one continues.
                mAbstractList.add(this.mIteratorPosition, o);
                this.mIteratorPosition++;
                mAbstractList.modCount++;
                this.mLastModCount = mAbstractList.modCount;
                // After add, remove and set are invalid until next or previous is called again.
                mLastReturnedPosition = -1;
            }

            public bool hasPrevious()
            {
                return this.mIteratorPosition > 0;
            }

            public int nextIndex()
            {
                return this.mIteratorPosition;
            }

            public object previous()
            {
                // This check comes before the modification check, so at the start of the list it
                // throws NoSuchElementException even if the list was changed.
                if (mIteratorPosition <= 0)
                {
                    throw new NoSuchElementException();
                }

                this.wasListModified();

                // Moves the cursor back first and returns the element at the new position; that
                // position becomes the last-returned index and equals the cursor.
                this.mIteratorPosition--;
                object previous = mAbstractList.get(mIteratorPosition);
                this.mLastReturnedPosition = mIteratorPosition;
                return previous;
            }

            public int previousIndex()
            {
                // Returns -1 at the start of the list.
                return this.mIteratorPosition - 1;
            }

            public void set(object o)
            {
                if (this.mLastReturnedPosition == -1)
                {
                    throw new IllegalStateException();
                }

                this.wasListModified();

                // Replaces the element last returned by next or previous. The last-returned index
                // stays valid, so set may be called again.
                mAbstractList.set(mLastReturnedPosition, o);
                this.mLastModCount = mAbstractList.modCount;
            }
        }

        // View of the range [fromIndex, toIndex) of a backing list: for the parent [a, b, c, d],
        // subList(1, 3) gives [b, c], and get(0) reads parent index 1.
        private class SubList : AbstractList
        {
            /// <summary>
            /// Offset added to every index before it is passed to the backing list.
            /// </summary>
            private int mFromIndex;
            /// <summary>
            /// Length of the view, updated here on each add and remove; the backing list's size is
            /// never consulted.
            /// </summary>
            private int mSize;
            /// <summary>
            /// Snapshot of the backing list's modCount; each operation compares against it first.
            /// </summary>
            private int mExpectedModCount;
            private AbstractList mAbstractList;

            public SubList(AbstractList cAbstractList, int iFromIndex, int iToIndex)
            {
                mAbstractList = cAbstractList;
                mFromIndex = iFromIndex;
                mExpectedModCount = mAbstractList.modCount;
                mSize = iToIndex - iFromIndex;
            }

            private void checkForModifications()
            {
                if (mExpectedModCount != mAbstractList.modCount)
                {
                    throw new ConcurrentModificationException("The list of which this list is a sublist was modified!");
                }
            }

            public override void add(int index, object element)
            {

                this.checkForModifications();

                // Inserts at the translated position: on the [b, c] view above, add(2, x) inserts
                // at parent index 3, giving [a, b, c, x, d] and a view length of 3. The view's own
                // modCount is then raised so that iterators over the view detect the change.
                mAbstractList.add(index + mFromIndex, element);
                this.mSize++;
                this.mExpectedModCount = mAbstractList.modCount;
                base.modCount++;
            }

            public override bool addAll(int index, Collection c)
            {

                this.checkForModifications();

                bool bResult = mAbstractList.addAll(index + mFromIndex, c);
                if (bResult)
                {
                    // Grows the view by c.size() only when the backing list reported a change.
                    this.mSize += c.size();
                    mExpectedModCount = mAbstractList.modCount;
                    base.modCount++;
                }
                return bResult;
            }

            public override bool addAll(Collection c)
            {
                // Appends at the view's end, which is mFromIndex + mSize in the backing list.
                return this.addAll(this.mSize, c);
            }

            public override object get(int index)
            {

                this.checkForModifications();

                object result = mAbstractList.get(index + mFromIndex);
                this.mExpectedModCount = mAbstractList.modCount;
                return result;
            }

            public override Iterator iterator()
            {
                // Iterates through a ListItr over this view, so every step goes through the view's
                // get, remove and modCount checks.
                return this.listIterator();
            }

            public override ListIterator listIterator(int index)
            {
                // Bounds are checked against the view's length, not against the backing list's.
                if (index < 0 || index > this.size())
                {
                    throw new IndexOutOfBoundsException("index: " + index);
                }

                return new ListItr(this, index);
            }

            public override object remove(int index)
            {

                this.checkForModifications();

                object result = mAbstractList.remove(index + mFromIndex);
                this.mSize--;
                mExpectedModCount = mAbstractList.modCount;
                base.modCount++;
                return result;
            }

            public override void clear()
            {

                this.checkForModifications();

                // Removes only the view's own range from the backing list, which leaves the view
                // empty.
                mAbstractList.removeRange(this.mFromIndex, this.mFromIndex + this.mSize);
                mSize = 0;
                mExpectedModCount = mAbstractList.modCount;
                base.modCount++;
            }

            protected override void removeRange(int fromIndex, int toIndex)
            {

                this.checkForModifications();

                mAbstractList.removeRange(fromIndex + mFromIndex, toIndex + mFromIndex);
                // Removes the translated range; for example, removeRange(0, 1) on the [b, c] view
                // removes parent index 1 and leaves mSize at 1.
                mSize -= toIndex - fromIndex;
                mExpectedModCount = mAbstractList.modCount;
                base.modCount++;
            }

            public override object set(int index, object element)
            {

                this.checkForModifications();

                object result = mAbstractList.set(index + mFromIndex, element);
                mExpectedModCount = mAbstractList.modCount;
                base.modCount++;
                return result;
            }

            public override int size()
            {
                return this.mSize;
            }
        }
    }
}
