/*
 * Supplies the Excel-specific parts of the launcher's office lookup: how to find the Excel
 * application from a running-object-table entry or an Excel window, the window class and ProgID to
 * search for, and how to wrap the application. Busy reports Excel as busy whenever it is not
 * Ready.
 */
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Launcher.Officewrap;
using Microsoft.Office.Interop.Excel;
using System;
using LauncherLogCategory = dramevel.ip.bi.pioneer.addins.launcher.LauncherLogCategory;

namespace DrameVel.Cof.Launcher
{
    public class EaApplHelper : OfficeGetterHelper
    {
        /// <summary>
        /// Returns the Excel application only if its main window belongs to the given process;
        /// otherwise null. For example, a workbook from process 5300 checked against processId 4120
        /// is logged as a mismatch and yields null.
        /// </summary>
        public override object GetApplication(object runningObject, int processId)
        {
            object application = null;
            Application excelApplication = null;

            // Only a workbook or the application itself is recognized.
            switch (runningObject)
            {
                case Workbook workbook:
                    TraceLog.Debug(LauncherLogCategory.Default, "Excel workbook found in ROT");
                    excelApplication = workbook.Application;
                    break;

                case Application xlApp:
                    TraceLog.Debug(LauncherLogCategory.Default, "Excel application found in ROT");
                    excelApplication = xlApp;
                    break;
            }

            // Stays null for any running object that is neither a workbook nor an application, so
            // null is returned.
            if (excelApplication != null)
            {
                int appHandle = excelApplication.Hwnd;
                var appProcessId = 0;
                // Finds the process that owns Excel's main window handle, to compare it with the
                // process the caller asked for.
                WindowsApi.GetWindowThreadProcessId(appHandle, ref appProcessId);

                // the COM object might belong to another instance of Excel
                if (processId == appProcessId)
                {
                    application = excelApplication;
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
            // The cast throws if the object is not an Excel Application.
            return new ExcelApplicationWrap((Application)officeApplication);
        }

        public override string GetTopWindowClassName()
        {
            // Class name of Excel's top-level main window.
            return "XLMAIN";
        }

        public override string GetProgId()
        {
            return "Excel.Application";
        }

        /// <summary>
        /// Returns null for anything other than an Excel Window.
        /// </summary>
        public override object GetApplicationFromOfficeWindow(object windowAsObject)
        {
            if (!(windowAsObject is Window))
            {
                return null;
            }
            Application application = ((Window)windowAsObject).Application;
            TraceLog.Info(LauncherLogCategory.Default, "Found excel application " + application.Name);
            return application;
        }

        /// <summary>
        /// Excel is busy while a cell is being edited.
        /// </summary>
        public override bool Busy()
        {
            // Uses OfficeApplication from the base class, so that must already hold an Excel
            // Application.
            return !((Application)OfficeApplication).Ready;
        }

        public override string GetAddInKey()
        {
            return "SapExcelAddIn";
        }

        public override void TraceOfficeSetup()
        {
            TraceServer("Excel");
        }
    }
}
