/*
 * Exposes a TreeView's selection as a bindable dependency property. The tree's SelectedItemChanged
 * writes the new item into SelectedTreeViewItem, and setting the property to a TreeViewItem marks
 * that item selected. The subscription lasts from OnAttached until OnDetaching.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace DrameVel.Cof.FrameworkExt.UI.Behaviors
{
    public class TreeViewBehavior : Behavior<TreeView>
    {
        public static readonly DependencyProperty SelectedTreeViewItemProperty = DependencyProperty.Register(
            nameof(SelectedTreeViewItem),
            typeof(object),
            typeof(TreeViewBehavior),
            new UIPropertyMetadata(null, OnSelectedItemChanged));

        public object SelectedTreeViewItem
        {
            get { return GetValue(SelectedTreeViewItemProperty); }
            set { SetValue(SelectedTreeViewItemProperty, value); }
        }

        /// <summary>
        /// Only a TreeViewItem value selects anything; a data item set from a binding leaves the
        /// tree unchanged. Selecting raises SelectedItemChanged, which writes the same value back,
        /// and since it is unchanged no further callback follows.
        /// </summary>
        private static void OnSelectedItemChanged(DependencyObject sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (dependencyPropertyChangedEventArgs.NewValue is TreeViewItem treeViewItem)
            {
                treeViewItem.SetValue(TreeViewItem.IsSelectedProperty, true);
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.SelectedItemChanged += OnSelectedItemChanged;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            if (AssociatedObject != null)
            {
                AssociatedObject.SelectedItemChanged -= OnSelectedItemChanged;
            }
        }

        private void OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> args)
        {
            // Every selection is written back, the TreeViewItem of a tree built from containers
            // as well as the data item of a bound tree.
            SelectedTreeViewItem = args.NewValue;
        }
    }
}
