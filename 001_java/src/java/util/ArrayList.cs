using System;

using java.io;
using java.lang;

namespace java.util
{
    /// <summary>
    /// Resizable-array implementation of the <tt>List</tt> interface.  Implements
    /// all optional list operations, and permits all elements, including
    /// <tt>null</tt>.  In addition to implementing the <tt>List</tt> interface,
    /// this class provides methods to manipulate the size of the array that is
    /// used internally to store the list.  (This class is roughly equivalent to
    /// <tt>Vector</tt>, except that it is unsynchronized.)<p>
    ///
    /// The <tt>size</tt>, <tt>isEmpty</tt>, <tt>get</tt>, <tt>set</tt>,
    /// <tt>iterator</tt>, and <tt>listIterator</tt> operations run in constant
    /// time.  The <tt>add</tt> operation runs in <i>amortized constant time</i>,
    /// that is, adding n elements requires O(n) time.  All of the other operations
    /// run in linear time (roughly speaking).  The constant factor is low compared
    /// to that for the <tt>LinkedList</tt> implementation.<p>
    ///
    /// Each <tt>ArrayList</tt> instance has a <i>capacity</i>.  The capacity is
    /// the size of the array used to store the elements in the list.  It is always
    /// at least as large as the list size.  As elements are added to an ArrayList,
    /// its capacity grows automatically.  The details of the growth policy are not
    /// specified beyond the fact that adding an element has constant amortized
    /// time cost.<p>
    ///
    /// An application can increase the capacity of an <tt>ArrayList</tt> instance
    /// before adding a large number of elements using the
    /// <tt>ensureCapacity</tt> operation.  This may reduce the amount of
    /// incremental reallocation.
    /// </summary>
    /// <seealso cref="java.util.RandomAccess" />
    /// <seealso cref="java.lang.Cloneable" />
    /// <seealso cref="java.io.Serializable" />
    /// <seealso cref="java.util.List" />
    [Serializable]
    /* <E:Object> extends AbstractList<E> implements List<E>, RandomAccess, Cloneable, Serializable */
    public class ArrayList : AbstractList, List, RandomAccess, Cloneable.__Interface, java.io.Serializable
    {
        #region Fields

        /// <summary>
        /// Backing store for every operation. Each constructor assigns it, so it is not null after
        /// construction. Subclasses share it directly.
        /// </summary>
        protected System.Collections.ArrayList mArrayList = null;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructs an empty list with an initial capacity of ten.
        /// </summary>
        public ArrayList()
        {
            // The capacity of ten only sizes the first allocation; the list still starts with zero
            // elements.
            this.mArrayList = new System.Collections.ArrayList(10);
        }

        /// <summary>
        /// Constructs a list containing the elements of the specified
        /// collection, in the order they are returned by the collection's
        /// iterator.
        /// <para>Parameters:
        /// <paramref name="c">the collection whose elements are to be placed into this list</paramref></para>
        /// </summary>
        /// <exception cref="java.lang.NullPointerException">if the specified collection is null</exception>
        public ArrayList(Collection c)
        {
            // Checked before any allocation, so a null collection fails without leaving a
            // half-built list.
            if (c == null)
                throw new NullPointerException("The specified collection is null.");
            // This reserves about ten percent headroom so a few later adds avoid an immediate
            // regrowth. The cast truncates: a size of 20 gives 22, and a size of 5 gives 5.
            this.mArrayList = new System.Collections.ArrayList((int)(c.size() * 1.1));
            this.addAll(c);
        }

        /// <summary>
        /// Constructs an empty list with the specified initial capacity.
        /// <para>Parameters:
        /// <paramref name="initialCapacity">the initial capacity of the list</paramref></para>
        /// </summary>
        /// <exception cref="IllegalArgumentException">if the specified initial capacity is negative</exception>
        public ArrayList(int initialCapacity)
        {
            // Checked here so callers get the library's IllegalArgumentException instead of the
            // ArgumentOutOfRangeException the backing list would raise.
            if (initialCapacity < 0) throw new IllegalArgumentException("The specified initial capacity is negative: " + initialCapacity);
            this.mArrayList = new System.Collections.ArrayList(initialCapacity);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Inserts the specified element at the specified position in this
        /// list. Shifts the element currently at that position (if any) and
        /// any subsequent elements to the right (adds one to their indices).
        /// <para>Parameters:
        /// <paramref name="index">index at which the specified element is to be inserted</paramref>
        /// <paramref name="element">element to be inserted</paramref></para>
        /// </summary>
        /// <exception cref="IndexOutOfBoundsException">if the specified <paramref cref="index"/> is out of range</exception>
        public override void add(int index, object element)
        {
            // Insert accepts any index from 0 to size() inclusive, so index == size() appends.
            // Anything outside that range is reported as IndexOutOfBoundsException.
            try
            {
                this.mArrayList.Insert(index, element);
                this.modCount++;
            }
            catch (System.ArgumentOutOfRangeException e)
            {
                throw new IndexOutOfBoundsException("index: " + index);
            }
        }

        /// <summary>
        /// Appends the specified element to the end of this list.
        /// <para>Specified by: add in interface List</para>
        /// </summary>
        public override bool add(object o)
        {
            this.mArrayList.Add(o);
            this.modCount++;
            return true;
        }

        /// <summary>
        /// Appends all of the elements in the specified Collection to the end of
        /// this list, in the order that they are returned by the
        /// specified Collection's Iterator.
        /// <para>Specified by: addAll in interface List</para>
        /// <para>Parameters:</para>
        /// <paramref name="elements">elements to be added to this list.</paramref>
        /// </summary>
        /// <exception cref="NullPointerException">if the specified collection is null</exception>
        public override bool addAll(Collection c)
        {
            if (c == null)
                throw new NullPointerException("The specified collection is null.");
            Iterator ir = c.iterator();
            // The result is true only when the collection had at least one element. An empty
            // collection returns false and leaves the list unchanged.
            bool rv = ir.hasNext();
            while (ir.hasNext())
            {
                this.mArrayList.Add(ir.next());
                this.modCount++;
            }
            return rv;
        }

        /// <summary>
        /// Inserts all of the elements in the specified Collection into this
        /// list, starting at the specified position.  Shifts the element
        /// currently at that position (if any) and any subsequent elements to
        /// the right (increases their indices).  The new elements will appear
        /// in the list in the order that they are returned by the
        /// specified Collection's iterator.
        /// <para>Specified by: addAll in interface List</para>
        /// <para>Parameters:</para>
        /// <paramref name="index">index at which to insert first element from the specified collection.</paramref>
        /// <paramref name="elements">elements to be added to this list.</paramref>
        /// </summary>
        /// <exception cref="IndexOutOfBoundsException">if the specified <paramref cref="index"/> is out of range</exception>
        /// <exception cref="NullPointerException">if the specified collection is null</exception>
        public override bool addAll(int index, Collection c)
        {
            if (c == null)
                throw new NullPointerException("The specified collection is null.");
            // The range is checked before any element is inserted, so a bad index leaves the list
            // untouched. index == size() is allowed and appends.
            if (index < 0 || index > size())
                throw new IndexOutOfBoundsException("index: " + index);

            Iterator ir = c.iterator();
            bool rv = ir.hasNext();

            // j advances after each insert so the new elements keep the iterator's order. Each
            // Insert shifts the tail again, so the cost grows with both sizes.
            int j = index;
            while (ir.hasNext())
            {
                this.mArrayList.Insert(j, ir.next());
                this.modCount++;
                j++;
            }
            return rv;
        }

        /// <summary>
        /// Removes all of the elements from this list.
        /// <para>Specified by: clear in interface List</para>
        /// </summary>
        public override void clear()
        {
            this.mArrayList.Clear();
            this.modCount++;
        }

        /// <summary>
        /// Returns a shallow copy of this <tt>ArrayList</tt> instance.  (The
        /// elements themselves are not copied.)
        /// <para>Specified by: clone in class Object</para>
        /// <para>Returns:
        /// a clone of this ArrayList instance.</para>
        /// </summary>
        public virtual object Clone()
        {
            // The object built here is always a plain ArrayList, even when cloning a subclass. Its
            // default backing list is replaced at once by a shallow copy, so the elements
            // themselves are shared.
            ArrayList rv = new ArrayList();
            rv.mArrayList = (System.Collections.ArrayList)(this.mArrayList.Clone());
            return rv;
        }

        /// <summary>
        /// Returns true if this list contains the specified element.
        /// <para>Specified by: contains in interface List
        /// <paramref name="o">element whose presence in this List is to be tested.</paramref>
        /// Overrides: contains in class AbstractCollection</para>
        /// </summary>
        public override bool contains(object o)
        {
            return this.mArrayList.Contains(o);
        }

        /// <summary>
        /// Increases the capacity of this <tt>ArrayList</tt> instance, if
        /// necessary, to ensure that it can hold at least the number of elements
        /// specified by the minimum capacity argument.
        /// <para>Parameters:
        /// <paramref name="minCapacity">the desired minimum capacity</paramref></para>
        /// </summary>
        public virtual void ensureCapacity(int minCapacity)
        {
            // This only ever grows the capacity. Smaller or negative values are ignored, which
            // also avoids setting Capacity below Count, something the backing list rejects.
            if (minCapacity > this.mArrayList.Capacity)
            {
                this.mArrayList.Capacity = minCapacity;
            }
        }

        /// <summary>
        /// Returns the element at the specified position in this list.
        /// <para>Specified by: get in interface List</para>
        /// <para>Parameters:
        /// <paramref name="index">index of element to return</paramref></para>
        /// </summary>
        /// <exception cref="IndexOutOfBoundsException">if the specified <paramref cref="index"/> is out of range</exception>
        public override object get(int index)
        {
            try
            {
                // The indexer throws ArgumentOutOfRangeException for index < 0 or index >= size();
                // that is mapped to the library's exception.
                return this.mArrayList[index];
            }
            catch (System.ArgumentOutOfRangeException e)
            {
                throw new IndexOutOfBoundsException("index: " + index);
            }
        }

        public override int indexOf(object elem)
        {
            // Matching uses Object.Equals, and a null argument finds the first null element. It
            // returns -1 when the element is absent.
            return this.mArrayList.IndexOf(elem);
        }

        /// <summary>
        /// Tests if this list has no elements.
        /// <para>Returns:
        /// true if this list has no elements</para>
        /// </summary>
        public override bool isEmpty()
        {
            // This goes through size() rather than the backing list, so a subclass overriding
            // size() also changes this result.
            return this.size() == 0;
        }

        public override int lastIndexOf(object elem)
        {
            // Same matching as indexOf, searching from the end. It returns -1 when the element is
            // absent.
            return this.mArrayList.LastIndexOf(elem);
        }

        /// <summary>
        /// Removes the element at the specified position in this list.
        /// Shifts any subsequent elements to the left (subtracts one from their
        /// indices).  Returns the element that was removed from the list.
        /// <para>Specified by: remove in interface List</para>
        /// <para>Overrides: remove in class AbstractList</para>
        /// <para>Parameters:
        /// <paramref name="index">the index of the element to removed.</paramref></para>
        /// </summary>
        /// <exception cref="IndexOutOfBoundsException">if the specified <paramref cref="index"/> is out of range</exception>
        public override object remove(int index)
        {
            object rv = null;
            try
            {
                // The element is read before RemoveAt. An out-of-range index therefore fails on
                // the read and leaves the list unchanged.
                rv = this.mArrayList[index];
                this.mArrayList.RemoveAt(index);
                this.modCount++;
            }
            catch (System.ArgumentOutOfRangeException e)
            {
                // A negative index is reported as ArrayIndexOutOfBoundsException and an index past
                // the end as IndexOutOfBoundsException. Both messages include the current size.
                if (index < 0)
                    throw new ArrayIndexOutOfBoundsException("Index: " + index + " Size: " + this.size());
                if (index >= this.size())
                    throw new IndexOutOfBoundsException("Index: " + index + " Size: " + this.size());
            }
            return rv;
        }

        /// <summary>
        /// Removes from this List all of the elements whose index is between
        /// <paramref name="fromIndex"/>, inclusive, and<paramref name="toIndex"/>, exclusive.
        /// Shifts any succeeding elements to the left (reduces their index).
        /// This call shortens the ArrayList by (<paramref name="toIndex"/> - <paramref name="fromIndex"/>) elements.  (If
        /// <paramref name="toIndex"/> == fromIndex, this operation has no effect.)
        /// </summary>
        /// <exception cref="IndexOutOfBoundsException">if fromIndex or toIndex out of
        ///           range (fromIndex &lt; 0 || fromIndex &gt;= size() || toIndex
        ///           &gt; size() || toIndex &lt; fromIndex).</exception>
        protected override void removeRange(int fromIndex, int toIndex)
        {
            try
            {
                // RemoveRange takes a start and a count. For example, fromIndex 2 and toIndex 5
                // remove three elements, and toIndex == fromIndex gives a count of 0 and removes
                // nothing.
                this.mArrayList.RemoveRange(fromIndex, toIndex - fromIndex);
                this.modCount++;
            }
            catch (System.ArgumentOutOfRangeException e)
            {
                // A negative start or negative count raises ArgumentOutOfRangeException. With size
                // 5, fromIndex 3 and toIndex 1 give a count of -2 and reach the last check here.
                if (fromIndex < 0 || fromIndex > this.size())
                    throw new IndexOutOfBoundsException("fromIndex: " + fromIndex);
                if (toIndex < 0 || toIndex > this.size())
                    throw new IndexOutOfBoundsException("toIndex: " + toIndex);
                if (fromIndex > toIndex)
                    throw new IndexOutOfBoundsException("fromIndex: " + fromIndex + " > toIndex: " + toIndex);
            }
            catch (System.ArgumentException e)
            {
                // A start plus count past the end raises ArgumentException instead. With size 5,
                // fromIndex 2 and toIndex 7 land here.
                if (toIndex < 0 || toIndex > this.size())
                    throw new IndexOutOfBoundsException("toIndex: " + toIndex);
            }
        }

        /// <summary>
        /// Replaces the element at the specified position in this list with the
        /// specified element.
        /// <para>Specified by: set in interface List</para>
        /// </summary>
        public override object set(int index, object element)
        {
            object rv = null;
            try
            {
                // The old value is read first so it can be returned. An out-of-range index fails
                // on that read before anything is overwritten.
                rv = this.mArrayList[index];
                this.mArrayList[index] = element;
            }
            catch (System.ArgumentOutOfRangeException e)
            {
                throw new IndexOutOfBoundsException("index: " + index);
            }
            return rv;
        }

        /// <summary>
        /// Returns the number of elements in this list.
        /// <para>Specified by: size in interface List</para>
        /// </summary>
        public override int size()
        {
            return this.mArrayList.Count;
        }

        /// <summary>
        /// Returns an array containing all of the elements in this list
        /// in the correct order.
        /// <para>Specified by: toArray in interface List</para>
        /// <para>Returns:
        /// an array containing all of the elements in this list in proper
        /// sequence.</para>
        /// </summary>
        public override object[] toArray()
        {
            // ToArray on the backing list already yields an object[] holding a new copy, so
            // changes to the result do not affect the list.
            return (object[])this.mArrayList.ToArray();
        }

        /// <summary>
        /// Returns an array containing all of the elements in this ArrayList
        /// in the correct order; the runtime type of the returned array is that
        /// of the specified array.
        /// <para>Parameters:
        /// <paramref name="a">the array into which the elements of this list are to</paramref>
        /// <paramref name="a">be stored.</paramref></para>
        /// <para>Returns:</para>
        /// an array containing all of the elements in this list in the correct order.
        /// <exception cref="ArrayStoreException">if the runtime type of a is not a supertype of the
        ///                          runtime type of every element in this list.</exception>
        /// </summary>
        /* <T:Object>(T[] a) */
        public override object[] toArray(object[] a)
        {
            if (a == null)
                throw new NullPointerException("The specified array is null!");

            object[] rv = null;
            int size = this.size();

            try
            {
                // When the caller's array is large enough, it is filled in place and returned
                // instead of allocating a new one.
                if (a.Length >= size)
                {
                    if (size > 0)
                    {
                        for (int i = 0; i < size; i++)
                        {
                            a[i] = this.get(i);
                        }
                    }
                    // The slot right after the last element is set to null only when there is
                    // room, marking where the list's contents end. Later slots are left as they
                    // were.
                    if (a.Length > size)
                        a[size] = null;

                    rv = a;
                }
                else
                {
                    // This is sized exactly to the list and typed like the caller's array, so the
                    // result keeps a's element type.
                    System.Array arr = System.Array.CreateInstance(a.GetType().GetElementType(), size);
                    if (size > 0)
                    {
                        for (int i = 0; i < size; i++)
                        {
                            // SetValue throws InvalidCastException when an element cannot be
                            // stored in the array's element type. That exception becomes
                            // ArrayStoreException below.
                            arr.SetValue(this.get(i), i);
                        }
                    }
                    // This cast succeeds because a is an object[], so its element type is a
                    // reference type and array covariance applies.
                    return (object[])(object)arr;
                }
            }
            catch (System.InvalidCastException e)
            {
                throw new ArrayStoreException("The runtime type of a is not a supertype of the runtime type of every element in this list. ");
            }
            return rv;
        }

        /// <summary>
        /// Trims the capacity of the ArrayList instance to be the
        /// list's current size.  An application can use this operation
        /// to minimize the storage of an ArrayList instance.
        /// </summary>
        public virtual void trimToSize()
        {
            // This releases unused capacity so that Capacity equals size(). A later add will need
            // to grow the array again.
            this.mArrayList.TrimToSize();
        }

        #endregion Methods
    }
}
