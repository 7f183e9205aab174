/*
 * Debug dialog that shows the DPI awareness of the Office process, the Office window and the
 * current thread, plus the system DPI. It refreshes these values on load, on a DpiChanged event
 * and on a refresh click. Two buttons open child windows created under a ThreadDpiContextBlock,
 * whose context is chosen by the index of a combo box selection. One opens a WPF child, which is
 * another DpiInformationDialog so tests can nest, with a chosen owner, resize mode and sizing. The
 * other opens a WinForms CnErrorMessagesDialog with a chosen owner. Owner, resize and sizing
 * choices are read as the text of ComboBoxItem entries, so the XAML item texts must match the
 * strings compared here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.office;

namespace BiExcelBase.Views.Dialogs.Support
{
    /// <summary>
    /// This is a debug window that shows the current DPI awareness values and can be used to open new dialogs or forms based on the user selection.
    /// </summary>
    public partial class DpiInformationDialog : BaseDialog, INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Number of refresh clicks so far. It starts at 0, so the first click puts 1 into each
        /// tooltip string.
        /// </summary>
        private int _refreshCounter;

        #endregion

        #region Ctor

        /// <summary>
        /// Primary konstruktor.
        /// </summary>
        public DpiInformationDialog()
        {
            InitializeComponent();

            // DpiChanged fires when WPF reports a new DPI for this window, for example after it
            // moves to a monitor with another scale, so the shown values are read again then.
            // Loaded performs the first fill.
            DpiChanged += DpiInformationDialog_DpiChanged;
            Loaded += DpiInformationDialog_Loaded;
        }

        #endregion

        #region Event Handler

        private void DpiInformationDialog_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshValues();
        }

        private void DpiInformationDialog_DpiChanged(object sender, DpiChangedEventArgs e)
        {
            RefreshValues();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Overwrites all four text fields from the current values on every call. Nothing is
        /// cached, so the display reflects the state at the moment of the call.
        /// </summary>
        private void RefreshValues()
        {
            ProcessDpiAwarenessValue.Text = OfficeProcessDpiAwareness.ToString();
            OfficeWindowDpiAwarenessValue.Text = OfficeWindowDpiAwareness.ToString();
            ThreadDpiAwarenessValue.Text = ThreadDpiAwareness.ToString();
            SystemDpiValue.Text = SystemDpi.ToReadableString();
        }

        #endregion

        #region ButtonClicks

        private void WpfChildDialogBtnClick(object sender, RoutedEventArgs e)
        {
            // All five combo boxes need a selection. If any is empty, the click does nothing and
            // gives no feedback.
            if (WpfChildDialogType.SelectedItem == null || WpfChildDialogDpiAwareness.SelectedItem == null || WpfChildDialogOwner.SelectedItem == null || WpfChildDialogSizeToContent.SelectedItem == null || WpfChildDialogResizeMode.SelectedItem == null)
            {
                return;
            }

            // The selected index is used as a position in DpiAwarenessContexts, so the combo box
            // items must be listed in the same order as that sequence, and an index past its end
            // throws. The child is created and shown inside the block. For a modal child the block
            // stays open until the child closes; for a modeless one it ends as soon as Show
            // returns.
            using (new ThreadDpiContextBlock(DpiAwarenessContexts.ToArray()[WpfChildDialogDpiAwareness.SelectedIndex]))
            {
                BaseDialog childDialog;
                // The owner is chosen by item text. "This Dialog" sets this window as the WPF
                // owner, "Office" attaches the native Office window, and any other text leaves the
                // child without an owner.
                if (((System.Windows.Controls.ComboBoxItem)WpfChildDialogOwner.SelectedItem).Content.ToString() == "This Dialog")
                {
                    childDialog = new DpiInformationDialog();
                    childDialog.Owner = this;
                }
                else
                {
                    childDialog = new DpiInformationDialog();
                    if (((System.Windows.Controls.ComboBoxItem)WpfChildDialogOwner.SelectedItem).Content.ToString() == "Office")
                    {
                        childDialog.SetNativeOfficeWindowAsOwner(FrameworkGlobals.CofOfficeApplication.OfficeWindowHelper);
                    }
                }
                // Unrecognised text falls back to CanResize, the same result as the CanResize
                // item.
                switch(((System.Windows.Controls.ComboBoxItem)WpfChildDialogResizeMode.SelectedItem).Content.ToString())
                {
                    case "CanResize":
                        childDialog.ResizeMode = ResizeMode.CanResize;
                        break;
                    case "CanMinimize":
                        childDialog.ResizeMode = ResizeMode.CanMinimize;
                        break;
                    case "CanResizeWithGrip":
                        childDialog.ResizeMode = ResizeMode.CanResizeWithGrip;
                        break;
                    case "NoResize":
                        childDialog.ResizeMode = ResizeMode.NoResize;
                        break;
                    default:
                        childDialog.ResizeMode = ResizeMode.CanResize;
                        break;
                }
                // Unrecognised text falls back to WidthAndHeight.
                switch (((System.Windows.Controls.ComboBoxItem)WpfChildDialogSizeToContent.SelectedItem).Content.ToString())
                {
                    case "WidthAndHeight":
                        childDialog.SizeToContent = SizeToContent.WidthAndHeight;
                        break;
                    case "Manual":
                        childDialog.SizeToContent = SizeToContent.Manual;
                        break;
                    case "Width":
                        childDialog.SizeToContent = SizeToContent.Width;
                        break;
                    case "Height":
                        childDialog.SizeToContent = SizeToContent.Height;
                        break;
                    default:
                        childDialog.SizeToContent = SizeToContent.WidthAndHeight;
                        break;

                }
                // Index 0 in the type box means modal, which blocks until the child closes. Any
                // other index opens the child modeless.
                if (WpfChildDialogType.SelectedIndex == 0)
                {
                    childDialog.ShowDialog();
                }
                else
                {
                    childDialog.Show();
                }
            }
        }

        private void WinFormsChildDialogBtnClick(object sender, RoutedEventArgs e)
        {
            // This WinForms counterpart checks only the type, DPI awareness and owner boxes,
            // because a form has no WPF sizing options. It uses the same index mapping into
            // DpiAwarenessContexts.
            if (WinFormsChildDialogType.SelectedItem == null || WinFormsChildDialogDpiAwareness.SelectedItem == null || WinFormsChildDialogOwner.SelectedItem == null)
            {
                return;
            }

            using (new ThreadDpiContextBlock(DpiAwarenessContexts.ToArray()[WinFormsChildDialogDpiAwareness.SelectedIndex]))
            {
               
                var childDialog = new CnErrorMessagesDialog();
                if (WinFormsChildDialogType.SelectedIndex == 0)
                {
                    if (((System.Windows.Controls.ComboBoxItem)WinFormsChildDialogOwner.SelectedItem).Content.ToString() == "Office")
                    {
                        // For Office, the Office application's Hwnd is wrapped in CrWin32Window so
                        // it can serve as the form's owner. CenterParent is set only when an owner
                        // is passed, so a form without an owner keeps its default start position.
                        childDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        childDialog.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
                    }
                    else if (((System.Windows.Controls.ComboBoxItem)WinFormsChildDialogOwner.SelectedItem).Content.ToString() == "This Dialog")
                    {
                        childDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        childDialog.ShowDialog(this.GetAsNativeWindow());
                    }
                    else
                    {
                        childDialog.ShowDialog();
                    }
                }
                else
                {
                    // Uses the same owner logic as the modal branch, but Show returns at once, so
                    // the DPI block ends while the form is still open.
                    if (((System.Windows.Controls.ComboBoxItem)WinFormsChildDialogOwner.SelectedItem).Content.ToString() == "Office")
                    {
                        childDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        childDialog.Show(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
                    }
                    else if (((System.Windows.Controls.ComboBoxItem)WinFormsChildDialogOwner.SelectedItem).Content.ToString() == "This Dialog")
                    {
                        childDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        childDialog.Show(this.GetAsNativeWindow());
                    }
                    else
                    {
                        childDialog.Show();
                    }
                }   
            }
        }

        private void RefreshBtn_Click(object sender, RoutedEventArgs e)
        {
            // Each click increments the counter so every new string differs from the old one and
            // SetField raises PropertyChanged. For example, after the second click the first
            // property reads "One Way Bound ToolTip 2".
            _refreshCounter += 1;
            ToolTipBindingTestOneWay = string.Format("One Way Bound ToolTip {0}", _refreshCounter);
            ToolTipBindingTestTwoWay = string.Format("Two Way Bound ToolTip {0}", _refreshCounter);
            ToolTipBindingWithoutPublicSetter = string.Format("Bound ToolTip with Private Setter {0}", _refreshCounter);
            ToolTipBindingTestDefaultMode = string.Format("Bound ToolTip with Default Mode {0}", _refreshCounter);
            RefreshValues();
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Backing field whose initial text is shown until the first refresh click.
        /// </summary>
        private string _toolTipBindingTestOneWay = "One Way Bound ToolTip";
        public string ToolTipBindingTestOneWay
        {
            get { return _toolTipBindingTestOneWay; }
            set { this.SetField(ref _toolTipBindingTestOneWay, value); }

        }

        private string _toolTipBindingTestTwoWay = "Two Way Bound ToolTip";
        public string ToolTipBindingTestTwoWay
        {
            get { return _toolTipBindingTestTwoWay; }
            set { this.SetField(ref _toolTipBindingTestTwoWay, value); }

        }

        private string _toolTipBindingWithoutPublicSetter = "Bound ToolTip with Private Setter";
        public string ToolTipBindingWithoutPublicSetter
        {
            get { return _toolTipBindingWithoutPublicSetter; }
            // Private setter: only code in this class, such as the refresh handler, can assign
            // this value.
            private set { this.SetField(ref _toolTipBindingWithoutPublicSetter, value); }

        }

        private string _toolTipBindingTestDefaultMode = "Bound ToolTip with Default Mode";
        public string ToolTipBindingTestDefaultMode
        {
            get { return _toolTipBindingTestDefaultMode; }
            set { this.SetField(ref _toolTipBindingTestDefaultMode, value); }

        }

        #region INPC-Interface

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name when no name is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises nothing when the new value equals the current one under the
        /// type's default equality. Otherwise it stores the value, raises PropertyChanged for the
        /// calling property and returns true.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName]string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        #endregion

        #endregion
    }
}
