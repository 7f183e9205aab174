/*
 * Gives sets value equality with a matching hash. Two sets are equal when they have the same size
 * and this set contains all of the other's elements, and the hash is the sum of the element
 * hashes, so order does not matter. removeAll iterates whichever side is smaller, and
 * GetEnumerator exposes the set to .NET enumeration through an IterableEnumerator.
 */
using System;
using System.Collections;

namespace java.util
{
    public abstract class AbstractSet : AbstractCollection, Set, System.Collections.IEnumerable
    {
        protected AbstractSet() : base()
        {
        }

        [IKVM.Attributes.NameSig("equals", "(Ljava.lang.Object;)Z")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public override bool Equals(object obj)
        {
            bool set = false;
            if (obj == this)
            {
                return true;
            }

            // A non-Set, including null, is never equal. With equal sizes and no duplicates in a
            // set, containsAll in one direction is enough.
            if( (obj is Set) && ((Set)obj).size() == size() )
                set = containsAll((Collection)obj);

            return set;
        }

        [IKVM.Attributes.NameSig("hashCode", "()I")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public override int GetHashCode()
        {
            int hash = 0;
            Iterator lt = this.iterator();
            while (lt.hasNext())
            {
                object element = lt.next();
                // A null element adds 0, so it leaves the sum unchanged.
                if (element != null)
                {
                    hash += element.GetHashCode();
                }
            }
            return hash;
        }

        public override bool removeAll(Collection c)
        {
            bool bRemoved = false;
            Iterator lt;

            // Iterates the smaller collection. With 3 elements here and 10 in c, it walks this set
            // and asks c about each element; otherwise it walks c and removes matches from this
            // set. Equal sizes take the second branch.
            if (size() < c.size())
            {
                lt = this.iterator();
                while (lt.hasNext())
                {
                    object element = lt.next();
                    if (c.contains(element))
                    {
                        lt.remove();
                        bRemoved = true;
                    }
                }
            }
            else
            {
                lt = c.iterator();
                while (lt.hasNext())
                {
                    object element = lt.next();
                    // contains followed by remove scans this set twice for each element of c.
                    if (this.contains(element))
                    {
                        this.remove(element);
                        bRemoved = true;
                    }
                }
            }
            return bRemoved;
        }

        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            return new IterableEnumerator(this);
        }
    }
}
