using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DrameVel.Cof.ApplicationBuilder.ViewModel;

namespace DrameVel.Cof.ApplicationBuilder.View.Util
{
    /// <summary>
    /// Collection of helper classes for searching the visual tree in WPF...
    /// </summary>
    internal static class WpfVisualTreeHelper
    {

        /// <summary>
        /// Travels from an object up until it finds an object of the requested type in the visual tree...
        /// </summary>
        /// <typeparam name="T">The type of element we are looking for </typeparam>
        /// <param name="current">The element to start the travese with </param>
        /// <returns>The element we are looking for or NULL if we haven't succeeded </returns>
        public static T FindAncestor<T>(DependencyObject current) where T : DependencyObject
        {
            // The starting element itself is checked first, so it is returned when it already has
            // type T.
            do
            {
                if(current is T)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current);
            } while(current != null);
            return null;
        }

        /// <summary>
        /// Searches the visual tree until it finds an object of the given type...
        /// </summary>
        /// <typeparam name="T">Type of object we are looking for </typeparam>
        /// <param name="obj">object to search </param>
        /// <returns>the object we are looking for or NULL if we have not succeeded </returns>
        public static T FindChild<T>(DependencyObject obj) where T : DependencyObject
        {
            // Depth-first search: the whole subtree of each child is searched before moving on to
            // its next sibling.
            for(int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); ++i)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);

                if(child is T)
                {
                    return (T)child;
                }

                T grandChild = FindChild<T>(child);
                if(grandChild != null)
                {
                    return grandChild;
                }
            }
            return null;
        }

        public static DependencyObject GetParent(DependencyObject obj)
        {
            return VisualTreeHelper.GetParent(obj);
        }

        /// <summary>
        /// Focuses the container of the element when one has been generated; collapsed or
        /// virtualized branches may have none, and then nothing happens.
        /// </summary>
        public static void FocusElementInTreeView(TreeView treeView, CofElementThreeStateViewModel searchElement)
        {
            TreeViewItem tvItem = treeView.ItemContainerGenerator.ContainerFromItem(searchElement) as TreeViewItem;
            if(tvItem == null)
            {
                tvItem = GetTreeViewItem(treeView.ItemContainerGenerator, searchElement);
            }

            if(tvItem == null)
            {
                //couldn't expand
                return;
            }

            FocusManager.SetFocusedElement(treeView, tvItem);
            tvItem.BringIntoView();
        }

        public static void BringTreeViewElementToView(TreeView treeView, CofElementThreeStateViewModel searchElement)
        {
            TreeViewItem tvItem = treeView.ItemContainerGenerator.ContainerFromItem(searchElement) as TreeViewItem;

            if(tvItem == null)
            {
                tvItem = WpfVisualTreeHelper.GetTreeViewItem(treeView.ItemContainerGenerator, searchElement);
            }

            tvItem?.BringIntoView();
        }

        /// <summary>
        /// Only generated containers are searched; descendants of items without containers cannot
        /// be found.
        /// </summary>
        public static TreeViewItem GetTreeViewItem(ItemContainerGenerator treeViewItemGenerator, CofElementThreeStateViewModel searchElement)
        {
            for(int index = 0; index < treeViewItemGenerator.Items.Count; index++)
            {
                TreeViewItem treeViewItem = treeViewItemGenerator.ContainerFromIndex(index) as TreeViewItem;
                TreeViewItem searchedItem = treeViewItem?.ItemContainerGenerator.ContainerFromItem(searchElement) as TreeViewItem;

                if(searchedItem != null)
                {
                    return searchedItem;
                }

                if(treeViewItem != null)
                {
                    searchedItem = GetTreeViewItem(treeViewItem.ItemContainerGenerator, searchElement);
                    if(searchedItem != null)
                    {
                        return searchedItem;
                    }
                }
            }
            return null;
        }
        
    }
}
