/*
 * Implements the Collection operations on top of two abstract members, iterator() and size().
 * Every query walks the iterator, and every removal goes through Iterator.remove or this.remove,
 * so a subclass that supports removal must make its iterator's remove work. add throws
 * UnsupportedOperationException, so addAll on a subclass that does not override add fails at the
 * first element of a non-empty argument. Each bulk method rejects a null argument with
 * NullPointerException before it iterates. toArray(object[]) fills or allocates a typed array and
 * hands any surplus elements to finishToArray, which grows the array while the iterator still
 * yields elements.
 */
using System;
using System.Text;

namespace java.util
{
    [IKVM.Attributes.Implements(new String[] { "java.util.Collection" })]
    public abstract class AbstractCollection : java.lang.Object, Collection
    {
        // Every other method here is built on this iterator, and clear, remove and retainAll also
        // need its remove to work.
        public abstract Iterator iterator();
        // isEmpty and both toArray overloads size their result from this count.
        public abstract int size();

        protected AbstractCollection() :
            base()
        {
        }

        public virtual bool add(object o)
        {
            throw new java.lang.UnsupportedOperationException("the add method is not supported by this collection.");
        }

        public virtual bool addAll(Collection c)
        {
            if (c == null)
            {
                throw new java.lang.NullPointerException("The specified collection is null.");
            }

            bool bAdded = false;

            Iterator lt = c.iterator();
            while (lt.hasNext())
            {
                // add is written before the || so that it runs for every element; in the other
                // order, short-circuiting would skip the adds once one had returned true. The
                // result is true if at least one add changed the collection.
                bAdded = add(lt.next()) || bAdded;
            }

            return bAdded;
        }

        public virtual void clear()
        {
            // Empties the collection by stepping the iterator and removing each returned element;
            // next must come before remove because remove acts on the element last returned.
            Iterator lt = iterator();
            while (lt.hasNext())
            {
                lt.next();
                lt.remove();
            }
        }

        public virtual bool contains(object o)
        {
            bool found = false;
            Iterator lt = iterator();
            // Stops at the first match. A null argument matches only null elements; otherwise the
            // argument's own Equals decides.
            while (!found && lt.hasNext())
            {
                object value = lt.next();
                if (o == null)
                {
                    found = (value == null);
                }
                else
                {
                    found = o.Equals(value);
                }
            }

            return found;
        }

        public virtual bool containsAll(Collection c)
        {
            if (c == null)
            {
                throw new java.lang.NullPointerException("The specified collection is null.");
            }

            // Starts true, so an empty argument yields true. The loop ends at the first element
            // not found, and each check is a full scan through contains.
            bool bContains = true;
            Iterator lt = c.iterator();
            while (bContains && lt.hasNext())
            {
                bContains = bContains && contains(lt.next());
            }

            return bContains;
        }

        public virtual bool isEmpty()
        {
            return this.size() == 0;
        }

        [IKVM.Attributes.NameSig("remove", "(Ljava.lang.Object;)Z")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public virtual bool remove(object o)
        {
            bool removed = false;
            Iterator lt = iterator();
            // Removes only the first matching element, through the iterator, using the same null
            // rule as contains.
            while (!removed && lt.hasNext())
            {
                object value = lt.next();
                if (o == null)
                {
                    if (value == null)
                    {
                        lt.remove();
                        removed = true;
                    }
                }
                else
                {
                    if (o.Equals(value))
                    {
                        lt.remove();
                        removed = true;
                    }
                }
            }

            return removed;
        }

        public virtual bool removeAll(Collection c)
        {
            if (c == null)
            {
                throw new java.lang.NullPointerException("The specified collection is null.");
            }

            bool bRemoved = false;
            Iterator lt = c.iterator();
            while (lt.hasNext())
            {
                object element = lt.next();
                // Repeats until contains fails, so every occurrence is removed and not just one; a
                // duplicate in c finds nothing left to remove. Each round scans twice, once in
                // contains and once in remove.
                while (this.contains(element))
                {
                    bRemoved = remove(element) || bRemoved;
                }
            }
            return bRemoved;
        }

        public virtual bool retainAll(Collection c)
        {
            if (c == null)
            {
                throw new java.lang.NullPointerException("The specified collection is null.");
            }

            bool bRetained = false;
            Iterator lt = iterator();
            while (lt.hasNext())
            {
                object element = lt.next();
                // Drops each element that c does not contain; the result is true if at least one
                // element was removed.
                if (!c.contains(element))
                {
                    lt.remove();
                    bRetained = true;
                }
            }

            return bRetained;
        }

        public virtual object[] toArray()
        {
            // Allocates exactly size() slots and fills them in iteration order.
            object[] r = new object[this.size()];
            Iterator it = this.iterator();
            for (int i = 0; it.hasNext(); i++)
                r[i] = it.next();
            return r;
        }

        [IKVM.Attributes.NameSig("toArray", "([Ljava.lang.Object;)[Ljava.lang.Object;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public virtual object[] toArray(object[] a)
        {
            if (a == null)
            {
                throw new java.lang.NullPointerException("The specified array is null.");
            }

            int size = this.size();
            // A too-small argument is replaced by a new array of the same runtime element type and
            // length size(); otherwise the elements go into a itself. Example: a of length 2 and a
            // size of 5 gives a fresh length-5 array of a's element type.
            object[] r = a.Length < size ?
                (object[])java.lang.reflect.Array.newInstance(java.lang.Object.instancehelper_getClass(a).getComponentType(), size) :
                a;
            Iterator it = this.iterator();
            try
            {
                for (int i = 0; i < r.Length; i++)
                {
                    // The iterator ran out before the array was full. A freshly allocated array is
                    // trimmed to the i elements written. The caller's own array gets null right
                    // after the last element to mark where the data ends, so length 5 with 3
                    // elements leaves a[3] null.
                    if (!it.hasNext())
                    {
                        if (a != r)
                        {
                            return java.util.Arrays.copyOf(r, i);
                        }
                        else
                        {
                            r[i] = null;
                            return r;
                        }
                    }
                    r[i] = it.next();
                }
            }
            catch (System.ArrayTypeMismatchException e)
            {
                // Storing an element that is not assignable to the array's element type raises the
                // .NET exception; it is rethrown as Java's ArrayStoreException with the same
                // message.
                throw new java.lang.ArrayStoreException(e.Message);
            }
            // Elements beyond the array's length, which occur when the iterator yields more than
            // size() reported, are appended by finishToArray.
            if (it.hasNext())
            {
                return finishToArray(r, it);
            }
            else
            {
                return r;
            }
        }

        // Continues filling array from position array.Length, growing it whenever it is full, and
        // returns an array trimmed to the number of elements written.
        private static object[] finishToArray(object[] array, Iterator it)
        {
            int i = array.Length;

            while (it.hasNext())
            {
                int j = array.Length;

                if (i == j)
                {
                    // The new length is (j/2+1)*3: length 10 becomes 18 and length 0 becomes 3.
                    int k = (j / 2 + 1) * 3;

                    // k not above j means the multiplication overflowed int. The length is then
                    // capped at int.MaxValue, and an array that is already that long cannot grow
                    // at all.
                    if (k <= j)
                    {
                        if (j == 0x7fffffff)
                        {
                            throw new java.lang.OutOfMemoryError("Required array size too large");
                        }

                        k = 0x7fffffff;
                    }
                    array = java.util.Arrays.copyOf(array, k);
                }
                array[i++] = it.next();
            }
            // Trims the unused slots left by the last growth, so 11 elements in an 18-slot array
            // become an 11-element copy.
            if (i == array.Length)
            {
                return array;
            }
            else
            {
                return java.util.Arrays.copyOf(array, i);
            }
        }

        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public override String ToString()
        {
            // Builds a bracketed, comma-separated list such as [1, null, x].
            StringBuilder sb = new StringBuilder("[");
            bool first = true;
            Iterator lt = iterator();
            while (lt.hasNext())
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    sb.Append(", ");
                }
                object element = lt.next();
                if (element == null)
                {
                    sb.Append("null");
                }
                else
                {
                    // An element whose runtime type name equals this exact string is written as
                    // fixed placeholder text instead of its ToString; every other element uses its
                    // own ToString.
                    if (element.GetType().ToString() != "dramevel.ip.bi.base.event.EventRegistration")
                    {
                        sb.Append(element.ToString());
                    }
                    else
                    {
                        sb.Append("<JAVA>: EventRegistration toString is not supported!");
                    }
                }
            }
            sb.Append("]");
            return sb.ToString();
        }
    }
}
