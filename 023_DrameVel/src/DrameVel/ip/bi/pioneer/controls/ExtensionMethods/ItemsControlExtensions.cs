namespace dramevel.ip.bi.pioneer.controls.ExtensionMethods
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// <see cref="ItemsControl"/> extensions
    /// </summary>
    public static class ItemsControlExtensions
    {
        /// <summary>
        /// Scrolls to a given item in a View.
        /// </summary>
        /// <param name="control">The calling ItemsControl.</param>
        /// <param name="item">The item in the view to navigate to.</param>
        public static void ScrollIntoView(this ItemsControl control, object item)
        {
            // Nothing happens when the item has no generated container, for example because of
            // virtualization.
            if (control.ItemContainerGenerator.ContainerFromItem(item) is FrameworkElement lElement)
            {
                lElement.BringIntoView();
            }
        }

        /// <summary>
        /// Forces scrolling to end of the calling ItemsControl.
        /// </summary>
        /// <param name="control">The calling ItemsControl.</param>
        public static void ScrollIntoView(this ItemsControl control)
        {
            // Brings the last item into view.
            var lCount = control.Items.Count;
            // guard for empty value
            if (lCount == 0)
                return;
            var lItem = control.Items[lCount - 1];
            ScrollIntoView(control, lItem);
        }
    }
}
