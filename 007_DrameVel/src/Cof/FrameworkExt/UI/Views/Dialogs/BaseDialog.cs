/*
 * Wraps a WPF window for use as a dialog inside an Office host: it makes sure a WPF Application
 * exists, chooses an owner (the Office window or a given native handle), centres itself on that
 * owner, and closes itself when its view model asks to. Showing runs owner setup first.
 * SourceInitialized and Loaded then re-centre the window, and Loaded also adds a taskbar button if
 * no owner was found. Initialized, Loaded and DataContextChanged keep a single RequestClose
 * subscription on the current view model, tracked by one flag. Dispose undoes all of this and
 * disposes the view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.FrameworkExt.UI.Behaviors;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Dialogs
{
    public class BaseDialog : DpiAwareWindow
    {
        /// <summary>
        /// Set only when SetNativeOfficeWindowAsOwner succeeds, so later shows skip the Office
        /// owner step; a failure leaves it false and the next show tries again.
        /// </summary>
        private bool _isOfficeHwndSetAsOwner;
        /// <summary>
        /// Together with the two stored sizes below, this lets CorrectCenterStartupLocation skip
        /// re-centring when it already centred the window at the current size.
        /// </summary>
        private bool _startupLocationCorrected;
        private double _previousHeight;
        private double _previousWidth;
        /// <summary>
        /// True while RequestClose is hooked on the current DataContext; it is set for any non-null
        /// DataContext, even one that is not ICloseable.
        /// </summary>
        private bool _areEventHandlersRegistered;

        /// <summary>
        /// Stays null when FrameworkGlobals.CofOfficeApplication is null at construction time.
        /// </summary>
        private IOfficeWindowHelper OfficeWindowHelper { get; }
        /// <summary>
        /// Read only on the parameterless Show/ShowDialog path; the handle overloads clear it.
        /// </summary>
        public bool SetOfficeWindowAsOwner { get; set; }

        public BaseDialog() : base(UI.Utilities.Dpi.DpiUtils.Instance)
        {
            // Runs first so that Application.Current is available to everything that follows.
            CreateWpfApplication();
            FlowDirection = RtlUtilities.FlowDirection;
            
            if (FrameworkGlobals.CofOfficeApplication != null)
            {
                OfficeWindowHelper = FrameworkGlobals.CofOfficeApplication.OfficeWindowHelper;
            }

            // Turned back on in OnDialogLoaded when the dialog ends up without an owner.
            ShowInTaskbar = false;
            UseLayoutRounding = true;

            // Initialized and Loaded both register the view model handlers; the registration flag
            // makes the second call a no-op.
            Initialized += OnDialogInitialized;
            Loaded += OnDialogLoaded;
            DataContextChanged += OnDataContextChanged;

            SourceInitialized += OnSourceInitialized;

            this.SetValue(WindowBehaviors.UseAoIconProperty, true);
        }

        private void CreateWpfApplication()
        {
            if (Application.Current == null)
            {
                // Needed to use the panning behavior inside a WCAGDialog.
                new Application() { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            }
        }

        /// <summary>
        /// Because this hides Window.Show with 'new' rather than overriding it, the Office owner
        /// step runs only when the call is made through a BaseDialog-typed reference.
        /// </summary>
        public new void Show()
        {
            PrepareShowWithoutHandle();
            base.Show();
        }

        public new bool? ShowDialog()
        {
            PrepareShowWithoutHandle();
            return base.ShowDialog();
        }

        private void PrepareShowWithoutHandle()
        {
            SetOfficeWindowAsOwnerIfNecessary();
        }

        /// <summary>
        /// A zero handle skips all owner setup, including the Office owner flag, and the window is
        /// shown unchanged.
        /// </summary>
        public void Show(IntPtr ownerHandle)
        {
            if (ownerHandle != IntPtr.Zero)
            {
                PrepareShowWithHandle(ownerHandle);
            }

            base.Show();
        }

        public bool? ShowDialog(IntPtr ownerHandle)
        {
            if (ownerHandle != IntPtr.Zero)
            {
                PrepareShowWithHandle(ownerHandle);
            }

            return base.ShowDialog();
        }

        private void PrepareShowWithHandle(IntPtr ownerHandle)
        {
            // Cleared so that a later parameterless show does not try to replace the explicit
            // owner with the Office window.
            SetOfficeWindowAsOwner = false;
            this.SetHandleAsOwner(ownerHandle);
        }


        /// <summary>
        /// This centres the window as soon as its handle exists; OnDialogLoaded centres again in
        /// case layout changed the size in between.
        /// </summary>
        private void OnSourceInitialized(object sender, EventArgs e)
        {
            CorrectCenterStartupLocation();
        }

        private void OnDialogInitialized(object sender, EventArgs e)
        {
            RegisterDataContextEventHandlers();
        }

        protected virtual void OnDialogLoaded(object iSender, RoutedEventArgs iE)
        {
            CorrectCenterStartupLocation();

            // With no owner, the dialog gets its own taskbar button so it can still be found; a
            // warning is logged.
            if (!this.HasOwner())
            {
                TraceLog.Warn(FrameworkLogCategory.Default, "No owner for dialog found, setting ShowInTaskbar to true.");
                ShowInTaskbar = true;
            }

            RegisterDataContextEventHandlers();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Unhooks the old view model (e.OldValue) before hooking the new one; deregistering
            // resets the flag so the registration below is not skipped.
            if (_areEventHandlersRegistered)
            {
                DeregisterDataContextEventHandlers(e.OldValue);
            }

            RegisterDataContextEventHandlers();
        }

        private void RegisterDataContextEventHandlers()
        {
            if (_areEventHandlersRegistered)
            {
                return;
            }

            if (DataContext is ICloseable closeableViewModel)
            {
                closeableViewModel.RequestClose += ViewModelOnRequestClose;
            }

            // Only a non-null DataContext marks the handlers as registered, so a dialog still
            // without a view model registers again on the next call.
            if (DataContext != null)
            {
                _areEventHandlersRegistered = true;
            }
        }

        /// <summary>
        /// With no argument the current DataContext is used; if that is also null, the method
        /// returns and the flag keeps its value.
        /// </summary>
        private void DeregisterDataContextEventHandlers(object dataContext = null)
        {
            if (dataContext == null)
            {
                dataContext = DataContext;
            }

            if (dataContext == null) return;

            if (dataContext is ICloseable closeableViewModel)
            {
                closeableViewModel.RequestClose -= ViewModelOnRequestClose;
            }

            _areEventHandlersRegistered = false;
        }

        private void SetOfficeWindowAsOwnerIfNecessary()
        {
            if (!SetOfficeWindowAsOwner)
            {
                return;
            }

            if (_isOfficeHwndSetAsOwner)
            {
                return;
            }

            // An existing WPF Owner takes precedence over the Office window; a warning is logged
            // and nothing changes.
            if (Owner != null)
            {
                TraceLog.WarnWithDebugInfo(FrameworkLogCategory.Default, $"Office didn't get set as the Owner because WPF Owner Window is already set.");
                return;
            }

            _isOfficeHwndSetAsOwner = this.SetNativeOfficeWindowAsOwner(OfficeWindowHelper);

            if (!_isOfficeHwndSetAsOwner)
            {
                TraceLog.WarnWithDebugInfo(FrameworkLogCategory.Default, $"Couldn't set Office as the Owner of the Window.");
            }
        }

        /// <summary>
        /// Example: with CenterOwner at 400x300, the first call centres the window and stores the
        /// size, a repeat at 400x300 returns early, and a resize to 500x300 centres again. Without
        /// CenterOwner and with no earlier success, it does nothing unless force is true. Storing
        /// the return value means a failed centring is retried later.
        /// </summary>
        protected void CorrectCenterStartupLocation(bool force = false)
        {
            if (!force)
            {
                if (_startupLocationCorrected &&
                    Height == _previousHeight &&
                    Width == _previousWidth)
                {
                    return;
                }

                if (WindowStartupLocation != WindowStartupLocation.CenterOwner &&
                    !_startupLocationCorrected)
                {
                    return;
                }
            }

            _startupLocationCorrected = this.CenterWindowOnOwner();
            _previousHeight = Height;
            _previousWidth = Width;
        }

        private void ViewModelOnRequestClose(object iO, EventArgs iArgs)
        {
            // If the view model does not support a dialog result, the window is simply closed.
            if (DataContext is ISupportDialogResult viewModel)
            {
                // DialogResult must be set before Close. Setting it on a window not shown modally
                // throws, so it is skipped in that case and the window is still closed.
                try
                {
                    DialogResult = viewModel.DialogResult;
                }
                catch (InvalidOperationException)
                {
                }
            }

            Close();
        }

        public override void Dispose()
        {
            // Window events are removed first, so clearing DataContext below no longer triggers
            // OnDataContextChanged and cannot re-subscribe.
            Initialized -= OnDialogInitialized;
            Loaded -= OnDialogLoaded;
            DataContextChanged -= OnDataContextChanged;

            SourceInitialized -= OnSourceInitialized;

            DeregisterDataContextEventHandlers();

            // The dialog disposes its view model, so that view model must not be used after the
            // dialog is disposed.
            if (DataContext is IDisposable viewModel)
            {
                viewModel.Dispose();
            }

            DataContext = null;
            base.Dispose();
        }

        private void LoadResources()
        {
            if (Application.Current != null &&
                Application.Current.Resources.MergedDictionaries.Count == 0)
            {
                Application.Current.Resources.MergedDictionaries.Add(
                    Application.LoadComponent(new Uri("pack://application:,,,/FrameworkExt;component/UI/Styles/AO/SharedStyles.xaml", UriKind.Absolute)) as ResourceDictionary);
            }
        }

        private void SetDefaultWindowStyle()
        {
            if (Style == null)
            {
                Type windowType = typeof(Window);
                if (TryFindResource(windowType) is Style style)
                {
                    Style = style;
                    return;
                }

                ResourceDictionary dialogResourceDictionary = new ResourceDictionary
                {
                    Source = new Uri("pack://application:,,,/FrameworkExt;component/UI/Styles/DialogStyles.xaml", UriKind.RelativeOrAbsolute),
                };

                if (dialogResourceDictionary.Contains(windowType))
                {
                    Resources.MergedDictionaries.Add(dialogResourceDictionary);
                    Style = dialogResourceDictionary[windowType] as Style;
                }
            }
        }
    }
}
