/*
 * Reads and writes Workbook.AutoSaveOn by name through late binding, so the code compiles against
 * interop types that do not declare the property. Both methods skip hosts older than Office 2016
 * and never throw. A failed read is logged as a warning and gives false; a failed write is logged
 * as an error.
 */
using System;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Core.Excel
{
    public static class WorkbookExtensions
    {
        /// <summary>
        /// Get the AutoSaveOn property if this workbook is AutoSaved.
        /// </summary>
        public static bool GetAutoSaveOn(this Workbook workbook)
        {
            // On older versions the workbook is never touched and the result is false.
            if (FrameworkGlobals.CofOfficeApplication.OfficeVersion < Cof.Interfaces.Office.OfficeVersionEnum.Office2016)
            {
                return false;
            }

            bool autosaveon = false;
            try
            {
                // A result that is not a bool leaves the answer at false.
                var result = workbook.GetType().InvokeMember("AutoSaveOn", System.Reflection.BindingFlags.GetProperty, null, workbook, null);
                if (result is bool resultBool)
                {
                    autosaveon = resultBool;
                }
            }
            catch (Exception exc)
            {
                TraceLog.Warn(FrameworkLogCategory.Default, exc, "Getting Workbook.AutoSaveOn property failed");
            }

            return autosaveon;
        }

        /// <summary>
        /// Set the 'AutoSaveOn' property on the given workbook.
        /// Does nothing for Excel versions before 2016.
        /// </summary>
        public static void SetAutoSaveOn(this Workbook workbook, bool value)
        {
            if (FrameworkGlobals.CofOfficeApplication.OfficeVersion < Cof.Interfaces.Office.OfficeVersionEnum.Office2016)
            {
                return;
            }

            try
            {
                // The value is passed as the single argument of the late-bound property set.
                workbook.GetType().InvokeMember("AutoSaveOn", System.Reflection.BindingFlags.SetProperty, null, workbook, new object[] { value });
            }
            catch (Exception exc)
            {
                TraceLog.Error(FrameworkLogCategory.Default, exc, "Setting Workbook.AutoSaveOn property failed");
            }
        }
    }
}
