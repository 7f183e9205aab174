/*
 * Lets the launcher find and wrap a running word processor. A running object, either a document or
 * the program itself, is accepted only when its active window belongs to the expected process. The
 * helper also supplies the window class, ProgId, add-in key and wrapper for that program.
 */
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Launcher.Officewrap;
using Microsoft.Office.Interop.Word;
using System;
using LauncherLogCategory = dramevel.ip.bi.pioneer.addins.launcher.LauncherLogCategory;

namespace DrameVel.Cof.Launcher
{
    public class WaApplHelper : OfficeGetterHelper
    {
        /// <summary>
        /// Returns the program object, or null when the running object is neither a document nor
        /// the program, or when its active window belongs to another process.
        /// </summary>
        public override object GetApplication(object runningObject, int processId)
        {
            object application = null;
            Application wordApplication = null;

            // Only a document or the application itself is recognized.
            switch (runningObject)
            {
                case Document document:
                    TraceLog.Debug(LauncherLogCategory.Default, "Word document found in ROT");
                    wordApplication = document.Application;
                    break;

                case Application wordApp:
                    TraceLog.Debug(LauncherLogCategory.Default, "Word application found in ROT");
                    wordApplication = wordApp;
                    break;
            }

            if (wordApplication != null)
            {
                // The process is identified through the active window's handle, so the check
                // depends on the program having an active window.
                int appHandle = wordApplication.ActiveWindow.Hwnd;
                var appProcessId = 0;
                WindowsApi.GetWindowThreadProcessId(appHandle, ref appProcessId);

                // the COM object might belong to another instance of Word
                if (processId == appProcessId)
                {
                    application = wordApplication;
                }
                else
                {
                    TraceLog.Warn(LauncherLogCategory.Default, String.Format("Given process id ({0}) and process id of application ({1}) do not match", processId, appProcessId));
                }
            }

            return application;
        }

        public override IOfficeApplication CreateApplicationWrapper(object officeApplication)
        {
            // The object must be a Word Application; any other type makes the cast throw.
            return new WordApplicationWrap((Application)officeApplication);
        }

        public override string GetTopWindowClassName()
        {
            return "OpusApp";
        }

        public override string GetProgId()
        {
            return "Word.Application";
        }

        public override object GetApplicationFromOfficeWindow(object windowAsObject)
        {
            // Anything but a Word window yields null.
            if (!(windowAsObject is Window))
            {
                return null;
            }
            Application application = ((Window)windowAsObject).Application;
            TraceLog.Info(LauncherLogCategory.Default, "Found word application " + application.Name);
            return application;
        }

        public override bool Busy()
        {
            return false;
        }

        public override string GetAddInKey()
        {
            return "SapWordAddIn";
        }

        public override void TraceOfficeSetup()
        {
            // Traces the server setup under the program name Word.
            TraceServer("Word");
        }
    }
}
