using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.controls.ExtensionMethods;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using DrameVel.Cof.FrameworkExt.UI.Views.Controls;
using DrameVel.Cof.Interfaces.Profiling;
using BiControls.VariablePrompt.ViewModels.Models;
using BiControls.ViewModels.Interfaces;

namespace BiControls.Views.Dialogs
{
    public partial class PromptsDialog
    {
        #region Class management

        /// <summary>
        /// The final true argument makes the handler run even when the list view has already marked
        /// the key as handled, so a plain Tab in the summary list still reaches
        /// SummaryListView_KeyDown.
        /// </summary>
        public PromptsDialog()
        {
            InitializeComponent();

            //register the handler here but unregister not!
            //see http://stackoverflow.com/questions/2103653/event-handlers-and-garbage-collection-in-c
            SummaryListView.AddHandler(Keyboard.KeyDownEvent, (KeyEventHandler)SummaryListView_KeyDown, true);
        }

        protected override void OnDialogLoaded(object iSender, RoutedEventArgs iE)
        {
            base.OnDialogLoaded(iSender, iE);

            ((IPromptsViewModel)DataContext).FocusFirstVariable += ((sender, args) => FocusFirstVariableControl());

            // The block is empty on purpose: disposing the started measurement stops it at once,
            // so it only records the "Prompt ready" point. A null service gives a null resource,
            // which using accepts.
            using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.Measurable, "Prompt ready"))
            {
            }

            CoLogger.ForcedWrite(">>> Prompts dialog is ready!");
        }

        #endregion

        /// <summary>
        /// Puts keyboard focus on the first visible variable control, then scrolls both lists back
        /// to the top.
        /// </summary>
        private void FocusFirstVariableControl()
        {
            //first try to focus the first variable control looking from the first item forwards, as some of the variables
            //can  be invisible and doing it reverted focues the last visible item
            var firstVariableControl = GetFirstVisibleVariableControl();
            if (firstVariableControl != null)
            {
                //VariableHierarchyObject control has focus issue when default focusing using traversal request so as a workaround,
                //manually set focus inside it with traversal request
                ContentPresenter contentPresenter = firstVariableControl as ContentPresenter;
                // Hierarchy object items get focus set directly on their inner text box, because a
                // traversal request does not land inside them.
                if (contentPresenter != null && contentPresenter.Content is VariableHierarchyObject)
                {
                    VarHierarchyObjectControlFocusWorkaround(contentPresenter);
                }
                else
                {
                    firstVariableControl.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }

            // ContainerFromIndex(0) is used only to find the enclosing ScrollViewer; if the
            // container is not generated yet, the ancestor lookup gets nothing and scrolling is
            // skipped.
            if (SummaryListView.Items.Count > 0)
            {
                var scrollViewer = VisualTreeUtilities.FindAncestor<ScrollViewer>(SummaryListView.ItemContainerGenerator.ContainerFromIndex(0));
                scrollViewer?.ScrollToHome();
            }

            if (ListOfDifferentVariableControls.Items.Count > 0)
            {
                var scrollViewer = VisualTreeUtilities.FindAncestor<ScrollViewer>(ListOfDifferentVariableControls.ItemContainerGenerator.ContainerFromIndex(0));
                scrollViewer?.ScrollToHome();
            }
        }

        #region Keyboard-handling

        /// <summary>
        /// Handles Ctrl+Shift+Tab (previous variable), Ctrl+Tab (next variable) and Ctrl+Return
        /// (move toward OK). It runs in the preview phase so it acts before the focused child sees
        /// the key.
        /// </summary>
        private void PromptsDialog_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // no items, no stepping is done
            if (ListOfDifferentVariableControls == null || !ListOfDifferentVariableControls.HasItems)
            {
                return;
            }

            // handles: step one item back with Ctrl + Shift + Tab
            if (e.Key == Key.Tab && ((Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) == (ModifierKeys.Control | ModifierKeys.Shift)))
            {
                var uiElement = GetPreviousVariableControl();
                if (uiElement != null)
                {
                    //VariableHierarchyObject control has focus issue when default focusing using traversal request so as a workaround,
                    //manually set focus inside it with traversal request
                    ContentPresenter contentPresenter = uiElement as ContentPresenter;
                    if (contentPresenter != null && contentPresenter.Content is VariableHierarchyObject)
                    {
                        VarHierarchyObjectControlFocusWorkaround(contentPresenter);
                    }
                    else
                    {
                        //direction doesn't matter here, but scrolling has bugs that shows that while scrolling with next I get no artifacts
                        uiElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    }
                }

                // The key is marked handled even when no target was found, so default Tab
                // navigation never runs for these combinations.
                e.Handled = true;
            }
            // handles: step one item forward with Ctrl + Tab
            else if (e.Key == Key.Tab && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
            {
                var uiElement = GetNextVariableControl();
                if (uiElement != null)
                {
                    //VariableHierarchyObject control has focus issue when default focusing using traversal request so as a workaround,
                    //manually set focus inside it with traversal request
                    ContentPresenter contentPresenter = uiElement as ContentPresenter;
                    if (contentPresenter != null && contentPresenter.Content is VariableHierarchyObject)
                    {
                        VarHierarchyObjectControlFocusWorkaround(contentPresenter);
                    }
                    else
                    {
                        uiElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    }
                }

                e.Handled = true;
            }
            else if (e.Key == Key.Return && Keyboard.Modifiers == ModifierKeys.Control)
            {
                var focusedControl = FocusManager.GetFocusedElement(this);

                // Focus moves into the OK/Cancel control only while OK can execute.
                if (OkAndCancelButtonCtrl.OkCommand.CanExecute(null))
                {
                    OkAndCancelButtonCtrl.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
                }

                //If an image button wasn't focused when Ctrl + Enter was pressed, restore focus back on the originally focused item
                if(!(focusedControl is ImageButton) && focusedControl != null)
                {
                    focusedControl.Focus();
                }
            }
        }

        #region Helpers

        /// <summary>
        /// Returns the container of the first item that is either not a Variable or a visible
        /// Variable, or null if there is none.
        /// </summary>
        private UIElement GetFirstVisibleVariableControl()
        {
            if (ListOfDifferentVariableControls == null || !ListOfDifferentVariableControls.HasItems)
            {
                return null;
            }

            UIElement uiElement = null;

            // Searching from the start matters because hidden variables could otherwise leave
            // focus on the last visible item.
            for (int index = 0; index < ListOfDifferentVariableControls.Items.Count; index++)
            {
                var container = (UIElement)ListOfDifferentVariableControls.ItemContainerGenerator.ContainerFromIndex(index);

                //not a regular variable -> set
                var variable = ListOfDifferentVariableControls.Items[index] as Variable;
                if (variable == null || variable.Visibility)
                {
                    uiElement = container;
                    break;
                }
            }

            return uiElement;
        }

        /// <summary>
        /// Finds the item holding keyboard focus, then returns the nearest earlier item that is not
        /// a hidden Variable. Example: items 0 to 3, focus in 2, item 1 hidden, so item 0 is
        /// returned.
        /// </summary>
        private UIElement GetPreviousVariableControl()
        {
            if (ListOfDifferentVariableControls == null || !ListOfDifferentVariableControls.HasItems)
            {
                return null;
            }

            bool goPastCurrentItem = false;
            UIElement uiElement = null;

            //loop the list in reverse direction to find the previous element. The '-1' ensures that the review
            //starts from the last item
            for (int index = ListOfDifferentVariableControls.Items.Count - 1; index >= 0; index--)
            {
                var container = (UIElement)ListOfDifferentVariableControls.ItemContainerGenerator.ContainerFromIndex(index);

                //start looking from here
                if (goPastCurrentItem)
                {
                    //not a regular variable -> set
                    var variable = ListOfDifferentVariableControls.Items[index] as Variable;
                    if (variable != null && variable.Visibility == false)
                    {
                        continue;
                    }

                    uiElement = container;
                    break;
                }

                if (container.IsKeyboardFocusWithin)
                {
                    goPastCurrentItem = true;
                }
            }

            //check if the current selection can help if the focus wasn't found
            if (uiElement == null && !goPastCurrentItem)
            {
                uiElement = GetCurrentlySelectedVariableControl();
            }

            //select the last element in case focus var isn't found
            if (uiElement == null)
            {
                var index = ListOfDifferentVariableControls.Items.Count - 1;
                for (int checkedIndex = ListOfDifferentVariableControls.Items.Count - 1; checkedIndex >= 0; checkedIndex--)
                {
                    var variable = ListOfDifferentVariableControls.Items[checkedIndex] as Variable;
                    if (variable != null && variable.Visibility)
                    {
                        index = checkedIndex;
                        break;
                    }
                }

                uiElement = (UIElement)ListOfDifferentVariableControls.ItemContainerGenerator.ContainerFromIndex(index);
            }

            return uiElement;
        }

        /// <summary>
        /// Mirror of GetPreviousVariableControl going forward. Focus in the last item wraps to the
        /// first visible Variable, or to index 0 if there is none.
        /// </summary>
        private UIElement GetNextVariableControl()
        {
            if (ListOfDifferentVariableControls == null || !ListOfDifferentVariableControls.HasItems)
            {
                return null;
            }

            bool goPastCurrentItem = false;
            UIElement uiElement = null;

            //loop the list in forwards direction
            for (int index = 0; index < ListOfDifferentVariableControls.Items.Count; index++)
            {
                var container = (UIElement)ListOfDifferentVariableControls.ItemContainerGenerator.ContainerFromIndex(index);

                //start looking from here
                if (goPastCurrentItem)
                {
                    //not a regular variable -> set
                    var variable = ListOfDifferentVariableControls.Items[index] as Variable;
                    if (variable != null && variable.Visibility == false)
                    {
                        continue;
                    }

                    uiElement = container;
                    break;
                }

                if (container.IsKeyboardFocusWithin)
                {
                    goPastCurrentItem = true;
                }
            }

            //check if the current selection can help if the focus wasn't found
            if (uiElement == null && !goPastCurrentItem)
            {
                uiElement = GetCurrentlySelectedVariableControl();
            }

            //select the first element in case focus var isn't found
            if (uiElement == null)
            {
                var index = 0;
                for (int checkedIndex = 0; checkedIndex < ListOfDifferentVariableControls.Items.Count; checkedIndex++)
                {
                    var variable = ListOfDifferentVariableControls.Items[checkedIndex] as Variable;
                    if (variable != null && variable.Visibility)
                    {
                        index = checkedIndex;
                        break;
                    }
                }

                uiElement = (UIElement)ListOfDifferentVariableControls.ItemContainerGenerator.ContainerFromIndex(index);
            }

            return uiElement;
        }

        /// <summary>
        /// Maps the summary list's selected item to its container in the variable list. It returns
        /// null when nothing is selected or no container exists for that item.
        /// </summary>
        private UIElement GetCurrentlySelectedVariableControl()
        {
            if (ListOfDifferentVariableControls == null || !ListOfDifferentVariableControls.HasItems)
            {
                return null;
            }

            var selectedItem = SummaryListView.SelectedItem;
            return ListOfDifferentVariableControls.ItemContainerGenerator.ContainerFromItem(selectedItem) as FrameworkElement;
        }

        /// <summary>
        /// Focuses the template part named PART_EditableTextBox inside the presenter; the name must
        /// match the control template.
        /// </summary>
        private void VarHierarchyObjectControlFocusWorkaround(ContentPresenter iContentPresenter)
        {
            if (iContentPresenter == null)
            {
                return;
            }

            //need to move the focus to a child item so maually find it and set focus there
            TextBox textBox = VisualTreeUtilities.FindChildByName<TextBox>(iContentPresenter, "PART_EditableTextBox");
            textBox.Focus();
        }

        #endregion

        #region Select and focus current variable

        private void SummaryListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedValue = SummaryListView.SelectedValue;
            if (selectedValue != null)
            {
                ((ItemsControl)ListOfDifferentVariableControls).ScrollIntoView(selectedValue);
            }
        }

        private void SummaryListView_KeyDown(object sender, KeyEventArgs e)
        {
            // no items, no stepping is done
            if (ListOfDifferentVariableControls == null || !ListOfDifferentVariableControls.HasItems)
            {
                return;
            }

            // handles: step forward using tab
            if (e.Key == Key.Tab && Keyboard.Modifiers == ModifierKeys.None)
            {
                FocusCurrentlyHighlightedVariableControl();
            }
        }

        private void SummaryListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // no items, no stepping is done
            if (ListOfDifferentVariableControls == null || !ListOfDifferentVariableControls.HasItems)
            {
                return;
            }

            // The double-click counts as handled only for the left button and only when focus
            // actually moved.
            e.Handled = e.ChangedButton == MouseButton.Left && FocusCurrentlyHighlightedVariableControl();
        }

        private bool FocusCurrentlyHighlightedVariableControl()
        {
            // no items, no stepping is done
            if (ListOfDifferentVariableControls == null || !ListOfDifferentVariableControls.HasItems)
            {
                return false;
            }

            var uiElement = GetCurrentlySelectedVariableControl();
            if (uiElement == null)
            {
                return false;
            }

            // direction doesn't matter here, but scrolling has bugs that shows that while scrolling with next I get no artifacts
            return uiElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        #endregion

        /// <summary>
        /// Make sure the ListOfDifferentVariables gets sufficient focus, validation errors at first elements inside this list can move scrolling in a wrong position
        /// </summary>
        private void ListOfDifferentVariableControls_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.OriginalSource != null && e.OriginalSource is FrameworkElement)
            {
                FrameworkElement clickedControl = (FrameworkElement)e.OriginalSource;
                if (!clickedControl.IsKeyboardFocusWithin)
                {
                    // Focus is moved only when the clicked element does not already contain it,
                    // and the click counts as handled only when the move succeeded.
                    e.Handled = clickedControl.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }
        }

        /// <summary>
        /// Arrow keys step focus with no modifier or with Ctrl alone: Up and Left go to the
        /// previous element, Right and Down to the next. While the drop-down is open, the arrows
        /// are left to the combo box for choosing items.
        /// </summary>
        private void ActionComboBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // handles: step one item forward and back with keyboard, but not when combobox is dropped down
            if (Keyboard.Modifiers == ModifierKeys.None || Keyboard.Modifiers == ModifierKeys.Control)
            {
                if (ActionComboBox.IsDropDownOpen)
                {
                    return;
                }

                var focusedControl = sender as FrameworkElement;
                if (focusedControl == null)
                {
                    return;
                }

                switch (e.Key)
                {
                    case Key.Up:
                        focusedControl.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                        e.Handled = true;
                        break;
                    //based on customers choice, left and up shall behave the same
                    case Key.Left:
                        focusedControl.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                        e.Handled = true;
                        break;
                    //based on customers choice, right and down shall behave the same
                    case Key.Right:
                        focusedControl.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                        e.Handled = true;
                        break;
                    case Key.Down:
                        focusedControl.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                        e.Handled = true;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
    }
}
