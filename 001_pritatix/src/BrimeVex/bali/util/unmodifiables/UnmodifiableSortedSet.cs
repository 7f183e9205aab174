using IKVM.Attributes;

namespace BrimeVex.bali.util.unmodifiables
{
    /// <summary>
    /// Wraps a sorted set; the base class takes the plain set calls, and the sorted-set calls here
    /// go straight to the wrapped set.
    /// </summary>
    [Implements(new string[] { "bali.util.SortedSet" })]
    internal class UnmodifiableSortedSet : UnmodifiableSet, global::pritatix.util.SortedSet
    {
        private global::pritatix.util.SortedSet set;

        public UnmodifiableSortedSet(global::pritatix.util.SortedSet s)
            : base(s)
        {
            set = s;
        }

        public global::pritatix.util.Comparator comparator()
        {
            return set.comparator();
        }

        // The range views are taken from the wrapped set and returned inside an unmodifiable
        // wrapper.
        public global::pritatix.util.SortedSet subSet(object fromElement, object toElement)
        {
            return new UnmodifiableSortedSet(set.subSet(fromElement, toElement));
        }

        public global::pritatix.util.SortedSet headSet(object toElement)
        {
            return new UnmodifiableSortedSet(set.headSet(toElement));
        }

        public global::pritatix.util.SortedSet tailSet(object fromElement)
        {
            return new UnmodifiableSortedSet(set.tailSet(fromElement));
        }

        public object first()
        {
            return set.first();
        }

        public object last()
        {
            return set.last();
        }
    }
}
