using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities
{
    /// <summary>
    /// Provides utilities for the visual tree.
    /// </summary>
    public static class VisualTreeUtilities
    {
        /// <summary>
        /// Finds a specified ancestor of a given <see cref="DependencyObject"/>.
        /// </summary>
        /// <typeparam name="T">Tpe of ancestor.</typeparam>
        /// <param name="current">Root <see cref="DependencyObject"/>.</param>
        /// <returns>Ancestor <see cref="DependencyObject"/>.</returns>
        public static T FindAncestor<T>(DependencyObject current) where T : DependencyObject
        {
            // The start element itself is checked first. It must be a Visual or Visual3D, or
            // VisualTreeHelper.GetParent throws.
            do
            {
                if (current is T ancestor)
                {
                    return ancestor;
                }
                current = VisualTreeHelper.GetParent(current);
            }
            while (current != null);

            return null;
        }

        /// <summary>
        /// Depth-first search in child order; the root itself is never tested. An empty or null
        /// name returns the first T found.
        /// </summary>
        public static T FindChildByName<T>(DependencyObject iParentControl, string iChildName) where T : DependencyObject
        {
            if (iParentControl == null)
            {
                return null;
            }
            T specifiedChildControl = null;

            int childContolCount = VisualTreeHelper.GetChildrenCount(iParentControl);
            for (int childIndex = 0; childIndex < childContolCount; childIndex++)
            {
                var childControl = VisualTreeHelper.GetChild(iParentControl, childIndex);

                // Children that are not T are searched further, and so is a T whose name does not
                // match.
                if (childControl as T == null)
                {
                    specifiedChildControl = FindChildByName<T>(childControl, iChildName);
                    if (specifiedChildControl != null)
                    {
                        break;
                    }
                }
                else if (!string.IsNullOrEmpty(iChildName))
                {
                    var elem = childControl as FrameworkElement;
                    if (elem != null && elem.Name == iChildName)
                    {
                        specifiedChildControl = (T)childControl;
                        break;
                    }
                    specifiedChildControl = FindChildByName<T>(childControl, iChildName);
                    if (specifiedChildControl != null)
                    {
                        break;
                    }
                }
                else
                {
                    specifiedChildControl = (T)childControl;
                    break;
                }
            }
            return specifiedChildControl;
        }
        /// <summary>
        /// Find Child element by name within parent element and the childs children.
        /// </summary>
        /// <param name="iParentControl">Root element where to start the search.</param>
        /// <param name="iChildName">Name of the child element.</param>
        /// <returns>Child element or null if not found.</returns>
        public static DependencyObject FindChildByName(DependencyObject iParentControl, string iChildName)
        {
            if (iParentControl == null)
            {
                return null;
            }
            DependencyObject specifiedChildControl = null;

            int childContolCount = VisualTreeHelper.GetChildrenCount(iParentControl);
            for (int childIndex = 0; childIndex < childContolCount; childIndex++)
            {
                var childControl = VisualTreeHelper.GetChild(iParentControl, childIndex);

                if (childControl is FrameworkElement element && element.Name == iChildName)
                {
                    return element;
                }
                else
                {
                    specifiedChildControl = FindChildByName(childControl, iChildName);
                    if (specifiedChildControl != null)
                    {
                        break;
                    }
                }
            }
            return specifiedChildControl;
        }
    }
}
