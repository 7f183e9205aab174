/*
 * Extension methods that view a Java Iterable as a typed C# sequence and test collections for
 * content.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using java.lang;


using java.util;
using java.io;
using java.math;

namespace java.util
{
    public static class IteratorAdapter
    {
        #region Standard Methods
        public static IList<T> ToList<T>(this Iterable iterable)
        {
            return iterable.OfType<T>().ToList<T>();
        }

        public static IEnumerable<T> OfType<T>(this Iterable iterable)
        {
            // This runs only when enumeration starts, since the method yields, so a null iterable
            // throws then rather than at the call.
            var iterator = iterable?.iterator();
            if (iterator == null)
            {
                throw new ArgumentNullException(nameof(iterable));
            }
            while (iterator.hasNext())
            {
                // Elements not of type T, nulls included, are skipped.
                if (iterator.next() is T item)
                {
                    yield return item;
                }
            }
        }

        public static bool Any(this Collection collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException(nameof(collection));
            }
            return !collection.isEmpty();
        }

        public static bool Any<T>(this Iterable iterable)
        {
            if (iterable == null)
            {
                throw new ArgumentNullException(nameof(iterable));
            }
            // True only if some element is a T; unlike OfType, the null check here runs at the
            // call.
            return iterable.OfType<T>().Any();
        }
        #endregion
    }
}
