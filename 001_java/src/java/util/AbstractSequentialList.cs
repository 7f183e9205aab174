/*
 * Expresses every index-based List operation through an abstract listIterator(int). A subclass
 * supplies that iterator and size(), and get, set, add, remove and addAll each place an iterator
 * at the index and act there.
 */
using java.lang;

namespace java.util
{
    public abstract class AbstractSequentialList : AbstractList
    {

        /// <summary>
        /// Redeclared abstract, so AbstractList's index-based ListItr is not used here; every
        /// method below depends on the subclass's iterator.
        /// </summary>
        public abstract override ListIterator listIterator(int index);
        protected AbstractSequentialList() :
            base()
        {
        }

        public override void add(int index, object element)
        {

            // The iterator's add inserts before its cursor, which sits at index, so the element
            // lands at that index.
            this.listIterator(index).add(element);
        }

        public override bool addAll(int index, Collection c)
        {
            if (c == null)
            {
                throw new NullPointerException("The specified collection is null!");
            }

            bool result;
            ListIterator lt = this.listIterator(index);
            Iterator it = c.iterator();
            // Each lt.add inserts before the cursor and moves past the new element, so c's
            // elements keep their order starting at index. The result is true exactly when c has
            // elements.
            while (it.hasNext())
            {
                object next = it.next();
                lt.add(next);
            }
            result = !c.isEmpty();

            return result;
        }

        public override object get(int index)
        {
            if (index < 0 || index >= this.size())
            {
                throw new IndexOutOfBoundsException("The specified index is out of range!");
            }
            // Bounds are checked first because size() is a valid iterator position that has no
            // element.
            return this.listIterator(index).next();
        }

        public override Iterator iterator()
        {
            return this.listIterator(0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(I)TE;")]
        public override object remove(int index)
        {
            if (index < 0 || index >= this.size())
            {
                throw new IndexOutOfBoundsException("The specified index is out of range!");
            }

            object result = null;
            ListIterator lt = this.listIterator(index);
            // next and then remove, because remove acts on the element that next last returned.
            result = lt.next();
            lt.remove();

            return result;
        }

        public override object set(int index, object element)
        {
            if (index < 0 || index >= this.size())
            {
                throw new IndexOutOfBoundsException();
            }

            object result = null;
            ListIterator lt = this.listIterator(index);
            // The iterator's set replaces the element that next just returned, and that old value
            // is the result.
            result = lt.next();
            lt.set(element);

            return result;
        }
    }
}
