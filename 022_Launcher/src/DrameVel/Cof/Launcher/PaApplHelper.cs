/*
 * Supplies the PowerPoint-specific answers that the shared Office lookup logic asks for.
 * GetApplication turns an object from the running object table into the PowerPoint application and
 * accepts it only if its window belongs to the expected process. GetApplicationFromOfficeWindow
 * does the same for objects found while walking child windows. Busy never reports PowerPoint as
 * busy.
 */
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Launcher.Officewrap;
using Microsoft.Office.Interop.PowerPoint;
using System;
using LauncherLogCategory = dramevel.ip.bi.pioneer.addins.launcher.LauncherLogCategory;

namespace DrameVel.Cof.Launcher
{
    public class PaApplHelper : OfficeGetterHelper
    {
        /// <summary>
        /// Returns true whatever ForceGetActiveObject holds, so PowerPoint always prefers the
        /// running-object-table object.
        /// </summary>
        public override bool UseGetActiveObject()
        {
            return true;
        }

        public override object GetApplication(object runningObject, int processId)
        {
            object application = null;
            Application powerPointApplication = null;

            // A presentation or the application itself can be registered. Any other object,
            // including null, leaves powerPointApplication null and yields null.
            switch (runningObject)
            {
                case Presentation presentation:
                    TraceLog.Debug(LauncherLogCategory.Default, "Powerpoint presentation found in ROT");
                    powerPointApplication = presentation.Application;
                    break;

                case Application pptApp:
                    TraceLog.Debug(LauncherLogCategory.Default, "Powerpoint application found in ROT");
                    powerPointApplication = pptApp;
                    break;
            }

            if (powerPointApplication != null)
            {
                int appHandle = powerPointApplication.HWND;
                var dModified = 0;
                // Writes the id of the process that owns the application window into dModified,
                // which is compared with processId below.
                WindowsApi.GetWindowThreadProcessId(appHandle, ref dModified);
                TraceLog.Debug(LauncherLogCategory.Default, String.Format("application details=({0},{1}", appHandle, dModified));

                // the COM object might belong to another instance of PowerPoint
                if (processId == dModified)
                {
                    application = powerPointApplication;
                }
                else
                {
                    TraceLog.Warn(LauncherLogCategory.Default, String.Format("Given process id ({0}) and process id of application ({1}) do not match", processId, dModified));
                }
            }
            else
            {
                TraceLog.Debug(LauncherLogCategory.Default, "Application == null");
            }

            return application;
        }

        public override IOfficeApplication CreateApplicationWrapper(object officeApplication)
        {
            return new PowerPointApplicationWrap((Application)officeApplication);
        }

        public override string GetTopWindowClassName()
        {
            return "PPTFrameClass";
        }

        public override string GetProgId()
        {
           return "PowerPoint.Application";
        }

        public override object GetApplicationFromOfficeWindow(object windowAsObject)
        {
            // Each child window's IDispatch arrives here from EnumChildProc. Returning null for
            // anything but a DocumentWindow lets the enumeration move on to the next window.
            if (!(windowAsObject is DocumentWindow))
            {
                return null;
            }
            Application application = ((DocumentWindow)windowAsObject).Application;
            TraceLog.Info(LauncherLogCategory.Default, "Found excel application " + application.Name);
            return application;
        }

        public override bool Busy()
        {
            // No check is made; callers always see PowerPoint as ready.
            return false;
        }

        public override string GetAddInKey()
        {
            return "SapPptAddIn";
        }
    }
}
