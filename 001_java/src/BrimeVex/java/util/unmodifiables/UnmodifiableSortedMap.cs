/*
 * Wraps a sorted map and forwards the comparator, first key and last key reads to it. Each head,
 * tail and sub map view it hands out is wrapped again in this class, so views get the same
 * wrapping as the map itself.
 */
using IKVM.Attributes;

namespace BrimeVex.java.util.unmodifiables
{
    [Implements(new string[] { "java.util.SortedMap" })]
    internal class UnmodifiableSortedMap : UnmodifiableMap, global::java.util.SortedMap
    {
        // The same map given to the base constructor, typed as SortedMap so that the sorted
        // operations can be forwarded.
        private global::java.util.SortedMap map;

        public UnmodifiableSortedMap(global::java.util.SortedMap m)
            : base(m)
        {
            map = m;
        }

        public global::java.util.Comparator comparator()
        {
            return map.comparator();
        }

        public object firstKey()
        {
            return map.firstKey();
        }

        // The returned view comes from the wrapped map and is wrapped in an
        // unmodifiable layer here.
        public global::java.util.SortedMap headMap(object toKey)
        {
            return new UnmodifiableSortedMap(map.headMap(toKey));
        }

        public object lastKey()
        {
            return map.lastKey();
        }

        public global::java.util.SortedMap subMap(object fromKey, object toKey)
        {
            return new UnmodifiableSortedMap(map.subMap(fromKey, toKey));
        }

        public global::java.util.SortedMap tailMap(object fromKey)
        {
            return new UnmodifiableSortedMap(map.tailMap(fromKey));
        }
    }
}
