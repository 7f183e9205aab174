using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Framework.Utilities.PInvoke;
using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;
using static DrameVel.Cof.Framework.Utilities.WindowsApi;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.Models;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Dialogs
{
    /// <summary>
    /// Window that rescales its size, limits and content whenever its DPI differs from the DPI WPF
    /// first rendered it at. It does nothing when DPI handling is disabled at construction time.
    /// </summary>
    public class DpiAwareWindow : Window, IDisposable
    {
        private static readonly ILogCategory _logCat = FrameworkLogCategory.Dpi;

        #region Private Fields
         
        /// <summary>
        /// Cached once on first read. Later changes to the thread's awareness context are not seen.
        /// </summary>
        private DPI_AWARENESS_CONTEXT? _threadDpiAwarenessContext;

        private HwndSource _hwndSource;

        private List<IChildControlDpiHandler> _childControlDpiHandlers;

        /// <summary>
        /// Re-entrancy guard. Moving or resizing the window while handling WM_DPICHANGED can
        /// deliver another WM_DPICHANGED, which is ignored until the first one finishes.
        /// </summary>
        private bool _currentlyProcessingDpiChange;
        #endregion // Private Fields

        #region Protected Properties
        protected IDpiUtils DpiUtils { get; }
        #endregion // Protected Properties

        #region Dependency Properties

        private static readonly DependencyPropertyKey CurrentDpiPropPropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(CurrentDpi),
            typeof(DpiScale),
            typeof(DpiAwareWindow),
            new FrameworkPropertyMetadata(new DpiScale(), FrameworkPropertyMetadataOptions.None));

        public static readonly DependencyProperty CurrentDpiProperty = CurrentDpiPropPropertyKey.DependencyProperty;

        private static readonly DependencyPropertyKey InitialWpfDpiPropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(InitialWpfDpi),
            typeof(DpiScale),
            typeof(DpiAwareWindow),
            new FrameworkPropertyMetadata(new DpiScale(), FrameworkPropertyMetadataOptions.None));

        public static readonly DependencyProperty InitialWpfDpiProperty = InitialWpfDpiPropertyKey.DependencyProperty;
        #endregion // Dependency Properties

        #region Properties
        public DpiScale CurrentDpi
        {
            get => (DpiScale)GetValue(CurrentDpiProperty);
            private set => SetValue(CurrentDpiPropPropertyKey, value);
        }

        /// <summary>
        /// Ratio of current to initial WPF DPI, used as the content LayoutTransform. For example,
        /// an initial scale of 1.0 and a current scale of 1.5 give a factor of 1.5.
        /// </summary>
        public DpiScale CurrentContentScaleFactor { get; set; }

        public DpiScale InitialWpfDpi
        {
            get => (DpiScale)GetValue(InitialWpfDpiProperty);
            private set => SetValue(InitialWpfDpiPropertyKey, value);
        }

        protected ProcessDpiAwareness OfficeProcessDpiAwareness => DpiUtils.OfficeProcessDpiAwareness;

        protected DPI_AWARENESS_CONTEXT OfficeWindowDpiAwareness => DpiUtils.OfficeWindowDpiAwareness;

        protected DpiScale SystemDpi => DpiUtils.SystemDpi;

        protected DPI_AWARENESS_CONTEXT ThreadDpiAwareness
        {
            get
            {
                if (_threadDpiAwarenessContext != null)
                {
                    return _threadDpiAwarenessContext.Value;
                }

                _threadDpiAwarenessContext = DpiUtils.GetThreadDpiAwarenessContext();
                return _threadDpiAwarenessContext.Value;
            }
        }
        #endregion // Properties

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DpiAwareWindow"/> class.
        /// </summary>
        public DpiAwareWindow(IDpiUtils dpiUtils)
        {
            DpiUtils = dpiUtils ?? throw new ArgumentNullException(nameof(dpiUtils));
            // With handling disabled, no handlers are created and no hook is installed, so the
            // window behaves like a plain WPF window.
            if (!DpiUtils.IsDpiHandlingEnabled())
            {
                return;
            }

            CreateChildControlDpiHandlers();

            SourceInitialized += OnSourceInitialized;
        }

        private void CreateChildControlDpiHandlers()
        {
            _childControlDpiHandlers = new List<IChildControlDpiHandler>
                                           {
                                               new PopupDpiHandler(this),
                                           };
        }
        #endregion // Constructors

        #region VisualTree management
        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            // Null when DPI handling is disabled, because the handlers are only created in that
            // case.
            if (_childControlDpiHandlers == null)
            {
                return;
            }

            if (visualAdded != null)
            {
                foreach (var childControlDpiHandler in _childControlDpiHandlers)
                {
                    childControlDpiHandler.VisualAdded(visualAdded);
                }
            }

            if (visualRemoved != null)
            {
                foreach (var childControlDpiHandler in _childControlDpiHandlers)
                {
                    childControlDpiHandler.VisualRemoved(visualRemoved);
                }
            }
        }
        #endregion // VisualTree management

        #region Public methods

        // On calling the Show method, the DPI awareness can change to that of running process depending on the place in code from which the call is originated 
        // This distortion of desired DPI-awareness will break the DPI handling
        // The calls are now shadowed with Show method in this class that has code to correct this behavior.

        /// <summary>
        /// Shadows the base class show method to ensure that DPI awareness state is as required for this window  
        /// </summary>
        public new void Show()
        {
            if (DpiUtils.IsDpiHandlingEnabled())
            {
                // Show can inherit the calling thread's DPI awareness. The block fixes the
                // awareness while the native window is created.
                using (new DefaultWpfDpiContextBlock(DpiUtils))
                {
                    base.Show();
                }
            }
            else
            {
                base.Show();
            }
        }

        /// <summary>
        /// Shadows the base class show method to ensure that DPI awareness state is as required for this window 
        /// </summary>
        public new bool? ShowDialog()
        {
            if (DpiUtils.IsDpiHandlingEnabled())
            {
                // ReSharper disable once ExplicitCallerInfoArgument
                using (new DefaultWpfDpiContextBlock())
                {
                    return base.ShowDialog();
                }
            }

            return base.ShowDialog();
        }

        /// <summary>
        /// The same as <see cref="ShowDialog"/> but allows you to specify the Per-monitor DPI awareness for the UI thread.
        /// </summary>
        /// <param name="threadDpiContext"></param>
        public bool? ShowDialog(DPI_AWARENESS_CONTEXT threadDpiContext)
        {
            if (DpiUtils.IsDpiHandlingEnabled())
            {
                using (new ThreadDpiContextBlock(threadDpiContext))
                {
                    return base.ShowDialog();
                }
            }

            return base.ShowDialog();
        }
        #endregion // Public methods

        #region DPI Adjustment
        private void OnSourceInitialized(object sender, EventArgs e)
        {
            // Unsubscribes so that initialization runs at most once per window.
            SourceInitialized -= OnSourceInitialized;

            _hwndSource = PresentationSource.FromVisual(this) as HwndSource;

            if (_hwndSource == null)
            {
                // This happens when Window is not yet initialized 
                // Or when the dialog is shown on a Window.RenderTarget that does not derive from HwndTarget
                // The first case is not so uncommon so we better play it safe here and retry DPI adjustment in ContentRendered
                TraceLog.Warn(_logCat, $"HwndSource not available in {nameof(OnSourceInitialized)}. Fallback to ContentRendered");
                // Retries once the content has rendered. OnContentRendered skips its work if a
                // source was found in the meantime.
                ContentRendered += OnContentRendered;
                return;
            }

            _hwndSource.AddHook(HandleWindowMessages);
            InitializeDpiInformationAndScaling(_hwndSource);
        }

        private void OnContentRendered(object sender, EventArgs e)
        {
            ContentRendered -= OnContentRendered;

            if (_hwndSource != null)
            {
                return;
            }

            _hwndSource = PresentationSource.FromVisual(this) as HwndSource;

            if(_hwndSource == null)
            {
                TraceLog.Error(_logCat, $"HwndSource also not available in {nameof(OnContentRendered)}. Hooking the Window messages for DPI handling is not possible");
                return;
            }

            _hwndSource.AddHook(HandleWindowMessages);

            // Recenters only when a rescale actually happened (the DPI differed). Otherwise the
            // position WPF chose is kept.
            if(InitializeDpiInformationAndScaling(_hwndSource))
            {
                // Initial scaling happend; we need to recenter dialog on the owner.
                // This is necessary because:
                // - SizeToContent.WidthAndHeight does not work with PerMonitorV2 mode (see: https://github.com/dotnet/wpf/issues/4127)
                this.CenterWindowOnOwner();
            }
        }

        private bool InitializeDpiInformationAndScaling(HwndSource hwndSource)
        {
            if (hwndSource == null)
            {
                throw new ArgumentNullException(nameof(hwndSource));
            }

            // Reads the DPI WPF is rendering with from the composition transform. M11 and M22 are
            // the X and Y scales, for example 1.25 at 120 DPI.
            if (hwndSource.CompositionTarget?.TransformFromDevice != null)
            {
                InitialWpfDpi = new DpiScale(
                    hwndSource.CompositionTarget.TransformToDevice.M11,
                    hwndSource.CompositionTarget.TransformToDevice.M22);
            }
            else
            {
                InitialWpfDpi = DpiUtils.SystemDpi;
                TraceLog.Warn(_logCat, $"Couldn't retrieve Monitor DPI value. Falling back to {nameof(SystemDpi)}.");
            }

            if (DpiUtils.TryGetDpiForWindow(hwndSource.Handle, out var dpi))
            {
                CurrentDpi = dpi;
            }
            else
            {
                // Falling back to the initial DPI makes old equal new, so AdjustToNewDpi does
                // nothing.
                CurrentDpi = InitialWpfDpi;
                TraceLog.Warn(_logCat, $"Couldn't retrieve Monitor DPI value. Falling back to {nameof(InitialWpfDpi)}.");
            }

            // Derived from both values above, so it must be computed after both are set.
            CurrentContentScaleFactor = new DpiScale(CurrentDpi.DpiScaleX / InitialWpfDpi.DpiScaleX, CurrentDpi.DpiScaleY / InitialWpfDpi.DpiScaleY);

            TraceLog.Verbose(_logCat, $"Initialized Window with Initial WPF DPI: {InitialWpfDpi.ToReadableString()} and Current DPI {CurrentDpi.ToReadableString()}");

            // Returns true only if sizes and content were actually rescaled.
            return AdjustToNewDpi(InitialWpfDpi, CurrentDpi);
        }

        /// <summary>
        /// Handles the WM_DPICHANGED Window message.
        /// </summary>
        private IntPtr HandleWindowMessages(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if ((WindowMessage)msg == WindowMessage.WM_DPICHANGED)
            {
                // For WM_DPICHANGED, wParam carries the new DPI and lParam points to the RECT
                // suggested by the system, in device pixels.
                var dpi = DpiUtils.ConvertPointerToDpiScale(wParam);
                var nativeRectangle = (RECT)Marshal.PtrToStructure(lParam, typeof(RECT));

                HandleDpiChangedWindowMessage(dpi, nativeRectangle);
            }

            // The message is never marked handled, so WPF's own processing still runs.
            return IntPtr.Zero;
        }

        private void HandleDpiChangedWindowMessage(DpiScale newDpi, RECT nativeSuggestedRect)
        {
            if (_currentlyProcessingDpiChange)
            {
                return;
            }

            try
            {
                _currentlyProcessingDpiChange = true;

                var oldDpi = CurrentDpi;
                // The old DPI is captured before it is overwritten, because scaling needs both
                // values.
                CurrentDpi = newDpi;

                CurrentContentScaleFactor = new DpiScale(CurrentDpi.DpiScaleX / InitialWpfDpi.DpiScaleX, CurrentDpi.DpiScaleY / InitialWpfDpi.DpiScaleY);

                var suggestedRect = new Rect(nativeSuggestedRect.Left, nativeSuggestedRect.Top, nativeSuggestedRect.Width, nativeSuggestedRect.Height);

                AdjustToNewDpi(oldDpi, CurrentDpi, suggestedRect);
            }
            finally
            {
                _currentlyProcessingDpiChange = false;
            }
        }

        /// <summary>
        /// Uses the <c>SetWindowPos</c> native function to change the size of the Window.
        /// </summary>
        /// <param name="windowHandle">The window's native handle.</param>
        /// <param name="width">New width in pixels.</param>
        /// <param name="height">New height in pixels.</param>
        /// <returns>
        /// If the function succeeds, the return value is <c>true</c>, indicating the window's size have been changed. <br />
        /// If the function fails, the return value will be <c>false</c>, indicating the window's size have not been changed.
        /// To get extended error information, call <see cref="Marshal.GetLastWin32Error"/>.
        /// </returns>
        public static bool SetWindowSize(IntPtr windowHandle, double width, double height)
        {
            if (windowHandle == IntPtr.Zero)
            {
                throw new ArgumentNullException(nameof(windowHandle));
            }

            // Values are truncated to int pixels. Position, Z-order and activation are left
            // unchanged, and the call is posted asynchronously, so the size is not applied yet
            // when this returns.
            return WindowsApi.SetWindowPos(windowHandle, IntPtr.Zero, 0, 0, (int)width, (int)height, SWP.SWP_NOMOVE | SWP.SWP_NOZORDER | SWP.SWP_NOACTIVATE | SWP.SWP_ASYNCWINDOWPOS);
        }

        private bool AdjustToNewDpi(DpiScale oldDpi, DpiScale newDpi, Rect? suggestedRect = default)
        {
            // If DPI is disabled, we shouldn't arrive here, but it doesn't hurt to be safe.
            if (!DpiUtils.IsDpiHandlingEnabled())
            {
                return false; // nothing to do.
            }
            
            // Equal DPIs mean no rescale. Callers treat false as "nothing changed".
            if (oldDpi.Equals(newDpi))
            {
                return false;
            }

            TraceLog.Verbose(_logCat, $"Adjusting Window DPI from Old DPI {oldDpi.ToReadableString()} to New DPI {newDpi.ToReadableString()}");
            var windowScaleInfo = new WindowScaleInfo(this, oldDpi, newDpi, InitialWpfDpi);

            ScaleWindowSizeAndLimits(windowScaleInfo, suggestedRect);

            // The window size is scaled before the content is.
            ScaleContent(newDpi);

            // Allow RootVisual to query for the correct DPI immediately (instead of the next time we draw a frame).
            VisualTreeHelper.SetRootDpi(this, CurrentDpi);

            // Force re-layout
            this.UpdateLayout();
            this.InvalidateMeasure();

            return true;
        }

        private void ScaleContent(DpiScale newDpi)
        {
            // Assumes the window's single visual child is the content root. Its LayoutTransform is
            // what applies the scale.
            var visualChild = this.GetVisualChild(0);
            if (visualChild == null)
            {
                TraceLog.Error(_logCat, "Couldn't scale window content. VisualChild is null");
                return;
            }

            // Back at the initial DPI, the scale is 1, so the transform is removed instead of
            // setting an identity transform.
            if (newDpi.Equals(InitialWpfDpi))
            {
                visualChild.ClearValue(FrameworkElement.LayoutTransformProperty);
                return;
            }

            Transform transform = new ScaleTransform(CurrentContentScaleFactor.DpiScaleX, CurrentContentScaleFactor.DpiScaleY);

            visualChild.SetValue(FrameworkElement.LayoutTransformProperty, transform);
        }

        #region Window Dialog Size and Position

        private void ScaleWindowSizeAndLimits(WindowScaleInfo windowScaleInfo, Rect? suggestedRect)
        {
            SetNewDialogLimits(windowScaleInfo);

            // Change size and position
            // Only apply new size and/or position if the window is not in a size-to-content state
            // - We don't touch the size and position when SizeToContent is enabled because in this case we rely on WPF to adjust the size of the dialog so the content can fit.
            // If "hard" sizes aren't set (MinSize, MaxSize), the WPF window will be resized when being rendered.
            if (SizeToContent == SizeToContent.Manual)
            {
                try
                {
                    if (suggestedRect != null)
                    {
                        // Keeps the system-suggested position but replaces its width and height
                        // with the computed pixel size whenever that size is known (not NaN).
                        suggestedRect = VerifySuggestedRectSize(windowScaleInfo, suggestedRect.Value);
                        ApplySizeAndPositionUsingNativeFunction((Rect)suggestedRect);
                    }
                    else
                    {
                        // Without a suggested rect (initial scaling), only the size changes and
                        // the position is kept.
                        ApplySizeUsingNativeFunction(windowScaleInfo);
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.Error(_logCat, exc, $"Setting dialog position / size native function failed. Fallback to WPF properties.");
                    SetNewDialogSizeUsingWpf(windowScaleInfo);
                }

            }
            else
            {
                SetNewDialogSizeUsingWpf(windowScaleInfo);
            }
        }

        private Rect VerifySuggestedRectSize(WindowScaleInfo windowScaleInfo, Rect suggestedRect)
        {
            var newRect = suggestedRect;

            //Added the rect size comparison because than it acts as dynamic rect size based on suggested rect.
            if (!double.IsNaN(windowScaleInfo.NewSizeInPixels.Width) && newRect.Width != windowScaleInfo.NewSizeInPixels.Width)
            {
                newRect.Width = windowScaleInfo.NewSizeInPixels.Width;
            }

            if (!double.IsNaN(windowScaleInfo.NewSizeInPixels.Height) && newRect.Height != windowScaleInfo.NewSizeInPixels.Height)
            {
                newRect.Height = windowScaleInfo.NewSizeInPixels.Height;
            }

            return newRect;
        }

        /// <summary>
        /// NaN in the scale info means "no value", so that limit is left unchanged.
        /// </summary>
        protected virtual void SetNewDialogLimits(WindowScaleInfo windowInfo)
        {
            if (!double.IsNaN(windowInfo.NewMinSize.Height))
            {
                MinHeight = windowInfo.NewMinSize.Height;
            }

            if (!double.IsNaN(windowInfo.NewMaxSize.Height))
            {
                MaxHeight = windowInfo.NewMaxSize.Height;
            }

            if (!double.IsNaN(windowInfo.NewMinSize.Width))
            {
                MinWidth = windowInfo.NewMinSize.Width;
            }

            if (!double.IsNaN(windowInfo.NewMaxSize.Width))
            {
                MaxWidth = windowInfo.NewMaxSize.Width;
            }
        }

        protected virtual void SetNewDialogSizeUsingWpf(WindowScaleInfo windowInfo)
        {
            if (SizeToContent == SizeToContent.WidthAndHeight)
            {
                return;
            }

            // Dimensions controlled by SizeToContent are skipped so that WPF keeps sizing them to
            // the content.
            if (SizeToContent != SizeToContent.Height)
            {
                if (!double.IsNaN(windowInfo.NewSize.Height))
                {
                    Height = windowInfo.NewSize.Height;
                }
            }

            if (SizeToContent != SizeToContent.Width)
            {
                if (!double.IsNaN(windowInfo.NewSize.Width))
                {
                    Width = windowInfo.NewSize.Width;
                }
            }
        }

        private void ApplySizeUsingNativeFunction(WindowScaleInfo windowInfo)
        {
            // Both pixel dimensions must be known, because SetWindowSize always sets width and
            // height together.
            if (double.IsNaN(windowInfo.NewSizeInPixels.Height) || double.IsNaN(windowInfo.NewSizeInPixels.Width))
            {
                return;
            }

            SetWindowSize(_hwndSource.Handle, windowInfo.NewSizeInPixels.Width, windowInfo.NewSizeInPixels.Height);
        }

        private void ApplySizeAndPositionUsingNativeFunction(Rect newRect)
        {
            // Also moves the window, unlike SetWindowSize. Values are truncated to int pixels and
            // the call is posted asynchronously.
            WindowsApi.SetWindowPos(_hwndSource.Handle, IntPtr.Zero, (int)newRect.Left, (int)newRect.Top, (int)newRect.Width, (int)newRect.Height, SWP.SWP_NOZORDER | SWP.SWP_ASYNCWINDOWPOS);
        }
        #endregion // Window Dialog Size and Position
        #endregion // DPI Adjustment

        #region Dispose implementation
        public virtual void Dispose()
        {
            _hwndSource?.RemoveHook(HandleWindowMessages);
            // Removing the hook before disposing the source stops any further WM_DPICHANGED
            // callbacks.
            _hwndSource?.Dispose();

            SourceInitialized -= OnSourceInitialized;
            ContentRendered -= OnContentRendered;

            if (_childControlDpiHandlers == null)
            {
                return;
            }

            foreach (var handler in _childControlDpiHandlers)
            {
                handler.Dispose();
            }
        }
        #endregion // Dispose implementation
    }
}
