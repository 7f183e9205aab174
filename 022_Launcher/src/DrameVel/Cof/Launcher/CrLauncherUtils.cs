using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using dramevel.ip.bi.pioneer.addins.launcher;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Launcher.Officewrap;
using Microsoft.Win32;

namespace DrameVel.Cof.Launcher {
    /// <summary>
    /// Utility class.
    /// <para>Used for launching office.</para>
    /// </summary>
    public class CrLauncherUtils {

        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_USER = 0x0400;

        /*------------------------------------------------------------------------*/
        private static object TryFindApplication(Process iProcess, OfficeGetterHelper iGetAppl, int iMaxCount = 5) {
            // Tries to get the application.
            // First the window will be searched that should subsequently be grabbed.
            // At most iMaxCount attempts will be made.
            var lApp = (object)null;

            // A null helper or process yields null without any window search or ROT access.
            if ((iGetAppl == null) || (iProcess == null)) {
                TraceLog.Debug(LauncherLogCategory.Default,
                    "iGetAppl or iProcess are null, stopping TryFindApplication");
                return null;
            }

            // Step 1 - try to find top window - at most iMaxCount tries
            var lTopWinHandle = -1;
            var lCount = 0;
            // There are at most iMaxCount window searches, with a 50 ms pause before every search
            // except the first. A value of 0 skips the search and leaves the handle at -1.
            while (lCount < iMaxCount) {
                // 50ms pause between attempts
                if (lCount > 0) {
                    Thread.Sleep(50);
                }
                TraceLog.Debug(LauncherLogCategory.Default,
                    lCount + ". try to find the application top window");
                var lFindTopWin = new FindWindowHandle(iProcess.Id, iGetAppl.GetTopWindowClassName());
                lTopWinHandle = lFindTopWin.Execute();
                if (lTopWinHandle != -1) {
                    TraceLog.Debug(LauncherLogCategory.Default, "Top window found");
                    break;
                }
                lCount += 1;
            }
            TraceLog.Debug(LauncherLogCategory.Default, $"lTopWinHandle is {lTopWinHandle} ");

            // Once found, should be brought to the foreground,  e.g., minimized state.
            if (lTopWinHandle != -1) {
                // Activating the window before the lookup gives the application a chance to
                // register itself, for example when it was minimized.
                WindowsApi.SendMessage(lTopWinHandle, WM_ACTIVATEAPP, 0, 0);
                Thread.Sleep(50);
            }

            // Step 2 - try to get APP
            if (iGetAppl.UseGetActiveObject()) {
                TraceLog.Debug(LauncherLogCategory.Default,
                    $"Try to get application for process {iProcess.Handle} using GetActiveObject");
                try {
                    lApp = Marshal.GetActiveObject(iGetAppl.GetProgId());
                }
                catch (Exception lEx) {
                    TraceLog.Warn(LauncherLogCategory.Default,
                        "GetActiveObject failed.");
                    TraceLog.Debug(LauncherLogCategory.Default,
                        "General .NET Exception:" + Environment.NewLine + lEx.Message
                        + Environment.NewLine + lEx.StackTrace + Environment.NewLine);
                }
                if (lApp != null) {
                    return lApp;
                }
            }

            TraceLog.Debug(LauncherLogCategory.Default,
                $"Try to get application for process {iProcess.Handle} using ROT");

            try {
                // Send messages before starting ROT to force window activation
                if (lTopWinHandle != -1) {
                    WindowsApi.SendMessage(lTopWinHandle, WM_USER + 18, 0, 0);
                    WindowsApi.SendMessage(lTopWinHandle, WM_ACTIVATEAPP, 0, 0);
                    WindowsApi.SendMessage(lTopWinHandle, WM_ACTIVATEAPP, 1, 0);
                }

                WindowsApi.GetRunningObjectTable(0, out var lRot);
                var lMonikers = new IMoniker[1];
                lRot.EnumRunning(out var lEnumerator);

                var lLoop = true;
                while (lLoop) {
                    // Next returns a non-zero HRESULT, S_FALSE, once no monikers are left, which
                    // ends the scan without a match.
                    if (lEnumerator.Next(1, lMonikers, IntPtr.Zero) != 0) {
                        break;
                    }
                    lRot.GetObject(lMonikers[0], out var lUnknownMoniker);

                    // The display name is resolved only for the debug log. The bind context exists
                    // only for that call.
                    if (TraceLog.IsLogEnabled(LauncherLogCategory.Default, LogLevel.Debug)) {
                        var lBindCtx = (IBindCtx)null;
                        WindowsApi.CreateBindCtx(0, ref lBindCtx);//Reserved must be 0.
                        lMonikers[0].GetDisplayName(lBindCtx, null, out var ldisplayName);
                        TraceLog.Debug(LauncherLogCategory.Default,
                            $"Found moniker '{ldisplayName}' in ROT");
                    }

                    // Every running object is offered to the helper together with the process id.
                    // The first non-null result wins, and the other ROT entries are not examined.
                    lApp = iGetAppl.GetApplication(lUnknownMoniker, iProcess.Id);
                    if (lApp != null) {
                        break;
                    }
                }
            }
            catch (Exception lEx) {
                TraceLog.Warn(LauncherLogCategory.Default,
                    $"Exception when trying to get application for process {iProcess.Handle}, will try fall back method",
                    lEx);
                TraceLog.Warn(LauncherLogCategory.Default, lEx);

                // Any failure while walking the ROT falls back to the per-process lookup. If that
                // also returns null, the same fallback is tried once more below.
                lApp = iGetAppl.GetApplication(iProcess);
            }

            if (lApp == null) {
                TraceLog.Warn(LauncherLogCategory.Default,
                    $"Could not get application for process {iProcess.Handle} with default method, will try fall back method");
                lApp = iGetAppl.GetApplication(iProcess);
            }

            if (lApp == null) {
                TraceLog.Warn(LauncherLogCategory.Default,
                    $"Could not get application for process {iProcess.Handle}, giving up");
            }
            else {
                TraceLog.Debug(LauncherLogCategory.Default,
                    $"Found application for process {iProcess.Handle}");
            }
            
            return lApp;
        }

        /*------------------------------------------------------------------------*/
        private static Process StartExcelProcess() {
            // This uses the registry-resolved executable with the default window style and no
            // arguments.
            return StartOfficeApplProcess(GetExcelPath(), null, null);
        }

        /*------------------------------------------------------------------------*/
        private static Process StartExcelProcess(string iArguments) {
            return StartOfficeApplProcess(GetExcelPath(), null, iArguments);
        }

        /*------------------------------------------------------------------------*/
        private static Process StartPowerPointProcess(ProcessWindowStyle? iWindowStyle) {
            return StartOfficeApplProcess(GetPptPath(), iWindowStyle, null);
        }

        /*------------------------------------------------------------------------*/
        private static Process StartOfficeApplProcess(string iPath, ProcessWindowStyle? iWindowStyle, string iArguments) {
            TraceLog.Debug(LauncherLogCategory.Default,
                "Launching Office application <" + iPath + "> <" + iArguments + ">");
            var lProc = (Process)null;
            var lStartInfo = new ProcessStartInfo {
                FileName = iPath
            };
            if (iArguments != null) {
                lStartInfo.Arguments = iArguments;
            }
            if (iWindowStyle != null) {
                lStartInfo.WindowStyle = iWindowStyle.Value;
            }
            // Process.Start's result is used without a null check. The wait below applies only
            // while the process is running.
            lProc = Process.Start(lStartInfo);
            TraceLog.Debug(LauncherLogCategory.Default, $"Process {lProc.Id} is created");
            if (!lProc.HasExited) {
                var lTime = new TimeSpan( 1, 1, 1);
                var lMax = 100;
                var lLoop = lMax;
                // This loop treats the process as started once its CPU time stops changing between
                // two samples 300 ms apart. It gives up after 100 samples, which is about 30
                // seconds of sleeping. The starting value of 1 h 1 min 1 s only has to differ from
                // the first real reading, so the first pass never breaks.
                while (lLoop > 0 && !lProc.HasExited) {
                    // Refresh is necessary to update the HasExited property
                    lProc.Refresh();
                    if (!lProc.HasExited) {
                        if (lTime == lProc.TotalProcessorTime) {
                            break;
                        }
                        lTime = lProc.TotalProcessorTime;
                        Thread.Sleep(300);
                    }
                    lLoop -= 1;
                }

                // Waiting until the process is ready to receive the window message

                if (lLoop != 0 && !lProc.HasExited) {
                    TraceLog.Debug(LauncherLogCategory.Default, "Office application started, main window title is {0}", lProc.MainWindowTitle);
                }
                else {
                    TraceLog.Debug(LauncherLogCategory.Default, "Office application failed to start or process has stopped");
                }
            }
            return lProc;
        }

        /*------------------------------------------------------------------------*/
        private static string GetExcelPath() {
            return GetOfficePath(@"Software\Classes\Excel.Application\CLSID");
        }

        /*------------------------------------------------------------------------*/
        private static string GetPptPath() {
            return GetOfficePath(@"Software\Classes\Powerpoint.Application\CLSID");
        }

        /*------------------------------------------------------------------------*/
        private static string GetWordPath() {
            return GetOfficePath(@"Software\Classes\Word.Application\CLSID");
        }

        /*------------------------------------------------------------------------*/
        private static string GetOfficePath(string classId) {

            // The value under this key's default entry is the CLSID. That CLSID's LocalServer32
            // entry holds the executable command line.
            using (var lRootKey = Registry.LocalMachine.OpenSubKey(classId)) {
                if (lRootKey == null) {
                    TraceLog.Error(LauncherLogCategory.Default, "Could not find " + classId + " in the registry");
                    throw new Exception("The Add-In could not find Excel Application");
                }

                var lValue = (string)lRootKey.GetValue(null); // This is ~CLSID...
                var lCheckValue1 = @"Software\Wow6432Node\Classes\CLSID\" + lValue + @"\LocalServer32";
                var lCheckValue2 = @"Software\Classes\CLSID\" + lValue + @"\LocalServer32";
                var lKey = (RegistryKey)null;
                // On a 64-bit system the Wow6432Node registration is tried first and the native
                // one second. On a 32-bit system the order is reversed. Either way, an exception
                // is thrown only when both keys are missing.
                if (Is64Bit()) {
                    TraceLog.Info(LauncherLogCategory.Default, "detected 64 bit system");
                    TraceLog.Info(LauncherLogCategory.Default, "trying to read from " + lCheckValue1);
                    lKey = Registry.LocalMachine.OpenSubKey(lCheckValue1);
                    if (lKey == null) {
                        TraceLog.Info(LauncherLogCategory.Default, "trying to read from " + lCheckValue2);
                        lKey = Registry.LocalMachine.OpenSubKey(lCheckValue2);
                    }
                    if (lKey == null) {
                        TraceLog.Error(LauncherLogCategory.Default, "Could not find " + lValue + " in the registry");
                        throw new Exception("The Add-In could not find Excel Application");
                    }
                }
                else {
                    TraceLog.Info(LauncherLogCategory.Default, "trying to read from " + lCheckValue2);
                    TraceLog.Info(LauncherLogCategory.Default, "detected 32 bit system");
                    lKey = Registry.LocalMachine.OpenSubKey(lCheckValue2);
                    if (lKey == null) {
                        TraceLog.Info(LauncherLogCategory.Default, "trying to read from " + lCheckValue1);
                        lKey = Registry.LocalMachine.OpenSubKey(lCheckValue1);
                    }
                    if (lKey == null) {
                        TraceLog.Error(LauncherLogCategory.Default, "Could not find " + lValue + " in the registry");
                        throw new Exception("The Add-In could not find Excel Application");
                    }
                }

                var lPath = (string)lKey.GetValue(null); // This is the exe call within quotation marks...
                lKey.Dispose();
                // Both a missing default value and an empty one end with an exception, so callers
                // never receive an empty path.
                if (string.IsNullOrEmpty(lPath)) {
                    TraceLog.Error(LauncherLogCategory.Default, "Found registry node but no path to Excel.");
                    throw new Exception("The Add-In could not find Excel Application");
                }
                else {
                    TraceLog.Info(LauncherLogCategory.Default, "Path read from registry: " + lPath);
                }
                // Remove any leading or trailing quotation marks -> That will not work if the path contains some other arguments.
                var lStartIndex = lPath.IndexOf('"');

                if (lStartIndex > -1) {
                    var lStopIndex = lPath.IndexOf('\"', lStartIndex + 1);
                    if (lStopIndex > 0) {
                        // This keeps the text between the first pair of quotes. For example,
                        // "\"C:\\a.exe\" /x" has quotes at 0 and 9, so the length is 9 - 0 - 1 = 8
                        // and the result is C:\a.exe. An unmatched opening quote leaves the path
                        // unchanged.
                        lPath = lPath.Substring(lStartIndex + 1, ((lStopIndex - lStartIndex) - 1));
                    }
                }
                else {
                    // If case the excel.exe path contains some arguments
                    var lArgumentStartIndex = lPath.IndexOf('/');
                    if (lArgumentStartIndex > 0) {
                        // This cuts one character before the first '/' to drop the separating
                        // space. For example, "C:\a.exe /x" has '/' at 9, so Substring(0, 8) gives
                        // C:\a.exe. A '/' at index 0 leaves the path unchanged.
                        lPath = lPath.Substring(0, lArgumentStartIndex - 1);
                    }
                }

                // raw expanded path without "
                return Path.GetFullPath(lPath);
            }
        }

        /// <summary>
        /// Gets the bit format of the operating system
        /// </summary>
        /// <returns>Boolean value, true if the format is 64 bit</returns>
        public static bool Is64Bit() {
            // This is true for a 64-bit process, and also for a 32-bit process running under
            // WOW64. Both cases count as a 64-bit operating system.
            if (((IntPtr.Size == 8) || ((IntPtr.Size == 4) && Is32BitProcessOn64BitProcessor()))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determines whether a process is a 32 bit process running on a 64 bit OS
        /// </summary>
        /// <returns>True if 32 bit process on 64 bit OS; otherwise false</returns>
        public static bool Is32BitProcessOn64BitProcessor() {
            WindowsApi.IsWow64Process(Process.GetCurrentProcess().Handle, out var bIsWow64);
            return bIsWow64;
        }

        /// <summary>
        /// Utility function to create a Excel wrapper from a process.
        /// </summary>
        /// <param name="iOfficeGetterHelper">[IN] helper class to coordinate Office COM object retrieval.</param>
        /// <param name="iExcelProcess">[IN] Excel process.</param>
        /// <param name="iMaxCount">[IN] max attempts to create the application.</param>
        /// <returns>Excel Wrapper or NULL.</returns>
        public static IOfficeApplication GetExcelApplication(OfficeGetterHelper iOfficeGetterHelper, Process iExcelProcess, int iMaxCount) {
            var lExcelApp = (IOfficeApplication)null;
            var lApp = (object)null;

            var lCount = 0;
            var lWaitStep = 250;
            var lWaitIncrement = 250;
            // After each failed round the wait grows by 250 ms: 250, 500, 750 and so on. With
            // iMaxCount = 10 the sleeps add up to 250 × 55 = 13,750 ms, because the last failed
            // round also sleeps.
            while ((lExcelApp == null) && (lCount < iMaxCount)) {

                var lMaxTries = 5;
                // When the caller allows a single connection attempt, the window search inside
                // TryFindApplication is also limited to one try, so no 50 ms pauses are added.
                if (iMaxCount == 1) {
                    lMaxTries = 1;
                }
                lApp = TryFindApplication(iExcelProcess, iOfficeGetterHelper, lMaxTries);

                if (lApp != null) {
                    // The helper has to receive the raw object and the process id before the
                    // wrapper is created from it.
                    iOfficeGetterHelper.OfficeApplication = lApp;
                    iOfficeGetterHelper.ProcessId = iExcelProcess.Id;
                    lExcelApp = iOfficeGetterHelper.CreateApplicationWrapper(lApp);
                    TraceLog.Debug(LauncherLogCategory.Default, "Excel process found");
                }
                else {
                    TraceLog.Debug(LauncherLogCategory.Default, "Excel process not found yet, waiting...");
                    Thread.Sleep(lWaitStep);
                    lWaitStep += lWaitIncrement;
                }
                lCount += 1;
            }

            return lExcelApp;
        }

        /// <summary>
        /// Utility function to create a Excel wrapper from the a process that must be started first.
        /// </summary>
        /// <param name="iOfficeGetterHelper">[IN] helper class to coordinate Office COM object retrieval</param>
        /// <param name="iTryToUseRunningProcess">[IN/OUT] flag to determine if a running Excel process is re-used</param>
        /// <param name="iCreateNewProcess">[IN] flag to determine if a new Excel process is started</param>
        /// <param name="iStartExcelEmpty">[IN] flag to determine if the new process will start with an empty Excel instance</param>
        /// <param name="iAutomation">[IN] flag to determine if Excel runs in Automation mode</param>
        /// <param name="oOfficeIsReused">true when the instance was reused</param>
        /// <returns>Excel Wrapper or NULL.</returns>
        public static IOfficeApplication StartNewExcelApplication(OfficeGetterHelper iOfficeGetterHelper, bool iTryToUseRunningProcess, bool iCreateNewProcess, bool iStartExcelEmpty, bool iAutomation, out bool oOfficeIsReused) {
            var lConnectionTries = 10;

            if (TraceLog.IsLogEnabled(LauncherLogCategory.Default, LogLevel.Debug)) {
                var lProcesses = Process.GetProcessesByName("EXCEL");
                TraceLog.Debug(LauncherLogCategory.Default,
                    "Found " + lProcesses.GetLength(0).ToString() + " Excel processes");
            }

            // Get list of Excel processes
            var lExcelProcesses = GetExcelProcessList(ref iTryToUseRunningProcess, iCreateNewProcess, iStartExcelEmpty, iAutomation, ref lConnectionTries);

            // See if one can be connected to
            var lExcelApp = GetExcelApplicationFromProcessList(iOfficeGetterHelper, lExcelProcesses, iTryToUseRunningProcess, lConnectionTries);
            // The flag may have been cleared inside GetExcelProcessList when no usable running
            // process existed. So oOfficeIsReused reports what actually happened, not what was
            // requested.
            oOfficeIsReused = iTryToUseRunningProcess;

            if (lExcelApp == null) {
                // None found: start one
                if (iTryToUseRunningProcess) {
                    // Retry without trying to use running process
                    iTryToUseRunningProcess = false;
                    iStartExcelEmpty = false;

                    // On the second attempt iCreateNewProcess is forced to true, so the new
                    // instance is started with "/X" and without "/e".
                    lExcelProcesses = GetExcelProcessList(ref iTryToUseRunningProcess, true, iStartExcelEmpty, iAutomation, ref lConnectionTries);
                    lExcelApp = GetExcelApplicationFromProcessList(iOfficeGetterHelper, lExcelProcesses, iTryToUseRunningProcess, lConnectionTries);
                    oOfficeIsReused = iTryToUseRunningProcess;
                }
            }
            return lExcelApp;
        }

        /// <summary>
        /// Removes processes given their ID from a process list.
        /// </summary>
        /// <param name="iProcesses">Process list</param>
        /// <param name="iRemoveIDs">IDs of the processes to be removed</param>
        private static void RemoveProcesses(ref Process[] iProcesses, List<int> iRemoveIDs) {
            TraceLog.Debug(LauncherLogCategory.Default, "Removing " + iRemoveIDs.Count + " embedded processes from " + iProcesses.GetLength(0));

            var lProcesses = new List<Process>(iProcesses);
            // This replaces the caller's array with the filtered copy. Processes whose ids are not
            // in the list keep their order.
            iProcesses = lProcesses.Where(p => !iRemoveIDs.Contains(p.Id)).ToArray();
        }

        /// <summary>
        /// Removes embedded Excel processes from the process list
        /// </summary>
        /// <param name="iProcesses">Process list</param>
        private static void RemoveEmbeddedExcelProcesses(ref Process[] iProcesses) {
            var lRemoveIDs = new List<int>();

            try {
                TraceLog.Debug(LauncherLogCategory.Default, "Trying to get process information using WMI");
                // WMI is queried because the command line, which marks embedded instances, is not
                // available from Process.
                var lSearcher = new ManagementObjectSearcher("SELECT CommandLine, ProcessId FROM Win32_Process WHERE Name='EXCEL.EXE'");
                var lCollection = lSearcher.Get();

                // If this has no result, it may be caused by missing privileges
                if (lCollection.Count == 0) {
                    TraceLog.Warn(LauncherLogCategory.Default, "WMI does not provide process information - this might be caused by missing privileges of the current user");
                }
                // Look at commandlines checking for "-embedding"
                foreach (var row in lCollection) {
                    var lCommandline = (string)row["CommandLine"];
                    if (!string.IsNullOrEmpty(lCommandline)) {
                        TraceLog.Debug(LauncherLogCategory.Default, "Excel process command line: " + lCommandline);
                        var lCommandlineLower = lCommandline.ToLowerInvariant();

                        // Both option prefixes are matched, without regard to case, because the
                        // command line was lowered first.
                        if (lCommandlineLower.Contains("-embedding") || lCommandlineLower.Contains("/embedding")) {
                            // WMI reports ProcessId as uint, so it must be unboxed as uint before
                            // it is converted to int.
                            var lId = (uint)row["ProcessId"];
                            lRemoveIDs.Add((int)lId);
                            TraceLog.Debug(LauncherLogCategory.Default, "Found embedded Excel process: " + lId + " (" + lCommandline + ")");
                        }
                    }
                }
                if (lRemoveIDs.Count > 0) {
                    RemoveProcesses(ref iProcesses, lRemoveIDs);
                }
            }
            catch (Exception e) {
                // Any WMI failure is swallowed. The process list is then left exactly as it was
                // passed in.
                TraceLog.Debug(LauncherLogCategory.Default, "Looking for embedded Excel processes failed: " + e.Message);
            }
        }

        /// <summary>
        /// Gets the list of existing Excel processes
        /// </summary>
        /// <param name="removeEmbeddedProcesses">True if embedded proccesses should be removed; false otherwise. If the parameter is true, but no nodeded processes were found it is set to false.</param>
        /// <returns>Process list</returns>
        private static Process[] GetExcelProcessList(ref bool removeEmbeddedProcesses) {
            TraceLog.Debug(LauncherLogCategory.Default, "Looking for Excel processes:");
            var lExcelProcesses = Process.GetProcessesByName("EXCEL");
            var lExcelProcessCount = lExcelProcesses.GetLength(0);
            TraceLog.Debug(LauncherLogCategory.Default, "Found " + lExcelProcessCount + " Excel processes");
            if (removeEmbeddedProcesses) {
                if (lExcelProcessCount > 0) {
                    RemoveEmbeddedExcelProcesses(ref lExcelProcesses);
                }
            }
            // This reports back true only when WMI removed at least one process. For example, 3
            // found and 2 left gives true, while 3 found and 3 left gives false. The caller uses
            // this to tell "everything was embedded" apart from "nothing could be checked".
            removeEmbeddedProcesses = lExcelProcessCount > (lExcelProcesses.GetLength(0));
            return lExcelProcesses;
        }

        /// <summary>
        /// Gets the list of existing Excel processes
        /// </summary>
        /// <param name="iTryToUseRunningProcess">[IN/OUT] flag to determine if a running Excel process is re-used</param>
        /// <param name="iCreateNewProcess">[IN] flag to determine if a new Excel process is started</param>
        /// <param name="iStartExcelEmpty">[IN] flag to determine if the new process will start with an empty Excel instance</param>
        /// <param name="iAutomation">[IN] flag to determine if Excel runs in Automation mode</param>
        /// <param name="iMaxTries">[OUT] number of expexted connection tries</param>
        /// <returns></returns>
        private static Process[] GetExcelProcessList(ref bool iTryToUseRunningProcess, bool iCreateNewProcess, bool iStartExcelEmpty, bool iAutomation, ref int iMaxTries) {
            var lExcelProcesses = new Process[1];
            var lProcess = (Process)null;

            // Was re-use selected?
            if (iTryToUseRunningProcess) {
                // Yes
                TraceLog.Debug(LauncherLogCategory.Default, "Trying to use running Excel processes:");

                var lRemoveEmbedded = true;
                // Get running processes
                lExcelProcesses = GetExcelProcessList(ref lRemoveEmbedded);

                // No processes found
                if (lExcelProcesses.GetLength(0) == 0) {
                    TraceLog.Debug(LauncherLogCategory.Default, "No Excel process found: ignoring /UseRunningProcess");
                    iTryToUseRunningProcess = false;
                    iCreateNewProcess = true;
                    // This single empty slot is filled by the process started below.
                    lExcelProcesses = new Process[1];

                    // If lExcelProcessCount was already greater than zero, we also removed processes, which failed 
                    // (not due to "-embedding") resulting in a count of 0. In that case we will not create an empty
                    // workbook, since that will make the existing Excel instance visible while it was created with Visible=false.
                    // In that case iStartExcelEmpty has to be set to false, however if we failed removing processes due to missing
                    // privileges we want to create an empty workbook (iStartExcelEmpty should be true).
                    if (lRemoveEmbedded) {
                        // Don't start Excel with an empty workbook
                        iStartExcelEmpty = false;
                    }
                }
                else {
                    // Running process found: keep connection attempts low
                    iMaxTries = 1;
                }
            }

            // This branch also runs when reuse was requested but the flag was cleared above
            // because no usable process was found.
            if (!iTryToUseRunningProcess) {
                var lCommandLine = string.Empty;

                if (iCreateNewProcess) {
                    lCommandLine += "/X ";
                }
                if (iStartExcelEmpty) {
                    lCommandLine += "/e ";
                }
                if (iAutomation) {
                    lCommandLine += "/automation ";
                }
                // Start a new process
                lProcess = StartExcelProcess(lCommandLine.Trim());
                lExcelProcesses[0] = lProcess;

                try {
                    // WaitForInputIdle doesnt support Excel2013 anymore. It is enough, that the Excel.exe is started in background
                    lProcess.WaitForInputIdle();
                }
                catch (Exception e) {
                    TraceLog.Debug(LauncherLogCategory.Default, "Excel 2013+ seems to run already (WaitForInputIdle):");
                    TraceLog.Debug(LauncherLogCategory.Default, e);

                    // If we asked to star a Excel in new process, WaitForInputIdle should have failed
                    // since there are maybe user processes already.
                    // In another case we look for the process we started, because the started process
                    // could be just a parent of the main process.
                    if (!iCreateNewProcess) {
                        TraceLog.Debug(LauncherLogCategory.Default, "Looking for running Excel processes:");
                        lExcelProcesses = Process.GetProcessesByName("EXCEL");
                        TraceLog.Debug(LauncherLogCategory.Default, "Found " + lExcelProcesses.GetLength(0) + " Excel processes");
                        // If a process is found, we are very sure that is one we started
                        // and will only look once.
                        iMaxTries = 1;
                    }
                }
            }
            return lExcelProcesses;
        }

        /// <summary>
        /// Find Excel from process list
        /// </summary>
        /// <param name="iOfficeGetterHelper">[IN] helper class to coordinate Office COM object retrieval</param>
        /// <param name="iProcesses">[IN] list of Excel processes</param>
        /// <param name="iTryToUseRunningProcess">[IN] flag to determine if a running Excel process shall be re-used</param>
        /// <param name="iMaxTries">[IN] number of expected connection tries</param>
        /// <returns>the Excel wrapper or null</returns>
        private static IOfficeApplication GetExcelApplicationFromProcessList(OfficeGetterHelper iOfficeGetterHelper, Process[] iProcesses, bool iTryToUseRunningProcess, int iMaxTries) {
            var lExcelApp = (IOfficeApplication)null;

            var lProcess = (Process)null;
            // Processes are tried in array order. The first one that connects, and in reuse mode
            // is not busy, is returned.
            for (var lIx = 0; lIx < iProcesses.GetLength(0); lIx++) {
                TraceLog.Debug(LauncherLogCategory.Default, "Trying to use Excel process no." + lIx + "(" + iProcesses.GetLength(0) + "): " + iProcesses[lIx].Id);

                lProcess = iProcesses[lIx];

                // Check whether process has exited
                var lProcessHasExited = true;
                try {
                    lProcessHasExited = lProcess.HasExited;
                }
                catch (Exception e) {
                    TraceLog.Debug(LauncherLogCategory.Default, "HasExited:");
                    TraceLog.Debug(LauncherLogCategory.Default, e);
                }
                if (!lProcessHasExited) {
                    // Try to get Excel COM wrapper for each process
                    lExcelApp = GetExcelApplication(iOfficeGetterHelper, lProcess, iMaxTries);

                    // Success?
                    if (lExcelApp != null) {
                        // The busy check applies only when reusing a running instance. A newly
                        // started instance is accepted even if Busy() reports true. A rejected
                        // process sets the result back to null, and the loop moves on to the next
                        // process.
                        if (iTryToUseRunningProcess) {
                            // accept only if the process is not busy
                            if (!iOfficeGetterHelper.Busy()) {
                                break;
                            }
                            else {
                                TraceLog.Debug(LauncherLogCategory.Default, "Excel is in edit mode. Process cannot be used.");
                                lExcelApp = null;
                            }
                        }
                        else {
                            break;
                        }
                    }
                }
            }
            return lExcelApp;
        }


        /// <summary>
        /// Utility function to create a Powerpoint wrapper from the process.
        /// </summary>
        /// <param name="iOfficeGetterHelper">Helper class to coordinate Office COM object retrieval.</param>
        /// <param name="iCreateNewPresentation">Create new presentation flag (a new process will be started).</param>
        /// <returns>Powerpoint Wrapper or NULL.</returns>
        public static IOfficeApplication StartPowerpointApplication(OfficeGetterHelper iOfficeGetterHelper, bool iCreateNewPresentation) {
            return StartPowerpointApplication(iOfficeGetterHelper, iCreateNewPresentation, ProcessWindowStyle.Normal);
        }

        /// <summary>
        /// Utility function to create a Powerpoint wrapper from the process.
        /// </summary>
        /// <param name="iOfficeGetterHelper">Helper class to coordinate Office COM object retrieval.</param>
        /// <param name="iCreateNewPresentation">Create new presentation flag (a new process will be started).</param>
        /// <param name="iWindowStyle">Optional parameter containing the window style for the new process.</param>
        /// <returns>Powerpoint Wrapper or NULL.</returns>
        public static IOfficeApplication StartPowerpointApplication(OfficeGetterHelper iOfficeGetterHelper, bool iCreateNewPresentation, ProcessWindowStyle? iWindowStyle) {
            var lPowerpointProcess = (Process)null;
            var lCheckProcess = (Process)null;
            lPowerpointProcess = null;
            lCheckProcess = null;

            // Check whether Powerpoint is already running
            var lProcesses = Process.GetProcessesByName("POWERPNT");
            // Only the first POWERPNT process found is ever considered for reuse.
            if (lProcesses != null && lProcesses.Length > 0) {
                lCheckProcess = lProcesses[0];
            }

            if (iCreateNewPresentation) {
                // Explicitly request a new Powerpoint start
                lPowerpointProcess = StartPowerPointProcess(iWindowStyle);

                if (lCheckProcess != null) {
                    // Wait for the first Powerpoint instance to shutdown
                    lPowerpointProcess.WaitForExit(5000);
                }
            }

            // Short-circuit order matters: lPowerpointProcess is null when no new presentation was
            // requested, so HasExited is read only after a start.
            if ((!iCreateNewPresentation) || (lPowerpointProcess.HasExited)) {
                // Reuse the existing process
                if (lCheckProcess != null) {
                    // Connect with existing process
                    lPowerpointProcess = lCheckProcess;
                }
                else {
                    // No instance yet, start a new process
                    lPowerpointProcess = StartPowerPointProcess(iWindowStyle);
                }
            }

            // Get Powerpoint COM wrapper
            return GetOfficeApplication(iOfficeGetterHelper, lPowerpointProcess);
        }

        /// <summary>
        /// Utility function to create an Office application from a process.
        /// Used for PP and Word, because for Word we need reainscomainterfaces.dll!
        /// </summary>
        /// <param name="iOfficeGetterHelper">Helper class to coordinate Office COM object retrieval.</param>
        /// <param name="iOfficeProcess">Office process</param>
        /// <returns>Office Wrapper or NULL.</returns>
        public static IOfficeApplication GetOfficeApplication(OfficeGetterHelper iOfficeGetterHelper, Process iOfficeProcess) {
            var lOfficeApp = (IOfficeApplication)null;

            var lCount = 0;
            var lOfficeApplObject = (object)null;
            // This makes up to 10 rounds, each with up to 5 window searches, and pauses 100 ms
            // after every failed round. It returns null if no round succeeds.
            while ((lOfficeApp == null) && (lCount < 10)) {

                lOfficeApplObject = TryFindApplication(iOfficeProcess, iOfficeGetterHelper, 5);

                if (lOfficeApplObject != null) {
                    iOfficeGetterHelper.OfficeApplication = lOfficeApplObject;
                    iOfficeGetterHelper.ProcessId = iOfficeProcess.Id;
                    lOfficeApp = iOfficeGetterHelper.CreateApplicationWrapper(lOfficeApplObject);
                    TraceLog.Debug(LauncherLogCategory.Default, "Office process found");
                }
                else {
                    TraceLog.Debug(LauncherLogCategory.Default, "Office process not found yet, waiting...");
                    Thread.Sleep(100);
                }
                lCount += 1;
            }

            return lOfficeApp;
        }


        /// <summary>
        /// Utility function to get the ReAIRS as Excel add-in.
        /// </summary>
        /// <param name="iOfficeApp">Office application object.</param>
        /// <param name="iProgId">ProgId of the add-in</param>
        /// <returns>the ReAIRS add-in or NULL when not found.</returns>
        public static ICOMAddIn GetOfficeAddin(IOfficeApplication iOfficeApp, string iProgId) {
            var lAddin = (ICOMAddIn)null;

            var lCount = 0;
            var lWaitStep = 250;
            var lWaitIncrement = 250;
            // This uses the same growing back-off as GetExcelApplication: 10 rounds and 13,750 ms
            // of sleeping in total if the add-in never appears. An exception in one round does not
            // stop the next round.
            while ((lAddin == null) && (lCount < 10)) {

                TraceLog.Debug(LauncherLogCategory.Default, "Looking for Office AddIn - " + lCount.ToString());
                try {
                    // Necessary to update the addin collection - The EXCEL.COMAddins.Item(i).Connect changes are not reerected in the app COMAddIns collection.
                    iOfficeApp.COMAddIns.Update();

                    // Search and set lAddin
                    foreach (ICOMAddIn lItem in iOfficeApp.COMAddIns) {
                        // The ProgId comparison is ordinal and case-sensitive.
                        if (lItem.ProgId.Equals(iProgId)) {
                            TraceLog.Debug(LauncherLogCategory.Default, "Looking for Office AddIn: successful!");
                            lAddin = lItem;
                            break;
                        }
                    }
                }
                catch (Exception e) {
                    TraceLog.Error(LauncherLogCategory.Default, "Looking for Office AddIn: failed!");
                    TraceLog.Error(LauncherLogCategory.Default, e);
                }

                if (lAddin == null) {
                    TraceLog.Debug(LauncherLogCategory.Default, "Office AddIn not found yet, waiting...");
                    Thread.Sleep(lWaitStep);
                    lWaitStep += lWaitIncrement;
                }
                lCount += 1;
            }

            return lAddin;
        }

        #region WordLauncher

        /// <summary>
        /// Starts a Word process.
        /// </summary>
        /// <returns>Word process</returns>
        private static Process StartWordProcess() {
            return StartOfficeApplProcess(GetWordPath(), null, null);
        }

        /// <summary>
        /// Starts a Word process.
        /// </summary>
        /// <returns>Word process</returns>
        private static Process StartWordProcess(string iArguments) {
            return StartOfficeApplProcess(GetWordPath(), null, iArguments);
        }

        /// <summary>
        /// Utility function to create a Word wrapper from the process.
        /// </summary>
        /// <param name="iOfficeGetterHelper">Helper class to coordinate Office COM object retrieval.</param>
        /// <param name="iCreateNewDocument">Create new document flag (a new process will be started).</param>
        /// <returns>Word Wrapper or NULL.</returns>
        public static IOfficeApplication StartWordApplication(OfficeGetterHelper iOfficeGetterHelper, bool iCreateNewDocument) {
            return StartWordApplication(iOfficeGetterHelper, iCreateNewDocument, ProcessWindowStyle.Normal);
        }

        /// <summary>
        /// Utility function to create a Word wrapper from the process.
        /// </summary>
        /// <param name="iOfficeGetterHelper">Helper class to coordinate Office COM object retrieval.</param>
        /// <param name="iCreateNewDocument">Create new document flag (a new process will be started).</param>
        /// <param name="iWindowStyle">Optional parameter containing the window style for the new process.</param>
        /// <returns>Word Wrapper or NULL.</returns>
        public static IOfficeApplication StartWordApplication(OfficeGetterHelper iOfficeGetterHelper, bool iCreateNewDocument, ProcessWindowStyle? iWindowStyle) {
            var lWordProcess = (Process)null;
            var lCheckProcess = (Process)null;
            lWordProcess = null;
            lCheckProcess = null;

            // Check whether Word is already running
            var lProcesses = Process.GetProcessesByName("WINWORD");
            // Only the first WINWORD process found is ever considered for reuse.
            if (lProcesses != null && lProcesses.Length > 0) {
                lCheckProcess = lProcesses[0];
            }

            if (iCreateNewDocument) {
                // Explicitly request a new Word start
                lWordProcess = StartWordProcess();

                if (lCheckProcess != null) {
                    // Wait for the first Word instance to fully start
                    lWordProcess.WaitForExit(5000);
                }
            }

            // Short-circuit order keeps HasExited from being read on a null process when no new
            // document was requested. A fresh Word started here gets "/w".
            if ((!iCreateNewDocument) || (lWordProcess.HasExited)) {
                // Reuse the existing process
                if (lCheckProcess != null) {
                    // Connect with existing process
                    lWordProcess = lCheckProcess;
                } else {
                    // No instance yet, start a new process
                    lWordProcess = StartWordProcess("/w");
                }
            }

            // Get Word COM wrapper
            return GetOfficeApplication(iOfficeGetterHelper, lWordProcess);
        }

        #endregion
    }
}
