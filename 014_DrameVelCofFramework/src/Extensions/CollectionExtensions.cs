using System;
using System.Collections.Generic;
using System.Linq;

namespace DrameVel.Cof.Framework.Extensions
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// The items with distinct keys, each key's first item, in the items' order.
        /// </summary>
        public static IEnumerable<T> DistinctBySelector<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector)
        {
            var seenKeys = new HashSet<TKey>();
            return items.Where(item => seenKeys.Add(keySelector(item)));
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach(T item in items)
            {
                collection.Add(item);
            }
        }

        /// <summary>
        /// Removes the last item of the list; an empty list stays as it is.
        /// </summary>
        public static void RemoveLast<T>(this IList<T> list)
        {
            if (list.Count > 0)
            {
                list.RemoveAt(list.Count - 1);
            }
        }

        /// <summary>
        /// Returns the indices of the items that match <paramref name="predicate"/>, in ascending order.
        /// </summary>
        public static IEnumerable<int> FindAllIndices<T>(this IList<T> list, Func<T, bool> predicate)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (predicate(list[i]))
                {
                    yield return i;
                }
            }
        }

        /// <summary>
        /// Returns whether the two sequences have at least one item in common.
        /// </summary>
        public static bool IsIntersecting<T>(this IEnumerable<T> first, IEnumerable<T> second, IEqualityComparer<T> comparer = null)
        {
            if (first == null || second == null)
            {
                return false;
            }
            var set = new HashSet<T>(first, comparer ?? EqualityComparer<T>.Default);
            return second.Any(set.Contains);
        }

        /// <summary>
        /// Returns the comparer's equality as a predicate of two items.
        /// </summary>
        public static Func<T, T, bool> AsPredicate<T>(this IEqualityComparer<T> comparer)
        {
            return comparer.Equals;
        }
    }
}
