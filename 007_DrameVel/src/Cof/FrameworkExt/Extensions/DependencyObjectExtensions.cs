/*
 * Adds two breadth-first searches that yield every descendant of type T below a starting element,
 * one over the logical tree and one over the visual tree. Both use a queue seeded with the start
 * element, so results come level by level. The start element itself is never returned, even when
 * it is a T.
 */
using DrameVel.Cof.Framework.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace DrameVel.Cof.FrameworkExt.Extensions
{
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// Because this is an iterator, the null check and the walk run only when the result is
        /// first enumerated, not when the method is called. LogicalTreeHelper can return children
        /// that are not DependencyObjects, such as strings, and OfType drops them.
        /// </summary>
        public static IEnumerable<T> GetChildrenOfLogicalTree<T>([NotNull] this DependencyObject parentItem) where T : DependencyObject
        {
            if (parentItem == null)
            {
                throw new ArgumentNullException("parentItem");
            }

            var queue = new Queue<DependencyObject>(new[] { parentItem });

            while (queue.Any())
            {
                var children = LogicalTreeHelper.GetChildren(queue.Dequeue()).OfType<DependencyObject>();

                foreach (var child in children)
                {
                    if (child is T targetChild)
                    {
                        yield return targetChild;
                    }

                    // Matching children are queued as well, so a T nested inside another T is also
                    // returned.
                    queue.Enqueue(child);
                }
            }
        }

        public static IEnumerable<T> GetChildrenOfVisualTree<T>([NotNull] this DependencyObject parentItem) where T : DependencyObject
        {
            if (parentItem == null)
            {
                throw new ArgumentNullException("parentItem");
            }

            var queue = new Queue<DependencyObject>(new[] { parentItem });

            while (queue.Any())
            {
                var currentItem = queue.Dequeue();
                var childrenCount = VisualTreeHelper.GetChildrenCount(currentItem);

                for (var i = 0; i < childrenCount; i++)
                {
                    var child = VisualTreeHelper.GetChild(currentItem, i);
                    if (child is T targetChild)
                    {
                        yield return targetChild;
                    }

                    // As in the logical walk, every child is queued whether or not it matched, so
                    // the search covers the whole visual subtree.
                    queue.Enqueue(child);
                }
            }
        }
    }
}
