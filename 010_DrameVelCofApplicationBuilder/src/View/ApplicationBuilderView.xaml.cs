using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.View.Util;
using DrameVel.Cof.ApplicationBuilder.ViewModel;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.Core;
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Size = System.Windows.Size;

namespace DrameVel.Cof.ApplicationBuilder.View
{
    public partial class ApplicationBuilderView : BaseDialog
    {
        /// <summary>
        ///  Send message to Close the Window during  Garbage collection
        /// </summary>
        private const uint WM_CLOSE = 0x0010;

        #region Private Member

        /// <summary>
        /// The ViewModel
        /// </summary>
        private ApplicationBuilderViewModel _viewModel;

        /// <summary>
        /// The Saved Size Changed
        /// </summary>
        private bool _sizeChanged;

        /// <summary>
        /// The Interop Helper backing field
        /// </summary>
        private WindowInteropHelper _interopHelper;

        #endregion

        /// <summary>
        /// My Static Instance
        /// </summary>
        private static readonly ApplicationBuilderViewModel MyInstance = new ApplicationBuilderViewModel();

        /// <summary>
        /// ViewInstances
        /// </summary>
        private static readonly ConcurrentDictionary<ApplicationBuilderViewModel, ApplicationBuilderView>
            ViewInstances =
                new ConcurrentDictionary<ApplicationBuilderViewModel, ApplicationBuilderView>();

        /// <summary>
        /// Create an instance for COFAdmin Extensibility
        /// Instanciate with a given profile
        /// </summary>
        internal static ApplicationBuilderView Get(ApplicationBuilderViewModel viewModel = null)
        {
            lock (ViewInstances)
            {
                // Return view if found and visible
                ApplicationBuilderView view;
                // An entry counts only while its window is visible; a hidden or closed entry falls
                // through, and every open window is then closed before a new one is made, so at
                // most one window is kept.
                if (ViewInstances.TryGetValue(viewModel ?? MyInstance, out view) &&
                    view?.Visibility == Visibility.Visible)
                {
                    view.Focus();
                    return view;
                }

                // Close all remaining instances
                CloseAll();

                // Create new instance
                var instance = new ApplicationBuilderView(viewModel);
                // A view made without a view model is kept under the shared key, so the next call
                // without a view model finds it; the Closed handler removes either key.
                var vm = viewModel ?? MyInstance;
                ViewInstances[vm] = instance;
                return instance;
            }
        }

        /// <summary>
        /// Close all Instances
        /// </summary>
        internal static void CloseAll()
        {
            lock (ViewInstances)
            {
                // Close all view currently in creation
                ViewInstances.ToList().ForEach(i =>
                {
                    // TryRemove guards against a Closed handler having removed the same entry
                    // while the snapshot was being walked; only a removed entry is closed.
                    if (ViewInstances.TryRemove(i.Key, out var oldInstance))
                    {
                        // The handle is read before Close is queued, since after the window closes
                        // it may be zero; a window never shown has no handle, and then no message
                        // is sent.
                        var oldHandle = oldInstance.InteropHelper.Handle;
                        Application.Current.Dispatcher.InvokeAsync(oldInstance.Close);
                        if (oldHandle != IntPtr.Zero)
                        {
                            SendMessage(oldHandle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                        }
                    }
                });
            }
        }

        /// <summary>
        ///  The Interop Helper
        /// </summary>
        internal WindowInteropHelper InteropHelper => _interopHelper ?? (_interopHelper = new WindowInteropHelper(this));

        /// <summary>
        /// COM MTAThread
        /// </summary>
        /// <param name="viewModel"></param>
        private ApplicationBuilderView(ApplicationBuilderViewModel viewModel)
        {
            Initialize(viewModel);
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="viewModel"></param>
        private void Initialize(ApplicationBuilderViewModel viewModel)
        {
            InitializeComponent();

            // Configure View
            KeyDown += ApplicationBuilderView_KeyDown;

            SetSizeFromUserSettings();

            if (viewModel == null)
            {
                _viewModel = new ApplicationBuilderViewModel();
                _viewModel.Initialize();
            }
            else
            {
                _viewModel = viewModel;
            }

            // Close
            _viewModel.Close = async () =>
            {
                // ContextIdle lets pending input and layout finish before the window goes; the
                // handle is taken before base.Close because it is gone afterwards.
                await Dispatcher.InvokeAsync(() =>
                {
                    var previousHandle = InteropHelper.Handle;
                    base.Close();
                    SendMessage(previousHandle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                }, System.Windows.Threading.DispatcherPriority.ContextIdle);
            };

            DataContext = _viewModel;
            
            // The size is saved in Closing so the view model can cancel first; a cancelled close
            // writes nothing.
            Closing += AppBuilderClosing;
            // SizeChanged is wired only after Loaded, so the sizes set from user settings and the
            // first layout do not count as a user resize.
            Loaded += OnLoaded;

            // Need to satisfy MVVM Light Messenger
            if (Application.Current == null) new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };

            // Search asks for the tree view lazily, because the tab content is built later and may
            // change.
            _viewModel.Search.TreeView = GetTreeview;
            
            // A weak handler keeps this subscription from holding the window alive; on close it
            // signals waiters and drops the window from the instance table.
            WeakEventManager<Window,EventArgs>.AddHandler(this,nameof(Closed),delegate
            {
                _viewModel.CloseWaitHandle?.Set();
                TraceLog.Info(ApplicationBuilderLogCategory.Default, "Closed ApplicationBuilder window...");
                ViewInstances.TryRemove(_viewModel, out _);
                ((ICollection<KeyValuePair<ApplicationBuilderViewModel, ApplicationBuilderView>>)ViewInstances)
                    .Remove(new KeyValuePair<ApplicationBuilderViewModel, ApplicationBuilderView>(MyInstance, this));
            });
        }

        #region Event

        /// <summary>
        /// Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplicationBuilderView_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete only acts when the current profile has a control view model for the selected
            // artefact; CurrentProfile and SelectedCofArtefact are read without null checks.
            if(e.Key == Key.Delete && _viewModel.CurrentProfile.TryGetArtefactControlViewModel(_viewModel.SelectedCofArtefact.CofArtefact,out var vm))
            {
                vm.SelectedTabItem.DeleteControlCommand.Execute(null);
            }
        }

        /// <summary>
        /// Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppBuilderClosing(object sender, CancelEventArgs e)
        {
            _viewModel.OnClosing(sender, e);

            // Only a close that was not cancelled saves the size, and only after the user resized,
            // so untouched windows keep the stored values.
            if (!e.Cancel)
            {
                if (_sizeChanged)
                {
                    // Width and Height are truncated to whole pixels, e.g. 812.6 is stored as 812.
                    AppBuilderConfiguration.AppBuilderWindowWidth.Value = (int)Width;
                    AppBuilderConfiguration.AppBuilderWindowHeight.Value = (int)Height;
                }
            }
        }

        /// <summary>
        /// Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            SizeChanged += OnSizeChanged;
        }

        #endregion

        /// <summary>
        /// Retrieves dimensions for restoring the window from part of the
        /// user configuration.
        /// </summary>
        private void SetSizeFromUserSettings()
        {
            var width = AppBuilderConfiguration.AppBuilderWindowWidth.Value;
            var height = AppBuilderConfiguration.AppBuilderWindowHeight.Value;

            // Width is applied as stored, while a stored height of zero or less leaves the default
            // height in place.
            Width = width;
            if (height > 0) Height = height;
        }

        /// <summary>
        /// Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnSizeChanged(object sender, SizeChangedEventArgs args)
        {
            _sizeChanged = true;
        }

        #region ComboBox

        /// <summary>
        /// Fixed flag that defines if the PopupPlacement for the ComboBox has been fixed and the specific configurations have already been set.
        /// </summary>
        private bool _dropDownPlacementConfigured;

        /// <summary>
        /// Configures custom placement for the Popup
        /// </summary>
        private void ComboBoxProfiles_OnDropDownOpened(object sender, EventArgs e)
        {
            // The popup template is patched once per window; a combo box without a PART_Popup
            // popup is left with default placement and retried on the next open.
            if (!_dropDownPlacementConfigured)
            {
                var comboBox = sender as ComboBox;
                if (comboBox == null)
                    return;

                var popup = comboBox.Template.FindName("PART_Popup", comboBox) as Popup;

                if (popup == null)
                    return;

                popup.HorizontalOffset = 0;

                // Determines the placement of the popup
                popup.Placement = PlacementMode.Custom;

                // Sets the CustomPopupPlacements callback
                popup.CustomPopupPlacementCallback = CustomPopupPlacementCallback;

                _dropDownPlacementConfigured = true;
            }
        }

        /// <summary>
        /// The CustomPopupPlacements callback
        /// </summary>
        private CustomPopupPlacement[] CustomPopupPlacementCallback(Size popupSize, Size targetSize, Point offset)
        {
            var customPlacement = new CustomPopupPlacement();


            // Specifies the distance to the ComboBox
            customPlacement.Point = new Point(0, targetSize.Height);

            // Allows the Popup to take the width of the ComboBox
            customPlacement.PrimaryAxis = PopupPrimaryAxis.Horizontal;

            return new[] { customPlacement };
        }

        #endregion

        /// <summary>
        /// Handles Publication drop down open and close.
        /// </summary>
        private void PublicationButton_Click(object sender, RoutedEventArgs e)
        {
            var clickedButton = sender as Button;
            if (clickedButton == null)
                return;

            // The menu is opened by a left click on the button rather than only by a right click,
            // anchored below the button.
            clickedButton.ContextMenu.IsEnabled = true;
            clickedButton.ContextMenu.PlacementTarget = clickedButton;
            clickedButton.ContextMenu.Placement = PlacementMode.Bottom;
            clickedButton.ContextMenu.IsOpen = true;
        }

        /// <summary>
        /// Get Treeview
        /// </summary>
        /// <returns></returns>
        private TreeView GetTreeview()
        {
            return WpfVisualTreeHelper.FindChild<TreeView>(MainTabControl);
        }
        /// <inheritdoc />
        public override void Dispose()
        {
            // Dispose may be called off the UI thread, so the window and view model are torn down
            // on the dispatcher.
            Dispatcher?.Invoke(delegate
            {
                base.Dispose();
                _viewModel.Dispose();
                _viewModel = null;
                return;
            });
        }
        #region PInvoke

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
        #endregion
    }
}
