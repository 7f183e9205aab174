/*
 * Shows a modal countdown window that runs the view model's timeout down and reports whether the
 * user cancelled. ShowDialog(string) tries to activate the named Excel workbook's window, resets
 * the result to true, starts a one-second DispatcherTimer and enters the modal loop. Each tick
 * recomputes the remaining time from a start timestamp, and reaching zero or the cancel command
 * calls Abort to stop the timer and close. BaseDialog_Closing turns the close into a hide and
 * unhooks the tick handler, so the instance and its timer can be shown again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using Microsoft.Office.Interop.Excel;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.TimeoutActions;
using Window = Microsoft.Office.Interop.Excel.Window;

namespace dramevel.ip.bi.pioneer.controls.TimeoutActions.Dialog
{
    /// <summary>
    /// Interaction logic for TimeoutActionDialog.xaml
    /// </summary>
    public partial class TimeoutActionDialog : BaseDialog, ITimeoutActionDialog
    {
        /// <summary>
        /// Starts true and is reset to true before every show; only the cancel command sets it to
        /// false, so a countdown that runs out reports true.
        /// </summary>
        private bool _dialogResult = true;
        private DispatcherTimer _timer;
        private readonly TimeOutActionViewModel _dataContext;
        /// <summary>
        /// Wall-clock start of the current countdown, set in StartTimer right before the timer
        /// starts.
        /// </summary>
        private DateTime _startTime;

        #region Show system menu (invokes some modification)

        [DllImport("user32.dll")]
        [SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return", Justification = "Following the described use of EnableMenuItem, the next three lines of the method must be the same!")]
        private static extern Boolean EnableMenuItem(IntPtr menuHandle, UInt32 menuId, UInt32 isEnable);

        [DllImport("user32.dll")]
        [SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "return", Justification = "Following the described use of EnableMenuItem, the next three lines of the method must be the same!")]
        private static extern IntPtr GetSystemMenu(IntPtr windowHandle, bool revert);  

        #endregion

        private TimeoutActionDialog()
        {
            SetOfficeWindowAsOwner = true;
            InitializeComponent();
        }

        /// <summary>
        /// The view model is both the binding source and the typed reference that the timer writes
        /// RemainingTime into.
        /// </summary>
        public TimeoutActionDialog(TimeOutActionViewModel viewModel): this()
        {
            DataContext = viewModel;
            _dataContext = viewModel;
        }

        internal void Abort()
        {
            _timer.Stop();
            Close();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Elapsed time comes from the clock rather than from counting ticks, so late ticks do
            // not drift: with a 10 s timeout, a tick at 3.4 s sets 6.6 s remaining, and the first
            // tick at or past 10 s aborts.
            TimeSpan passedTime = DateTime.Now - _startTime;
            _dataContext.RemainingTime = _dataContext.ActionTimeOut - passedTime;
            if (_dataContext.RemainingTime <= TimeSpan.Zero)
            {
                Abort();
            }
        }

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Cleared before Abort so that ShowDialog(string) returns false once the modal loop
            // ends.
            _dialogResult = false;
            Abort();
        }

        /// <summary>
        /// Runs the base loading logic of BaseDialog and then grays out the Close entry of the system menu.
        /// </summary>
        private void TimeOutActionsDialog_OnLoaded(object iSender, RoutedEventArgs iE)
        {
            base.OnDialogLoaded(iSender, iE);

            // The source is null while the window has no Win32 handle, and in that case the system
            // menu is left unchanged.
            HwndSource tSource = PresentationSource.FromVisual(this) as HwndSource;
            if (tSource != null)
            {
                IntPtr tHandle = GetSystemMenu(tSource.Handle, false);
                if (tHandle != IntPtr.Zero)
                {
                    EnableMenuItem(tHandle, 0xF060, 0x00000002);
                }
            }
        }

        private void BaseDialog_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling keeps the window object alive for reuse; removing Timer_Tick here
            // balances the += in StartTimer, so repeated shows do not stack handlers.
            e.Cancel = true;
            Visibility = Visibility.Hidden;
            if (_timer != null)
            {
                _timer.Tick -= Timer_Tick;
                _timer.Stop();
            }
        }

        private bool BringParentWorkbookToFront(string workbookName)
        {
            if (string.IsNullOrWhiteSpace(workbookName))
            {
                return false;
            }

            try
            {
                // Excel's Workbooks collection is 1-based, hence the loop from 1 through Count.
                Workbooks tOpenWorkbooks = CrCofGlobals.CofExcelApplication.ExcelApplication.Workbooks;
                //iterate over opened workbooks and compare each name with "workbookName"
                //If equal, activate its first window and bring it to the foreground
                for (int wsIndex = 1; wsIndex <= tOpenWorkbooks.Count; wsIndex++)
                {
                    Workbook tWb = tOpenWorkbooks[wsIndex];
                    if (!string.IsNullOrWhiteSpace(tWb.Name) && string.Equals(tWb.Name, workbookName, StringComparison.Ordinal))
                    {
                        // Returns inside the loop, so only the workbook's first window is
                        // activated; a workbook with no windows falls through to the next
                        // workbook.
                        foreach (Window tWindow in tWb.Windows)
                        {
                            tWindow.Activate();
                            DrameVel.Cof.Framework.Utilities.WindowsApi.SetForegroundWindow((IntPtr)tWindow.Hwnd);
                            return true;
                        }
                    }
                }
                
                return false;
            }
            catch (System.Exception exc)
            {
                // COM failures are logged and end in false; the caller then logs a second,
                // not-found message.
                CoLogger.Write(string.Format("Timeout action: Cannot set Excel Workbook Window '{0}' as foreground window: {1}", workbookName, exc.Message));
            }
            return false;
        }

        /// <summary>
        /// Sets the parent Excel window of the dialogue foreground, then displays the dialog.
        /// </summary>
        /// <returns>false if the user cancelled the action, otherwise true.</returns>
        public bool? ShowDialog(string workbookName)
        {
            if (!BringParentWorkbookToFront(workbookName))
            {
                CoLogger.Write(string.Format("Timeout action: Excel Workbook Window '{0}' was not found and cannot be set as foreground window.", workbookName));
            }

            _dialogResult = true;
            StartTimer();

            ShowDialog();

            return _dialogResult;
        }

        private void StartTimer()
        {
            if (_timer == null)
            {
                _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
            }
            
            _dataContext.RemainingTime = _dataContext.ActionTimeOut;
            _timer.Tick += Timer_Tick;
            _startTime = DateTime.Now;
            _timer.Start();
        }
    }
}
