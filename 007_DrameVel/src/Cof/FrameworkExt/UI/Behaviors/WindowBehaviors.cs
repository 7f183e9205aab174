/*
 * Attached properties that change how a Window behaves: they hide its minimize, maximize and close
 * buttons through Win32 calls, activate it whenever it becomes visible, and pick an icon from
 * FrameworkGlobals.CofOfficeApplication. They can also close the window on Escape and drop
 * SizeToContent after the first render. Each change callback acts only when the target is a
 * Window, and most of them wire event handlers through WeakEventManager. The button settings need
 * a native handle, so they are applied at once when the handle exists and otherwise on
 * SourceInitialized. The window's first minimize and maximize style bits are kept in
 * OriginalButtonStyle so that a later re-enable can restore them.
 */
using System;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace DrameVel.Cof.FrameworkExt.UI.Behaviors
{
    public class WindowBehaviors
    {
        #region Properties

        /// <summary>
        /// All three button properties share one callback that rereads all three values, so any
        /// change reapplies the whole combination.
        /// </summary>
        public static readonly DependencyProperty DisableMinimizeButtonProperty =
            DependencyProperty.RegisterAttached("DisableMinimizeButton", typeof(bool), typeof(WindowBehaviors), new PropertyMetadata(false, ButtonEnablementPropertyChanged));

        public static readonly DependencyProperty DisableCloseButtonProperty =
            DependencyProperty.RegisterAttached("DisableCloseButton", typeof(bool), typeof(WindowBehaviors), new PropertyMetadata(false, ButtonEnablementPropertyChanged));

        public static readonly DependencyProperty DisableMaximizeButtonProperty =
            DependencyProperty.RegisterAttached("DisableMaximizeButton", typeof(bool), typeof(WindowBehaviors), new PropertyMetadata(false, ButtonEnablementPropertyChanged));

        public static bool GetDisableMinimizeButton(DependencyObject obj) { return (bool)obj.GetValue(DisableMinimizeButtonProperty); }

        public static void SetDisableMinimizeButton(DependencyObject obj, bool value) { obj.SetValue(DisableMinimizeButtonProperty, value); }

        public static bool GetDisableMaximizeButton(DependencyObject obj) { return (bool)obj.GetValue(DisableMaximizeButtonProperty); }

        public static void SetDisableMaximizeButton(DependencyObject obj, bool value) { obj.SetValue(DisableMaximizeButtonProperty, value); }

        public static bool GetDisableCloseButton(DependencyObject obj) { return (bool)obj.GetValue(DisableCloseButtonProperty); }

        public static void SetDisableCloseButton(DependencyObject obj, bool value) { obj.SetValue(DisableCloseButtonProperty, value); }

        public static readonly DependencyProperty ActivateWindowProperty =
            DependencyProperty.RegisterAttached("ActivateWindow", typeof(bool), typeof(WindowBehaviors), new PropertyMetadata(false, ActivateWindowPropertyChanged));

        public static bool GetActivateWindow(DependencyObject obj) { return (bool)obj.GetValue(ActivateWindowProperty); }

        public static void SetActivateWindow(DependencyObject obj, bool value) { obj.SetValue(ActivateWindowProperty, value); }

        public static readonly DependencyProperty UseAoIconProperty =
            DependencyProperty.RegisterAttached("UseAoIcon", typeof(bool), typeof(WindowBehaviors), new PropertyMetadata(false, UseAoIconPropertyChanged));

        public static readonly DependencyProperty EscapeKeyClosesWindowProperty =
            DependencyProperty.RegisterAttached("EscapeKeyClosesWindow", typeof(bool), typeof(WindowBehaviors), new FrameworkPropertyMetadata(false, OnEscapeKeyClosesWindowPropertyChanged));

        public static readonly DependencyProperty DisableSizeToContentAfterContentRenderedProperty =
            DependencyProperty.RegisterAttached("DisableSizeToContentAfterContentRendered", typeof(bool), typeof(WindowBehaviors), new FrameworkPropertyMetadata(false, OnDisableSizeToContentAfterContentRenderedPropertyChanged));

        /// <summary>
        /// Private per-window store of the minimize and maximize bits the window had when it was
        /// first handled. It is int? so that null can mean not yet recorded.
        /// </summary>
        private static readonly DependencyProperty OriginalButtonStyleProperty =
            DependencyProperty.RegisterAttached("OriginalButtonStyle", typeof(int?), typeof(WindowBehaviors), new PropertyMetadata(null));

        #endregion

        #region Interop Windows API

        /// <summary>
        /// Win32 constants used with GetWindowLong and SetWindowLong on the window style, and with
        /// RemoveMenu on the system menu.
        /// </summary>
        private const int GWL_STYLE = -16;

        private const int WS_MAXIMIZEBOX = unchecked((int)0x00010000);

        private const int WS_MINIMIZEBOX = unchecked((int)0x00020000);

        private const int WS_CLOSE = unchecked((int)0x0000F060);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hwnd, int index, int value);

        [DllImport("user32.dll", EntryPoint = "RemoveMenu")]
        private static extern uint RemoveMenu(IntPtr hMenu, uint nPosition, uint wFlags);

        [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        #endregion

        #region Logic

        /// <summary>
        /// Uses a direct += subscription. The callback runs only when the value actually changes,
        /// so setting true twice does not add the handler twice.
        /// </summary>
        private static void ActivateWindowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((d is Window window) && (e.NewValue is bool activate))
            {
                if (activate)
                {
                    window.IsVisibleChanged += WindowIsVisibleChanged;
                }
                else
                {
                    window.IsVisibleChanged -= WindowIsVisibleChanged;
                }
            }
        }

        /// <summary>
        /// Runs on every change of IsVisible and calls Activate each time the window becomes
        /// visible; a failure is logged as a warning instead of thrown.
        /// </summary>
        private static void WindowIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if ((sender is Window window) && (e.NewValue is bool isVisible))
                {
                    if (isVisible)
                    {
                        window.Activate();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Warn(FrameworkLogCategory.Default, "Could not activate Window. Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Applies the button settings right away if the window already has a native handle. Before
        /// the window is shown there is no handle yet, so the work waits for SourceInitialized.
        /// </summary>
        private static void ButtonEnablementPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is Window window))
            {
                return;
            }

            WindowInteropHelper windowCopy;
            windowCopy = new WindowInteropHelper(window);

            if (windowCopy.Handle != IntPtr.Zero)
            {
                EnableOrDisableButtons(window, windowCopy.Handle);
                return;
            }

            // Removing before adding keeps a single subscription when several button properties
            // are set before the handle exists, since each of them calls this method.
            WeakEventManager<Window, EventArgs>.RemoveHandler(window, "SourceInitialized", WindowSourceInitializedForButtons);
            WeakEventManager<Window, EventArgs>.AddHandler(window, "SourceInitialized", WindowSourceInitializedForButtons);
        }

        private static void WindowSourceInitializedForButtons(object sender, EventArgs e)
        {
            if (!(sender is Window window))
            {
                return;
            }

            WindowInteropHelper windowCopy;
            windowCopy = new WindowInteropHelper(window);

            if (windowCopy.Handle == IntPtr.Zero)
            {
                // EnsureHandle covers the case where the handle is still zero, so the style calls
                // below act on a real window.
                windowCopy.EnsureHandle();
            }

            EnableOrDisableButtons(window, windowCopy.Handle);

            // Unsubscribing makes this a one-time step; later property changes take the direct
            // path in ButtonEnablementPropertyChanged because the handle then exists.
            WeakEventManager<Window, EventArgs>.RemoveHandler(window, "SourceInitialized", WindowSourceInitializedForButtons);
        }

        /// <summary>
        /// Enables or disables the menu box buttons (minimize and maximize) of a Window if required.
        /// </summary>
        /// <param name="window"></param>
        /// <param name="hwnd"></param>
        private static void EnableOrDisableButtons(Window window, IntPtr hwnd)
        {
            try
            {
                if (IntPtr.Zero == hwnd)
                {
                    TraceLog.Warn(FrameworkLogCategory.Default, "Could not change minimize / maximize button enablement and visibility. IntPtr Zero.");
                    return;
                }

                // The close item is only removed here; clearing DisableCloseButton later does not
                // put it back, because no code in this class restores the system menu.
                if (GetDisableCloseButton(window))
                {
                    IntPtr systemMenu = GetSystemMenu(hwnd, false);
                    RemoveMenu(systemMenu, WS_CLOSE, 0);
                }

                // The style is read once and every branch below writes a value computed from it;
                // in each of the four combinations exactly one SetWindowLong call runs.
                int windowStyle = GetWindowLong(hwnd, GWL_STYLE);
                // The bits are recorded only on the first run, keeping just the two box bits. A
                // style with both boxes gives WS_MAXIMIZEBOX | WS_MINIMIZEBOX (0x00030000), and
                // later runs reuse that value even after the live style has lost those bits.
                if (window.GetValue(OriginalButtonStyleProperty) == null)
                {
                    window.SetValue(OriginalButtonStyleProperty, windowStyle & (WS_MAXIMIZEBOX | WS_MINIMIZEBOX));
                }

                int originalButtonStyle = (int)window.GetValue(OriginalButtonStyleProperty);
                bool disableMinimizeButton = GetDisableMinimizeButton(window);
                bool disableMaximizeButton = GetDisableMaximizeButton(window);

                // When neither button is disabled the bits the window first had are set back,
                // undoing an earlier disable.
                if (!disableMinimizeButton && !disableMaximizeButton)
                {
                    SetWindowLong(hwnd, GWL_STYLE, windowStyle | originalButtonStyle);
                }

                if (disableMinimizeButton && disableMaximizeButton)
                {
                    SetWindowLong(hwnd, GWL_STYLE, windowStyle & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX);
                }
                else if (disableMinimizeButton)
                {
                    // & binds tighter than |, so this is the style without minimize plus maximize;
                    // the maximize box is switched on even if the window did not have it at first.
                    SetWindowLong(hwnd, GWL_STYLE, windowStyle & ~WS_MINIMIZEBOX | WS_MAXIMIZEBOX);
                }
                else if (disableMaximizeButton)
                {
                    // Mirrors the minimize-only case: maximize is removed and minimize is forced
                    // on.
                    SetWindowLong(hwnd, GWL_STYLE, windowStyle & ~WS_MAXIMIZEBOX | WS_MINIMIZEBOX);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex, "Exception occured during change of minimize / maximize button enablement and visibility.");
            }
        }

        public static void SetUseAoIcon(DependencyObject element, bool value)
        {
            element.SetValue(UseAoIconProperty, value);
        }

        public static bool GetUseAoIcon(DependencyObject element)
        {
            return (bool)element.GetValue(UseAoIconProperty);
        }

        /// <summary>
        /// The direct cast throws for a non-Window target. Like every other failure in this
        /// callback, that exception is caught and logged as an error, not rethrown.
        /// </summary>
        private static void UseAoIconPropertyChanged(
            DependencyObject iDependencyObject,
            DependencyPropertyChangedEventArgs iDependencyPropertyChangedEventArgs)
        {
            try
            {
                var window = (Window)iDependencyObject;
                if (!(iDependencyPropertyChangedEventArgs.NewValue is bool))
                {
                    throw new ArgumentException("value is not valid. UseAoIcon value must be boolean", nameof(iDependencyPropertyChangedEventArgs));
                }

                // false sets Icon to null without looking at the Office application.
                if ((bool)iDependencyPropertyChangedEventArgs.NewValue == false)
                {
                    window.Icon = null;
                }
                else if (FrameworkGlobals.CofOfficeApplication == null)
                {
                    TraceLog.Warn(FrameworkLogCategory.Default, "CofApplication isn't available, no icon is set.");
                }
                else
                {
                    // Each known application maps to an .ico stored as a resource in the
                    // FrameworkExt assembly, loaded through BitmapFrame.Create; an exception
                    // thrown while loading ends in the catch below.
                    switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                    {
                        case OfficeApplicationEnum.Excel:
#pragma warning disable S1075
                            var excelUri = new Uri("pack://application:,,,/FrameworkExt;component/UI/Icons/AaoXls32.ico");
#pragma warning restore S1075
                            window.Icon = BitmapFrame.Create(excelUri);
                            break;
                        case OfficeApplicationEnum.Word:
#pragma warning disable S1075
                            var wordUri = new Uri("pack://application:,,,/FrameworkExt;component/UI/Icons/AaoWord32.ico");
#pragma warning restore S1075
                            window.Icon = BitmapFrame.Create(wordUri);
                            break;
                        case OfficeApplicationEnum.PowerPoint:
#pragma warning disable S1075
                            var powerpointUri = new Uri("pack://application:,,,/FrameworkExt;component/UI/Icons/AaoPpt32.ico");
#pragma warning restore S1075
                            window.Icon = BitmapFrame.Create(powerpointUri);
                            break;
                        default:
                            // Unknown application types are only logged at verbose level and leave
                            // the icon unchanged.
                            TraceLog.Verbose(FrameworkLogCategory.Default, $"Couldn't set icon for Office application type. Office Application Type unknown: {FrameworkGlobals.CofOfficeApplication.OfficeApplication}");
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                TraceLog.Error(FrameworkLogCategory.Default, exception, "Exception occured during setting icon for dialog.");
            }
        }

        public static bool GetEscapeKeyClosesWindow(DependencyObject element)
        {
            return (bool)element.GetValue(EscapeKeyClosesWindowProperty);
        }

        public static void SetEscapeKeyClosesWindow(DependencyObject element, bool value)
        {
            element.SetValue(EscapeKeyClosesWindowProperty, value);
        }

        /// <summary>
        /// This callback has no try/catch, so the ArgumentException for a non-bool value propagates
        /// out of the property change.
        /// </summary>
        private static void OnEscapeKeyClosesWindowPropertyChanged(DependencyObject element, DependencyPropertyChangedEventArgs iDependencyPropertyChangedEventArgs)
        {
            if (!(iDependencyPropertyChangedEventArgs.NewValue is bool))
            {
                throw new ArgumentException("value is not valid. EscapeKeyClosesWindow value must be boolean", nameof(iDependencyPropertyChangedEventArgs));
            }

            if (element is Window window)
            {
                if ((bool)iDependencyPropertyChangedEventArgs.NewValue)
                {
                    // The subscription is to the bubbling KeyDown event, so a focused control that
                    // marks Escape handled first keeps the window open; the Handled check in the
                    // handler returns early in that case.
                    WeakEventManager<Window, KeyEventArgs>.AddHandler(window, "KeyDown", Window_PreviewKeyDown);
                }
                else
                {
                    WeakEventManager<Window, KeyEventArgs>.RemoveHandler(window, "KeyDown", Window_PreviewKeyDown);
                }
            }
        }

        private static void Window_PreviewKeyDown(object sender, KeyEventArgs iKeyEventArgs)
        {
            if (iKeyEventArgs.Handled)
            {
                return;
            }

            if (iKeyEventArgs.Key == Key.Escape)
            {
                if (sender is Window window)
                {
                    window.Close();
                }
            }
        }

        public static bool GetDisableSizeToContentAfterContentRendered(DependencyObject element)
        {
            return (bool)element.GetValue(DisableSizeToContentAfterContentRenderedProperty);
        }

        public static void SetDisableSizeToContentAfterContentRendered(DependencyObject element, bool value)
        {
            element.SetValue(DisableSizeToContentAfterContentRenderedProperty, value);
        }

        private static void OnDisableSizeToContentAfterContentRenderedPropertyChanged(DependencyObject element, DependencyPropertyChangedEventArgs eventArgs)
        {
            if (!(eventArgs.NewValue is bool))
            {
                throw new ArgumentException("value is not valid. DisableSizeToContentAfterContentRendered value must be boolean", nameof(eventArgs));
            }

            if (element is Window window)
            {
                if ((bool)eventArgs.NewValue)
                {
                    // ContentRendered comes after the window's first render, so by then
                    // SizeToContent has already sized the window to its content.
                    WeakEventManager<Window, EventArgs>.AddHandler(window, "ContentRendered", ContentRenderedForDisableSizeToContent);
                }
                else
                {
                    WeakEventManager<Window, EventArgs>.RemoveHandler(window, "ContentRendered", ContentRenderedForDisableSizeToContent);
                }
            }
        }

        private static void ContentRenderedForDisableSizeToContent(object sender, EventArgs eventArgs)
        {
            if (sender is Window window)
            {
                // ClearValue removes the local SizeToContent value, so the property falls back to
                // a style value or the default Manual. The window keeps its current size, and
                // later content changes no longer resize it.
                window.ClearValue(Window.SizeToContentProperty);
                // Removing the handler makes this a one-time step for the window.
                WeakEventManager<Window, EventArgs>.RemoveHandler(window, "ContentRendered", ContentRenderedForDisableSizeToContent);
            }
        }

        #endregion
    }
}
