/*
 * Starts an Office application with add-ins and reports failures. Main sets up logging and a
 * shared Session, then builds a LauncherApplication from the arguments. It picks an Office helper
 * by the launcher's ApplicationType and hands it to StartApplicationAndCallCOM. An argument
 * exactly equal to "/tracefilepath" (case-sensitive) turns off the error dialog. "/nosplash" in
 * any letter case skips the splash screen. Errors are logged and may be shown, and the finally
 * block disposes any returned application and restores the cursor.
 */
namespace DrameVel.Cof.Launcher
{
    using dramevel.ip.bi.pioneer.addins.launcher;
    using DrameVel.Cof.Core.Main;
    using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
    using DrameVel.Cof.Interfaces.Logging;
    using DrameVel.Cof.Launcher.Dialogs;
    using DrameVel.Cof.Launcher.Officewrap;
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    public class Launcher
    {

        /// <summary>
        /// Static so the catch block reads whatever the argument check set; stays true unless
        /// "/tracefilepath" is passed.
        /// </summary>
        private static bool _enableErrorDialog = true;

        /// <summary>
        /// Application starting point.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            LoggingInitialization loggingInitialization = new LoggingInitialization();
            loggingInitialization.SetupLogging("Launcher");

            Session.SetInstance(new Session { OfficeAccessor = new OfficeAccessor() });

            Cursor.Current = Cursors.WaitCursor;
            // Declared outside the try so the finally block can dispose it; it stays null if
            // StartApplicationAndCallCOM throws or is never reached.
            IOfficeApplication buildApl = null;

            try
            {
                TraceLog.Info(LauncherLogCategory.Default, "Starting Add-in Launcher");
                TraceLog.Info(LauncherLogCategory.Default, "Version: " + AssemblyInfoConstants.AssemblyProductVersionString + " " + AssemblyInfoVersion.BuildQualification);

                // TestTool: Disable the trace dialog in case a tracefile path is set
                if (args != null && Array.IndexOf(args, "/tracefilepath") > -1)
                {
                    _enableErrorDialog = false;
                }

                // Pins the thread to en-US so later number and date formatting does not follow the
                // user's locale.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                LauncherApplication launcher = new LauncherApplication(args);
                if (args == null || !(args.Any(x => "/nosplash".Equals(x, StringComparison.OrdinalIgnoreCase))))
                {
                    launcher.SplashScreen = new SplashScreen();
                }

                OfficeGetterHelper getter = null;
                // Any type other than PowerPoint or Word, including an unrecognised one, falls to
                // the default helper.
                switch (launcher.ApplicationType)
                {
                    case Officewrap.Constants.MSOfficeApplication.MSPowerpoint:
                        getter = new PaApplHelper();
                        break;
                    case Officewrap.Constants.MSOfficeApplication.MSWinWord:
                        getter = new WaApplHelper();
                        break;

                    default:
                        getter = new EaApplHelper();
                        break;
                }

                getter.TraceOfficeSetup();

                buildApl = launcher.StartApplicationAndCallCOM(getter);

                TraceLog.Info(LauncherLogCategory.Default, "Ending Add-in Launcher");
            }
            catch (Exception ex)
            {
                TraceLog.Error(LauncherLogCategory.Default, ex);
                if (_enableErrorDialog)
                {
                    ShowErrorDialog();
                }

                // A method of its own, so that the dialog's window library is loaded only when the
                // dialog is shown.
                void ShowErrorDialog()
                {
                    // Every '\n' becomes '\r', then every '\r' becomes a space, so "a\r\nb" shows
                    // as "a  b" on one line.
                    var errorDialog = new ErrorDialog("The launcher exited with errors, see log file for more details.", ex.Message.Replace('\n', '\r').Replace('\r', ' '))
                    {
                        ShowInTaskbar = true,
                    };
                    errorDialog.Height = errorDialog.MinHeight;
                    errorDialog.Width = 475;
                    errorDialog.Topmost = true;
                    // The dialog gets no Office window as owner; with ShowInTaskbar and Topmost it
                    // stays reachable as its own window.
                    errorDialog.SetOfficeWindowAsOwner = false;

                    errorDialog.ShowDialog();
                }
            }
            finally
            {
                if (buildApl != null)
                {
                    buildApl.Dispose();
                    buildApl = null;
                    GC.Collect();
                }

                // Runs on both success and failure, undoing the wait cursor set before the try.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
