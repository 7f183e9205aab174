/*
 * Wraps a sorted set so it can be read, including its ordering queries, without being changed. The
 * same set goes to the UnmodifiableSet base through the constructor and is also kept here with its
 * SortedSet type, so comparator, first, last and the range views can reach it.
 */
using IKVM.Attributes;

namespace BrimeVex.java.util.unmodifiables
{
    [Implements(new string[] { "java.util.SortedSet" })]
    internal class UnmodifiableSortedSet : UnmodifiableSet, global::java.util.SortedSet
    {
        // Same object passed to the base constructor, kept typed as SortedSet for the sorted-set
        // calls.
        private global::java.util.SortedSet set;

        public UnmodifiableSortedSet(global::java.util.SortedSet s)
            : base(s)
        {
            set = s;
        }

        public global::java.util.Comparator comparator()
        {
            return set.comparator();
        }

        // The range views are taken from the wrapped set and returned inside an unmodifiable
        // wrapper.
        public global::java.util.SortedSet subSet(object fromElement, object toElement)
        {
            return new UnmodifiableSortedSet(set.subSet(fromElement, toElement));
        }

        public global::java.util.SortedSet headSet(object toElement)
        {
            return new UnmodifiableSortedSet(set.headSet(toElement));
        }

        public global::java.util.SortedSet tailSet(object fromElement)
        {
            return new UnmodifiableSortedSet(set.tailSet(fromElement));
        }

        public object first()
        {
            // On an empty set the wrapped set's NoSuchElementException passes through unchanged;
            // this wrapper adds no check.
            return set.first();
        }

        public object last()
        {
            return set.last();
        }
    }
}
