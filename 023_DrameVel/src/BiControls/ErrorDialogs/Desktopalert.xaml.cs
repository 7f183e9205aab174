/*
 * Shows short-lived desktop notification windows at the bottom-left corner of an owner window.
 * Show runs under a static semaphore and records each alert in a static dictionary with the time
 * it opened, then closes the oldest unpinned alerts before it adds a new one. Each alert positions
 * itself when it loads, and a one-second timer then drives its stay-open and auto-close steps.
 * Clicks, Escape, the close button or focus moving to another window close it sooner.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using BiControls.ErrorDialogs.ViewModels;
using BiControls.Views.Dialogs;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using DrameVel.Cof.Framework;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.Interfaces.Office;
using Timer = System.Windows.Threading.DispatcherTimer;


namespace BiControls.ErrorDialogs
{
    public partial class DesktopAlert : BaseDialog
    {
        private int _counter;

        /// <summary>
        /// Set by OnClosing once WPF has started closing the window, so that Close does not call
        /// base.Close a second time.
        /// </summary>
        private volatile bool _isClosing;

        private readonly DesktopAlertViewModel _viewModel;
        private readonly Timer _timer;
        private static readonly SemaphoreSlim WaitHandler = new SemaphoreSlim(1, 1);

        private static readonly ConcurrentDictionary<DesktopAlert, DateTime> WindowsLookup =
            new ConcurrentDictionary<DesktopAlert, DateTime>();

        private DesktopAlert(DesktopAlertViewModel alertViewModel) : base()
        {
            InitializeComponent();
            _timer = new Timer(TimeSpan.FromSeconds(1), DispatcherPriority.Render, Timer_Ticked, Dispatcher);
            Loaded += Window_Loaded;
            Closing += OnClosing;
            DataContext = _viewModel = alertViewModel;
        }

        /// <summary>
        /// Hides Window.Close so that every closing path removes the alert from WindowsLookup and
        /// disposes it. Every exception is swallowed, so a repeated call does not throw.
        /// </summary>
        public new void Close()
        {
            try
            {
                WindowsLookup.TryRemove(this, out _);
                if (!_isClosing)
                {
                    base.Close();
                    _timer?.Stop();
                }

                Dispose();
            }
            catch (Exception)
            {
                // suppress
            }
        }

        internal static void Show(DesktopAlertViewModel alertViewModel)
        {
            var acquired = false;
            try
            {
                // Waits up to three seconds for the semaphore. If the wait times out, the alert is
                // still created, and the finally block releases only a semaphore that was actually
                // acquired.
                acquired = WaitHandler.Wait(TimeSpan.FromSeconds(3));

                var count = WindowsLookup.Count;
                // Example: with two alerts open, count is 2, so the oldest unpinned alert is
                // closed before the new one is added. Pinned alerts are never closed here, so more
                // than two can stay open.
                if (count > 1)
                {
                    CloseWindows(WindowsLookup.OrderBy(kvp => kvp.Value)
                        .Where(kvp => !kvp.Key._viewModel.IsPinned)
                        .Take(count - 1)
                        .Select(kvp => kvp.Key));
                }

                using (new DefaultWpfDpiContextBlock())
                {
                    var desktopAlert = new DesktopAlert(alertViewModel);
                    WindowsLookup[desktopAlert] = DateTime.Now;
                    desktopAlert.Show();
                }
            }
            finally
            {
                if (acquired)
                {
                    WaitHandler.Release();
                }
            }
        }

        private static void CloseWindows(IEnumerable<DesktopAlert> windows)
        {
            foreach (var window in windows)
            {
                window.Close();
                WindowsLookup.TryRemove(window, out _);
            }
        }

        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Closing -= OnClosing;
            _isClosing = true;
        }

        /// <summary>
        /// Example: the counter reaches 3 after about three seconds and clears PopupStaysOpen. At 8
        /// the timer stops for good, and the alert closes unless PopupStaysOpen was set back to
        /// true in the meantime. In that case the alert stays open until it is closed some other
        /// way.
        /// </summary>
        private void Timer_Ticked(object s, EventArgs e)
        {
            _counter++;

            // Allow user click on the notification, otherwise it will stay open forever if mouse pointer stays over it.
            if (_counter == 3)
            {
                _viewModel.PopupStaysOpen = false;
            }

            if (_counter < 8)
                return;

            if (_timer != null)
            {
                _timer.Tick -= Timer_Ticked;
                _timer.Stop();
            }

            if (!_viewModel.PopupStaysOpen)
                Close();
        }

        private void Window_Loaded(object s, EventArgs e)
        {
            Loaded -= Window_Loaded;

            try
            {
                var ownerHandle = _viewModel.Owner;
                var isMaximized = false;
                FrameworkGlobals.CofOfficeApplication?.OfficeWindowHelper.TryGetIsMaximized(out isMaximized);
                // On build 22000 or later (Windows 11), with an owner that is not maximised, the
                // alert is shifted 7 DIPs right and 7 up from the owner's corner. Otherwise the
                // offset is 0.
                var right = !isMaximized && Environment.OSVersion.Version.Build >= 22000 ? 7d : 0d;

                var winFormsScreen = System.Windows.Forms.Screen.FromHandle(ownerHandle);
                var ownerLocation = isMaximized ? winFormsScreen.WorkingArea : _viewModel.OwnerRect;
                var ownerOffsetBottomRight = PixelsToDip(this, ownerLocation.Left, ownerLocation.Bottom);

                Left = ownerOffsetBottomRight.X + right;
                // Example: an owner with Left 100 and Bottom 800 pixels at 100% scale, an
                // ActualHeight of 120 and an offset of 7 give Left 107 and Top 673.
                Top = ownerOffsetBottomRight.Y - ActualHeight - right;
            }
            finally
            {
                // The timer starts even if positioning throws, so the alert can still close on its
                // own.
                _timer?.Start();
            }
        }

        private void CloseClicked(object sender, RoutedEventArgs e)
        {
            LostKeyboardFocus -= DesktopAlert_OnLostKeyboardFocus;
            _viewModel.PopupStaysOpen = false;
            _viewModel.IsPinned = false;
            Close();
        }

        /// <summary>
        /// The view model's click action runs first. The finally block then closes an unpinned
        /// alert even if that action throws.
        /// </summary>
        private void Popup_Clicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                _viewModel.PopupStaysOpen = false;
                Dispatcher.Invoke(() =>  _viewModel.InvokeUserClicked());
                e.Handled = true;
            }
            finally
            {
                if (!_viewModel.IsPinned)
                {
                    Close();
                }
            }
        }

        private void Popup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }


        private static Point PixelsToDip(Visual visual, double x, double y)
        {
            var point = new Point(x, y);
            var matrix = PresentationSource.FromVisual(visual)?.CompositionTarget?.TransformFromDevice;
            return matrix == null ? point : matrix.Value.Transform(point);
        }

        private void DesktopAlert_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (_viewModel.IsPinned || _viewModel.PopupStaysOpen)
            {
                return;
            }
            // Closes only when focus moves to an element in another window, and never while the
            // alert is pinned or must stay open.
            if (e.NewFocus is DependencyObject newFocus && this != Window.GetWindow(newFocus))
            {
                Close();
            }
        }

        private void DesktopAlert_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            e.Handled = true;
        }
    }
}
