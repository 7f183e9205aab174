/*
 * Finds the window handle, position, size and maximized state of the host Office application from
 * an ICofApplication. Each query switches on OfficeApplication, casts the application to the
 * Excel, PowerPoint or Word interface, and reads the matching interop object. A null application,
 * a failed cast, an unknown type or any exception is logged and turns into a false result. Only
 * the handle lookup has a second route, the current process's main window handle, and
 * TryGetOfficeWindow wraps the handle it gets in a Win32Window through the IntPtr overload.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Ppt;
using DrameVel.Cof.Interfaces.Word;
using Microsoft.Office.Interop.Word;

namespace DrameVel.Cof.Core.Office
{
    /// <summary>
    /// Implementation for IOfficeWindowHelper. Helps to retrieve Windows information about the running Office application. 
    /// </summary>
    public class OfficeWindowHelper  : IOfficeWindowHelper
    {
        /// <summary>
        /// May be null; every method checks for that and logs an error rather than throwing.
        /// </summary>
        private readonly ICofApplication _cofApplication;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cofApplication">The current COF application, can be null.</param>
        public OfficeWindowHelper(ICofApplication cofApplication)
        {
            _cofApplication = cofApplication;
        }

        /// <inheritdoc/>
        public bool TryGetOfficeWindow(out IWin32Window window)
        {
            // Set before the try so the out parameter is null on every failure path.
            window = null;
            try
            {
                // Resolves to the IntPtr overload, which already returns false for a zero handle;
                // exceptions from it or from creating the Win32Window are swallowed below.
                if (TryGetHwndFromOfficeApplication(out IntPtr hwndPtr) && hwndPtr != IntPtr.Zero)
                {
                    window = new Win32Window(hwndPtr);
                    return true;
                }
            }

            // ignored
            catch (Exception)
            {
            }

            return false;
        }

        /// <inheritdoc/>
        public bool TryGetHwndFromOfficeApplication(out Int32 hwnd)
        {
            ILogCategory Icat = FrameworkLogCategory.Default;

            hwnd = 0;
            // Null means no handle has been read yet; both null and 0 count as missing when
            // deciding whether to use the fallback.
            Int32? tempHwnd = null;

            if (_cofApplication == null)
            {
                TraceLog.Error(Icat, "CofApplication is null");
            }
            else
            {
                try
                {
                    switch (_cofApplication.OfficeApplication)
                    {
                        case OfficeApplicationEnum.Excel:

                            if (_cofApplication is ICofExcelApplication excelApp)
                            {
                                // The null-conditional gives null when ExcelApplication is null,
                                // which leaves the fallback to supply a handle.
                                tempHwnd = excelApp.ExcelApplication?.Hwnd;
                            }
                            else
                            {
                                TraceLog.Warn(Icat, "Couldn't access Excel HWND handle.");
                            }

                            break;
                        case OfficeApplicationEnum.PowerPoint:

                            if (_cofApplication is ICofPptApplication pptApp)
                            {
                                tempHwnd = pptApp.PptApplication?.HWND;
                            }
                            else
                            {
                                TraceLog.Warn(Icat, "Couldn't access PowerPoint HWND handle.");
                            }

                            break;
                        case OfficeApplicationEnum.Word:

                            if (_cofApplication is ICofWordApplication wordApp)
                            {
                                // Word takes the handle from its active window, so with no active
                                // window the result is null and the process fallback runs.
                                tempHwnd = wordApp.WordApplication?.ActiveWindow?.Hwnd;
                            }
                            else
                            {
                                TraceLog.Warn(Icat, "Couldn't access Word HWND handle.");
                            }

                            break;
                        default:

                            TraceLog.Error(Icat, "Couldn't access HWND handle - Application type null or unknown.");
                            // Thrown inside the try, so the catch below only logs it and the
                            // process fallback still runs.
                            throw new NotSupportedException();
                    }
                }
                catch (Exception e)
                {
                    // Any failure in the switch, including errors raised by the interop
                    // properties, falls through to the fallback.
                    TraceLog.Error(Icat, e, "Exception occurred during trying to access the HWND handle of current Office window. Starting fallback via current process.");
                }
            }

            try
            {
                if (!tempHwnd.HasValue || tempHwnd.Value == 0)
                {
                    TraceLog.Debug(Icat, "HWND not set. Starting fallback via current process.");
                    // The handle is turned into text and parsed as Int32. A zero handle, as when
                    // the process has no main window, still counts as missing and leads to false.
                    // A value that Int32.Parse rejects is caught and logged.
                    tempHwnd = Int32.Parse(Process.GetCurrentProcess().MainWindowHandle.ToString());
                }
            }
            catch (Exception e)
            {
                TraceLog.Error(Icat, e, "Couldn't access HWND handle. Fallback failed too.");
            }

            // Checked again after the fallback, because the fallback may also produce 0 or
            // nothing.
            if (!tempHwnd.HasValue || tempHwnd.Value == 0)
            {
                TraceLog.Warn(Icat, "Couldn't find HWND handle. Fallback failed too.");
                return false;
            }

            hwnd = tempHwnd.Value;
            return true; 
        }

        /// <inheritdoc/>
        public bool TryGetHwndFromOfficeApplication(out IntPtr hwnd)
        {
            // Zero on failure, matching the Int32 overload's 0.
            hwnd = IntPtr.Zero;

            if (!TryGetHwndFromOfficeApplication(out Int32 hwndInt))
            {
                return false;
            }

            // Widens the 32-bit value into a pointer-sized handle.
            hwnd = new IntPtr(hwndInt);
            return true;
        }

        /// <summary>
        /// Reports the Office window's size and position in WPF units. Use the out values only when
        /// true is returned: an exception after some properties were read can leave unconverted
        /// point values in them while the method returns false.
        /// </summary>
        public bool GetWpfCoordinates(
            out double oWindowHeight,
            out double oWindowWidth,
            out double oWindowTop,
            out double oWindowLeft)
        {
            ILogCategory icat = FrameworkLogCategory.Default;
            bool success = false;
            oWindowHeight = 0.0;
            oWindowWidth = 0.0;
            oWindowTop = 0.0;
            oWindowLeft = 0.0;

            if (_cofApplication == null)
            {
                TraceLog.Error(icat, "CofApplication is null");
            }
            else
            {
                try
                {
                    switch (_cofApplication.OfficeApplication)
                    {
                        case OfficeApplicationEnum.Excel:

                            if (_cofApplication is ICofExcelApplication excelApp)
                            {
                                // Unlike the handle lookup, these reads use no null-conditionals,
                                // so a null interop object throws and the catch below treats it as
                                // a failure.
                                oWindowHeight = excelApp.ExcelApplication.Height;
                                oWindowWidth = excelApp.ExcelApplication.Width;
                                oWindowTop = excelApp.ExcelApplication.Top;
                                oWindowLeft = excelApp.ExcelApplication.Left;
                                success = true;
                            }
                            else
                            {
                                TraceLog.Warn(icat, "Couldn't get position and size of Excel Application.");
                            }

                            break;
                        case OfficeApplicationEnum.PowerPoint:

                            if (_cofApplication is ICofPptApplication pptApp)
                            {
                                oWindowHeight = pptApp.PptApplication.Height;
                                oWindowWidth = pptApp.PptApplication.Width;
                                oWindowTop = pptApp.PptApplication.Top;
                                oWindowLeft = pptApp.PptApplication.Left;
                                success = true;
                            }
                            else
                            {
                                TraceLog.Warn(icat, "Couldn't get position and size of PowerPoint application.");
                            }

                            break;
                        case OfficeApplicationEnum.Word:

                            if (_cofApplication is ICofWordApplication wordApp)
                            {
                                // Word's interop properties are cast explicitly to double before
                                // being stored.
                                oWindowHeight = (double)wordApp.WordApplication.Height;
                                oWindowWidth = (double)wordApp.WordApplication.Width;
                                oWindowTop = (double)wordApp.WordApplication.Top;
                                oWindowLeft = (double)wordApp.WordApplication.Left;
                                success = true;
                            }
                            else
                            {
                                TraceLog.Warn(icat, "Couldn't get position and size of Word application.");
                            }

                            break;
                        default:

                            TraceLog.Error(icat, "Couldn't get position and size - Application type null or unknown.");
                            // Logged twice: once here, and again by the catch that receives this
                            // exception.
                            throw new NotSupportedException();
                    }
                }
                catch (Exception e)
                {
                    TraceLog.Error(icat, e, "Exception occurred during trying to access the position and size of current Office window.");
                }
            }

            // success becomes true only after all four properties of one branch were read.
            if (success)
            {
                // Convert from Points to DPI
                oWindowHeight = oWindowHeight / 0.75;
                // Dividing by 0.75 multiplies by 4/3, the ratio of 96 units per inch to 72 points
                // per inch. For example, a width of 720 points becomes 960 and a top of 30 becomes
                // 40.
                oWindowWidth = oWindowWidth / 0.75;
                oWindowTop = oWindowTop / 0.75;
                oWindowLeft = oWindowLeft / 0.75;

                return true;
            }

            TraceLog.Debug(icat, "Couldn't get position and size of current Office window.");
            return false;
        }

        /// <inheritdoc/>
        public bool TryGetIsMaximized(out bool isMaximized)
        {
            // isMaximized stays false whenever the method returns false. Each case returns true
            // from inside the switch, so reaching the end of the method always means failure.
            isMaximized = false;
            ILogCategory icat = FrameworkLogCategory.Default;

            if (_cofApplication == null)
            {
                TraceLog.Error(icat, "CofApplication is null");
            }
            else
            {
                try
                {
                    switch (_cofApplication.OfficeApplication)
                    {
                        case OfficeApplicationEnum.Excel:

                            if (_cofApplication is ICofExcelApplication excelApp)
                            {
                                // Compares only with the maximized state, so minimized and normal
                                // windows both give false with a true result.
                                isMaximized = excelApp.ExcelApplication.WindowState ==
                                              Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                                return true;
                            }
                            else
                            {
                                TraceLog.Warn(icat, "Couldn't get WindowState of Excel Application.");
                            }

                            break;
                        case OfficeApplicationEnum.PowerPoint:

                            if (_cofApplication is ICofPptApplication pptApp)
                            {
                                isMaximized = pptApp.PptApplication.WindowState ==
                                              Microsoft.Office.Interop.PowerPoint.PpWindowState.ppWindowMaximized;
                                return true;
                            }
                            else
                            {
                                TraceLog.Warn(icat, "Couldn't get WindowState of PowerPoint application.");
                            }

                            break;
                        case OfficeApplicationEnum.Word:

                            if (_cofApplication is ICofWordApplication wordApp)
                            {
                                isMaximized = wordApp.WordApplication.WindowState ==
                                              Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateMaximize;
                                return true;
                            }
                            else
                            {
                                TraceLog.Warn(icat, "Couldn't get WindowState of Word application.");
                            }

                            break;
                        default:

                            TraceLog.Error(icat, "Couldn't get WindowState - Application type null or unknown.");
                            // As in the other queries, this exception is caught and logged below,
                            // and the method then returns false.
                            throw new NotSupportedException();
                    }
                }
                catch (Exception e)
                {
                    TraceLog.Error(icat, e, "Exception occurred during trying to access the WindowState of current Office window.");
                }
            }

            TraceLog.Debug(icat, "Couldn't get WindowState of current Office window.");
            return false;
        }
    }
}
