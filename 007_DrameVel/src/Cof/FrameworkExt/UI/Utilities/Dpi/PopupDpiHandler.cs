/*
 * Attaches tooltip and context-menu opening handlers to every FrameworkElement in a
 * DpiAwareWindow's visual tree, and when a popup opens it sets a ScaleTransform layout transform
 * on it equal to the window's current content scale factor. The first full scan waits for the
 * window's Loaded event. After that, VisualAdded and VisualRemoved keep the subscriptions in step
 * with the tree, and changes to an ItemsControl's item collection trigger a rescan of that
 * control. The subscribed elements, the collection-to-control map and the loaded and disposed
 * flags are the shared state. All tree and handler work is marshalled through InvokeDispatcher
 * onto the application dispatcher, and Dispose detaches every handler.
 */
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.FrameworkExt.UI.AttachedProperties;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi
{
    /// <summary>
    /// This class adjusts FrameworkElements in ContextMenus and ToolTips to the DPI settings of the parent window.The parent window sets its own DPI awareness
    /// mode independently of the DpiAwarenessMode of this assembly.
    /// To adjust the DPI this class scales the controls if the scale factors of the (To be scaled) control and the parent window do not match.
    /// This class is basically mirroring the behavior of the WPF DPI virtualization. It however, applies this behavior to UI elements in ContexMenus and ToolTips.
    /// Custom render scaling factors as set per property GdipWindow.ContentScaleFactor (Titlebar) are not supported.
    /// </summary>
    internal class PopupDpiHandler : IChildControlDpiHandler, IDisposable
    {
        /// <summary>
        /// Read by ScaleControl for the current and initial DPI and the scale factor. It is nulled
        /// in Dispose.
        /// </summary>
        private DpiAwareWindow _window;
        /// <summary>
        /// Set in the finally block of WindowLoaded, so it becomes true even if the initial scan
        /// throws. Until then, VisualAdded ignores additions because the Loaded scan will cover
        /// them.
        /// </summary>
        private bool _windowLoadedExecuted;
        /// <summary>
        /// Every element currently subscribed. It is used for the duplicate check in
        /// AddEventHandlers and for unsubscribing in Dispose. Because it is a List, each Contains
        /// check is a linear search.
        /// </summary>
        private readonly List<FrameworkElement> _elementsWithEventHandlers = new List<FrameworkElement>();
        /// <summary>
        /// CollectionChanged reports the ItemCollection as sender, so this maps each collection
        /// back to the ItemsControl whose subtree must be rescanned.
        /// </summary>
        private readonly Dictionary<ItemCollection, FrameworkElement> _itemCollectionMapping = new Dictionary<ItemCollection, FrameworkElement>();
        private bool _disposed;

        /// <summary>Initializes a new instance of the <see cref="PopupDpiHandler"/> class.</summary>
        /// <param name="window">Window which contains this this PopupDpiHandler</param>
        public PopupDpiHandler(DpiAwareWindow window)
        {
            _window = window;
            // Subscribes through WeakEventManager so the window's event does not hold a strong
            // reference to this handler.
            InvokeDispatcher(() => { WeakEventManager<Window, RoutedEventArgs>.AddHandler(_window, nameof(Window.Loaded), WindowLoaded); });
        }

        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The scan runs on the dispatcher. The Loaded handler is removed in finally, so
                // the full-tree scan is attempted at most once, whether or not it succeeds.
                InvokeDispatcher(() =>
                {
                    try
                    {
                        InitializeEventHandlers();
                    }
                    finally
                    {
                        WeakEventManager<Window, RoutedEventArgs>.RemoveHandler(_window, nameof(Window.Loaded), WindowLoaded);
                        _windowLoadedExecuted = true;
                    }
                });
            }
            catch (Exception exception)
            {
                // Failures are only logged, so a DPI problem never breaks window loading.
                TraceLog.WarnWithDebugInfo(FrameworkLogCategory.Dpi, exception, "Exception in WindowLoaded");
            }
        }

        #region Internal

        #region WeakEventHandler

        private void InitializeEventHandlers()
        {
            // The duplicate check is skipped here because VisualAdded returns before load, so the
            // list is still empty. This avoids a linear Contains for every element of the initial
            // scan.
            foreach (FrameworkElement child in _window.GetChildrenOfVisualTree<FrameworkElement>())
            {
                AddEventHandlers(child, containsCheck: false);
            }
        }

        /// <summary>
        /// Throws on null. With containsCheck true, an element already in the list is left
        /// untouched, so repeated scans of the same subtree do not subscribe twice.
        /// </summary>
        private void AddEventHandlers(FrameworkElement frameworkElement, bool containsCheck = true)
        {
            if (frameworkElement == null)
            {
                throw new ArgumentNullException(nameof(frameworkElement));
            }

            if (containsCheck && _elementsWithEventHandlers.Contains(frameworkElement))
            {
                return;
            }

            // Runs before the ContextMenuOpening subscription so a TextBox without a menu gets
            // one, which ContextMenuOpening then has to scale.
            if (frameworkElement is TextBox textBox)
            {
                ApplyWorkaroundToTextBoxContextMenu(textBox);
            }

            // Items of an ItemsControl can appear later, so its collection is watched for
            // additions that need new subscriptions.
            if (frameworkElement is ItemsControl itemsControl)
            {
                AddItemsControlEventHandlers(itemsControl);
            }

            WeakEventManager<FrameworkElement, ToolTipEventArgs>.AddHandler(frameworkElement, nameof(FrameworkElement.ToolTipOpening), ToolTipOpening);
            WeakEventManager<FrameworkElement, ContextMenuEventArgs>.AddHandler(frameworkElement, nameof(FrameworkElement.ContextMenuOpening), ContextMenuOpening);
            // Recorded only after both subscriptions succeed.
            _elementsWithEventHandlers.Add(frameworkElement);
        }

        /// <summary>
        /// No containment check is made. Removing an element that was never subscribed only leaves
        /// the list unchanged; an ItemsControl also loses its collection watcher.
        /// </summary>
        private void RemoveEventHandlers(FrameworkElement frameworkElement)
        {
            WeakEventManager<FrameworkElement, ToolTipEventArgs>.RemoveHandler(frameworkElement, nameof(FrameworkElement.ToolTipOpening), ToolTipOpening);
            WeakEventManager<FrameworkElement, ContextMenuEventArgs>.RemoveHandler(frameworkElement, nameof(FrameworkElement.ContextMenuOpening), ContextMenuOpening);
            _elementsWithEventHandlers.Remove(frameworkElement);
            if (frameworkElement is ItemsControl itemsControl)
            {
                RemoveItemsControlsEventHandler(itemsControl);
            }
        }

        private void AddItemsControlEventHandlers(ItemsControl itemsControl)
        {
            // A collection already in the map is ignored, so repeated calls for the same control
            // add only one CollectionChanged handler.
            if (_itemCollectionMapping.ContainsKey(itemsControl.Items))
            {
                return;
            }

            WeakEventManager<INotifyCollectionChanged, NotifyCollectionChangedEventArgs>.AddHandler(itemsControl.Items, nameof(INotifyCollectionChanged.CollectionChanged), ItemsControlCollectionChanged);
            _itemCollectionMapping.Add(itemsControl.Items, itemsControl);
        }

        private void RemoveItemsControlsEventHandler(ItemsControl itemsControl)
        {
            // Collections that were never mapped are skipped, so this is safe to call for any
            // ItemsControl.
            if (!_itemCollectionMapping.ContainsKey(itemsControl.Items))
            {
                return;
            }

            WeakEventManager<INotifyCollectionChanged, NotifyCollectionChangedEventArgs>.RemoveHandler(itemsControl.Items, nameof(INotifyCollectionChanged.CollectionChanged), ItemsControlCollectionChanged);
            _itemCollectionMapping.Remove(itemsControl.Items);
        }

        #endregion WeakEventHandler

        #region EventHandler

        private void ItemsControlCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // Move and Remove bring in no new elements. Add, Replace and Reset fall through to
                // a rescan.
                if (e.Action == NotifyCollectionChangedAction.Move || e.Action == NotifyCollectionChangedAction.Remove)
                {
                    return;
                }

                if (!(sender is ItemCollection itemCollection))
                {
                    return;
                }

                if (!_itemCollectionMapping.TryGetValue(itemCollection, out FrameworkElement frameworkElement))
                {
                    return;
                }

                // Rescans the whole subtree of the owning control. AddEventHandlers runs with its
                // duplicate check on, so elements that are already subscribed are skipped and only
                // new ones are added.
                foreach (FrameworkElement child in frameworkElement.GetChildrenOfVisualTree<FrameworkElement>())
                {
                    AddEventHandlers(child);
                }
            }
            catch (Exception exception)
            {
                TraceLog.WarnWithDebugInfo(FrameworkLogCategory.Dpi, exception, "Exception in ItemsControlCollectionChanged");
            }
        }

        private void ToolTipOpening(object sender, ToolTipEventArgs eventArgs)
        {
            try
            {
                if (!(sender is FrameworkElement frameworkElement))
                {
                    return;
                }

                // A null ToolTip means there is nothing to show, so nothing is wrapped or scaled.
                if (frameworkElement.ToolTip == null)
                {
                    return;
                }

                // The layout transform must sit on a ToolTip control, so plain tooltip content is
                // first wrapped in one by GetOrCreateToolTipControl.
                ToolTip toolTipControl = GetOrCreateToolTipControl(frameworkElement);
                InvokeDispatcher(() => { ScaleControl(toolTipControl); });
            }
            catch (Exception exception)
            {
                TraceLog.WarnWithDebugInfo(FrameworkLogCategory.Dpi, exception, "Exception in ToolTipOpening");
            }
        }

        private void ContextMenuOpening(object sender, ContextMenuEventArgs eventArgs)
        {
            try
            {
                if (!(sender is FrameworkElement frameworkElement))
                {
                    return;
                }

                if (frameworkElement.ContextMenu == null)
                {
                    return;
                }

                // The transform is set on the ContextMenu itself, which is the popup root, rather
                // than on the element that owns it.
                InvokeDispatcher(() => { ScaleControl(frameworkElement.ContextMenu); });
            }
            catch (Exception exception)
            {
                TraceLog.WarnWithDebugInfo(FrameworkLogCategory.Dpi, exception, "Exception in ContextMenuOpening");
            }
        }

        #endregion EventHandler

        #region HelperMethods

        /// <summary>
        /// Example with a ToolTip control already in place. If the DPI attached property holds a
        /// different ToolTip, that one replaces it. If the property holds other content such as
        /// "Save", that content becomes the control's Content, so values bound into the property
        /// stay current on every opening. If the property is null, the existing control is returned
        /// unchanged.
        /// </summary>
        private ToolTip GetOrCreateToolTipControl(FrameworkElement frameworkElement)
        {
            if (frameworkElement.ToolTip is ToolTip toolTipControl)
            {
                object toolTipValue = frameworkElement.GetValue(FrameworkElementProperties.ToolTipDpiBindingProperty);
                if (toolTipValue != null)
                {
                    if (toolTipValue is ToolTip toolTip)
                    {
                        if (toolTip != toolTipControl)
                        {
                            frameworkElement.ToolTip = toolTip;
                            return toolTip;
                        }
                    }
                    else
                    {
                        toolTipControl.Content = toolTipValue;
                    }
                }

                return toolTipControl;
            }

            // Plain content is wrapped. For example, ToolTip "Save" becomes a new ToolTip whose
            // Content is "Save".
            toolTipControl = new ToolTip { Content = frameworkElement.ToolTip };

            BindingExpression toolTipBindingExpression =
                BindingOperations.GetBindingExpression(frameworkElement, FrameworkElement.ToolTipProperty);
            BindingExpression toolTipDpiBindingExpression =
                BindingOperations.GetBindingExpression(frameworkElement, FrameworkElementProperties.ToolTipDpiBindingProperty);

            // Only path-based bindings are moved, and only once, because after the first move the
            // attached property already carries a binding.
            if (toolTipBindingExpression?.ParentBinding?.Path != null && toolTipDpiBindingExpression == null)
            {
                // The ToolTip binding is copied to the attached property and then cleared, so that
                // setting the ToolTip control below does not collide with it. Later updates to the
                // bound value then land in the attached property, which the ToolTip branch above
                // copies into Content.
                frameworkElement.SetBinding(FrameworkElementProperties.ToolTipDpiBindingProperty,
                    toolTipBindingExpression.ParentBinding);
                BindingOperations.ClearBinding(frameworkElement, FrameworkElement.ToolTipProperty);
            }

            frameworkElement.ToolTip = toolTipControl;
            return toolTipControl;
        }

        /// <summary>
        /// Store the workaround ContextMenu that allows copy/paste/select to the textBox property
        /// if the TextBox doesn't currently have a ContextMenu
        /// </summary>
        /// <param name="textBox"></param>
        private void ApplyWorkaroundToTextBoxContextMenu(TextBox textBox)
        {
            try
            {
                if (textBox.ContextMenu == null)
                {
                    textBox.ContextMenu = _window.FindResource("DefaultTextBoxContextMenu") as ContextMenu;
                }
            }
            catch (Exception exception)
            {
                TraceLog.Warn(FrameworkLogCategory.Dpi, exception, "Couldn't set default Context Menu for TextBox");
            }
        }

        /// <summary>
        /// Scale the visual to match the contentScaleFactor specified in the dpiAwareWindow given within the constructor.
        /// Scaling is done only if the ContentScaleFactor of the affected control is not the same as the ContentScaleFactor of the window.
        /// </summary>
        /// <param name="visual">Visual to scale or clear</param>
        private void ScaleControl(Visual visual)
        {
            if (visual == null)
            {
                throw new ArgumentNullException(nameof(visual));
            }

            // At the initial WPF DPI no scaling is needed. Clearing LayoutTransform also removes a
            // transform set by an earlier opening at another DPI, or any other LayoutTransform on
            // the visual.
            if (_window.CurrentDpi.Equals(_window.InitialWpfDpi))
            {
                visual.ClearValue(FrameworkElement.LayoutTransformProperty);
                return;
            }

            // For example, DpiScaleX and DpiScaleY of 1.25 give ScaleTransform(1.25, 1.25), so the
            // popup is laid out at 125 percent.
            var scale = new Point(_window.CurrentContentScaleFactor.DpiScaleX, _window.CurrentContentScaleFactor.DpiScaleY);
            var scaleTransform = new ScaleTransform(scale.X, scale.Y);
            // A layout transform is used, so the popup's measured size grows as well and it is not
            // clipped.
            visual.SetValue(FrameworkElement.LayoutTransformProperty, scaleTransform);
        }

        /// <summary>
        /// Called for each child added to the window after construction. It subscribes the child
        /// and all of its FrameworkElement descendants.
        /// </summary>
        public void VisualAdded(DependencyObject addedChild)
        {
            try
            {
                if (_disposed)
                {
                    // Thrown inside the try block, so after Dispose the call is only logged as a
                    // warning and the caller sees no exception.
                    throw new ObjectDisposedException(nameof(PopupDpiHandler), "PopupDpiHandler already disposed");
                }

                // if the window is not yet loaded, do not mangle through the children of the visual as this is O(n).
                // These children will be handled (once) inside the WindowLoaded event.
                // The window is not yet loaded when executing DpiAwareWindow.OnInitialized()
                if (!_windowLoadedExecuted)
                {
                    return;
                }

                InvokeDispatcher(() =>
                {
                    if (addedChild is FrameworkElement frameworkElementToAdd)
                    {
                        AddEventHandlers(frameworkElementToAdd);
                    }

                    // Descendants go through the duplicate check, so re-adding an already scanned
                    // subtree adds no extra handlers.
                    foreach (var child in addedChild.GetChildrenOfVisualTree<FrameworkElement>())
                    {
                        AddEventHandlers(child);
                    }
                });
            }
            catch (Exception exception)
            {
                TraceLog.WarnWithDebugInfo(FrameworkLogCategory.Dpi, exception, "PopupDpiHandler Exception in VisualAdded");
            }
        }

        /// <summary>
        /// Unlike VisualAdded, this does not wait for the window to load. Before load the list is
        /// empty and the removals do nothing to it.
        /// </summary>
        public void VisualRemoved(DependencyObject visualRemoved)
        {
            try
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException(nameof(PopupDpiHandler), "PopupDpiHandler already disposed");
                }

                InvokeDispatcher(() =>
                {
                    if (visualRemoved is FrameworkElement frameworkElement)
                    {
                        RemoveEventHandlers(frameworkElement);
                    }

                    foreach (var child in visualRemoved.GetChildrenOfVisualTree<FrameworkElement>())
                    {
                        // Each removed descendant is unsubscribed as well, including
                        // ItemsControls, whose collection watchers are also dropped from the map.
                        RemoveEventHandlers(child);
                    }
                });
            }
            catch (Exception exception)
            {
                TraceLog.WarnWithDebugInfo(FrameworkLogCategory.Dpi, exception, "PopupDpiHandler Exception in VisualRemoved");
            }
        }

        /// <summary>Dispatches the call to dispatcher of the Current application..</summary>
        /// <param name="action">The action which is dispatched.</param>
        private static void InvokeDispatcher(Action action)
        {
            // Dispatcher.Invoke is synchronous, so callers continue only after the action has run.
            // Without an application dispatcher, the action runs inline on the calling thread.
            if (Application.Current?.Dispatcher != null)
            {
                Application.Current.Dispatcher.Invoke(action);
            }
            else
            {
                action.Invoke();
            }
        }

        #endregion HelperMethods

        #endregion Internal

        #region IDisposable

        /// <summary>
        /// It is safe to call more than once, because every call after the first returns at once.
        /// </summary>
        public void Dispose()
        {
            // No Need to throw ObjectDisposedException when object is already disposed.
            // See https://msdn.microsoft.com/en-us/library/b1yfkh5e%28vs.90%29.aspx?f=255&MSPPError=-2147217396
            if (_disposed)
            {
                return;
            }

            try
            {
                // Unsubscribes every tracked element, every watched item collection and a
                // still-pending Loaded handler on the dispatcher thread.
                InvokeDispatcher(() =>
                {
                    foreach (FrameworkElement element in _elementsWithEventHandlers)
                    {
                        WeakEventManager<FrameworkElement, ToolTipEventArgs>.RemoveHandler(element, nameof(FrameworkElement.ToolTipOpening), ToolTipOpening);
                        WeakEventManager<FrameworkElement, ContextMenuEventArgs>.RemoveHandler(element, nameof(FrameworkElement.ContextMenuOpening), ContextMenuOpening);
                    }
                    foreach (var item in _itemCollectionMapping)
                    {
                        WeakEventManager<INotifyCollectionChanged, NotifyCollectionChangedEventArgs>.RemoveHandler(item.Key, nameof(INotifyCollectionChanged.CollectionChanged), ItemsControlCollectionChanged);
                    }
                    if (_window != null)
                    {
                        WeakEventManager<Window, RoutedEventArgs>.RemoveHandler(_window, nameof(Window.Loaded), WindowLoaded);
                    }
                });
                // Reached only if the dispatcher call did not throw. On failure the collections
                // keep their entries, but the handler is still marked disposed.
                _elementsWithEventHandlers.Clear();
                _itemCollectionMapping.Clear();
                _window = null;
            }
            catch (Exception exception)
            {
                TraceLog.WarnWithDebugInfo(FrameworkLogCategory.Dpi, exception, "PopupDpiHandler Exception in Dispose");
            }
            finally
            {
                // Set in finally, so even a failed Dispose blocks further VisualAdded and
                // VisualRemoved work.
                _disposed = true;
                GC.SuppressFinalize(this);
            }
        }

        #endregion IDisposable
    }
}
