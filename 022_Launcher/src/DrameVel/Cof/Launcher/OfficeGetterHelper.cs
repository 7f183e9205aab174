using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.COM;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Launcher.Officewrap;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using LauncherLogCategory = dramevel.ip.bi.pioneer.addins.launcher.LauncherLogCategory;

namespace DrameVel.Cof.Launcher
{
    /// <summary>
    /// :Abstraction of the actions required for opening a particular document type the appropriate
    /// Microsoft Office application.
    /// </summary>
    public abstract class OfficeGetterHelper
    {
        protected const string AnalysisPluginId = "dramevel.ip.bi.pioneer";

        protected const string EpmPluginId = "dramevel.epm.FPMXLClient";

        private ISapCofComObject _sapCofComObject;

        /// <summary>
        ///<code>
        /// Note : refer http://support.microsoft.com/kb/244287/en-us
        /// OBJID_NATIVEOM Indicates that you want the pointer whose IDispatch interface is particular to the type of container.
        /// If the IDispatch interface for the document supports ambient properties,
        /// OBJID_NATIVEOM (0xFFFFFFF0) returns the pointer whose IDispatch interface is particular to the container,
        /// rather than the document. (0xFFFFFFF0)
        /// </code>
        /// </summary>
        private const UInt32 OBJID_NATIVEOM = 0xFFFFFFF0;

        /// <summary>Get Automation Object. Retrieves the automation object of the given window.</summary>
        /// <param name="hwnd">Handle to the window</param>
        /// <param name="id">Object identifier</param>
        /// <param name="iid">Interface Identifier</param>
        /// <param name="ppvObject">Ref pointer to the Object</param>
        /// <returns>Returns int, a non-negative value if the function succeeds</returns>
        [DllImport("Oleacc.dll")]
        private static extern int AccessibleObjectFromWindow(IntPtr hwnd, uint id, ref Guid iid, [In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object ppvObject);

        /// <summary>
        /// Application from window
        /// </summary>
        /// <param name="windowAsObject">parameter is of type <see cref="object"/>, as the type IDispatch is not accessible in the  .NET compiler.</param>
        /// <returns>Application from window</returns>
        public abstract object GetApplicationFromOfficeWindow(object windowAsObject);

        /// <summary>
        /// Create the application wrapper
        /// </summary>
        /// <param name="officeApplication">OfficeApplication</param>
        /// <returns>Specific Office Application wrapper</returns>
        public abstract IOfficeApplication CreateApplicationWrapper(object officeApplication);

        /// <summary>
        /// Registry key for the add-in
        /// </summary>
        /// <returns>Add-in key</returns>
        public abstract string GetAddInKey();

        /// <summary>
        /// Returns whether the Office application is busy.
        /// </summary>
        /// <returns>True if application is busy, false otherwsie</returns>
        /// <remarks>This function may generate an exception if the application is busy.</remarks>
        public abstract bool Busy();

        /// <summary>
        /// Class of the top window we are looking for
        /// </summary>
        /// <returns>Class name of top window</returns>
        public abstract string GetTopWindowClassName();

        /// <summary>
        /// ProgId of the application
        /// </summary>
        /// <returns>ProgId</returns>
        public abstract string GetProgId();

        /// <summary>
        /// Finds the matching COM object representing the application.
        /// </summary>
        /// <param name="runningObject">The COM object in the running object table (ROT), may be a document, may be the application; may be null;</param>
        /// <param name="processId">The process Id specific of the application.</param>
        /// <returns>The COM object representing the application. (May be null).</returns>
        public abstract object GetApplication(object runningObject, int processId);

        /// <summary>
        /// Delegate Enum for Enum Callback
        /// Invokes the EnumChildProc function for every child window of the given parent parameter. 
        /// </summary>
        /// <param name="hwnd">handle to windows</param>
        /// <param name="lParam">Used to store the application object found.</param>
        /// <returns>True to continue enumeration, false to stop enumeration</returns>
        private delegate bool EnumChildCallback(IntPtr hwnd, ref object lParam);

        /// <summary>
        /// Gets or sets the office application.
        /// </summary>
        /// <returns>The pointer to the application.</returns>
        public object OfficeApplication { get; set; }

        /// <summary>
        /// Gets or sets the process id.
        /// </summary>
        /// <returns>The Process id of the application.</returns>
        public int ProcessId { get; set; }

        /// <summary>
        /// Whether the COM object in the ROT should be preferred over the application of the window object.
        /// </summary>
        /// <returns>Whether to use the ROT</returns>
        public virtual bool UseGetActiveObject()
        {
            return ForceGetActiveObject;
        }

        /// <summary>
        /// Gets or sets whether the COM object in the ROT is to be used.
        /// </summary>
        public bool ForceGetActiveObject { get; set; }

        /// <exception cref="InvalidCastException">Cannot get class guid from IDispatch</exception>
        /// <exception cref="InvalidComObjectException">Cannot get class guid from IDispatch</exception>
        /// <exception cref="ArgumentException">IDispatch is marshaled by reference.</exception>
        /// <summary>
        /// Retrieves the application.
        /// </summary>
        /// <param name="process">The process.</param>
        /// <returns>The application.</returns>
        public object GetApplication(Process process)
        {
            // Polls up to 50 times about 100 ms apart (roughly five seconds plus the time spent
            // enumerating), refreshing the process each time so that MainWindowHandle reflects a
            // window created after the process started. Returns null if nothing is found;
            // exceptions inside a round are logged and the loop continues.
            TraceLog.Debug(LauncherLogCategory.Default,
                String.Format("Try to find application for process {0}", process.Id));
            // In a loop we are waiting in the hope that sometime during this time the application will be up and running
            object application = null;
            for (var loop = 0; loop < 50; loop++)
            {
                try
                {
                    IntPtr toplevelWindow = process.MainWindowHandle;
                    if (toplevelWindow != IntPtr.Zero)
                    {
                        TraceLog.Debug(LauncherLogCategory.Default,
                                       String.Format(
                                           "Found top level window {0} for process {1}",
                                           toplevelWindow,
                                           process.Id));
                        EnumChildCallback cb = EnumChildProc;
                        // EnumChildProc stores the first application it recognizes in the ref
                        // argument and returns false, so enumeration stops at the first match.
                        EnumChildWindows(toplevelWindow, cb, ref application);
                    }
                    else
                    {
                        TraceLog.Warn(LauncherLogCategory.Default,
                                      String.Format(
                                          "Could not find top level window for process {0}",
                                          process.Id));
                    }

                    TraceLog.Debug(LauncherLogCategory.Default,
                                   application != null
                                       ? String.Format("Found application for process {0}", process.Id)
                                       : String.Format("Could not find application for process {0}", process.Id));
                    // break out if found the application
                    if (application != null)
                    {
                        break;
                    }

                    TraceLog.Debug(LauncherLogCategory.Default,
                                   String.Format(
                                       "{0}: Waiting for process {1} to be ready", loop, process.Id));
                }
                catch (Exception e)
                {
                    TraceLog.Error(LauncherLogCategory.Default, e,
                                   String.Format(
                                       "{0}: Waiting for process {1} to be ready", loop, process.Id));
                }
                // continue to try after a predefined interval
                Thread.Sleep(100);
                // Process caches MainWindowHandle; without Refresh the loop would keep reading the
                // zero handle captured before the window existed.
                process.Refresh();
            }

            if (application == null)
            {
                TraceLog.Warn(LauncherLogCategory.Default, "Application not found, giving up with this method");
            }

            return application;
        }

        /// <summary>
        /// Retrieves the COM interface ISapCofComObject of the add in, and ensures the launcher waits till the
        /// add in is ready.
        /// </summary>
        /// <param name="comAddIn">The COM object of the SAP add in.</param>
        /// <param name="sleepTime">Time in milliseconds to sleep for between each retry.</param>
        private ISapCofComObject GetISapCofComObject(ICOMAddIn comAddIn, int sleepTime = 100)
        {
            // The interface is cached after the first successful lookup. LaunchWithFile clears the
            // cache when the add-in reports that it is still starting, so the next call looks the
            // interface up again.
            if (_sapCofComObject != null)
            {
                return _sapCofComObject;
            }

            ISapCofComObject comObject = null;
            var retries = 0;
            // Tries at most 15 times, sleeping before each read of Object, because the add-in may
            // not have published its object yet. With the default 100 ms this waits about 1.5 s,
            // and with 1000 ms about 15 s.
            while (retries < 15 && comObject == null)
            {
                retries++;
                Thread.Sleep(sleepTime);
                comObject = comAddIn.Object as ISapCofComObject;
            }

            // A null result is also cached, so later calls fall through this path again. Callers
            // must treat null as "add-in not reachable".
            if (comObject == null)
            {
                TraceLog.Error(
                    LauncherLogCategory.Default, "Cannot get ISapCofComObject; did you call 'regasm /tlb CofInterfaces.dll' ?");
            }
            else
            {
                // Only reached for a non-null object. This can throw ApplicationException if the
                // add-in never reports that it is initialized, and in that case the cache is not
                // written.
                EnsureAddInIsInitialized(comObject);
            }

            _sapCofComObject = comObject;
            return comObject;
        }

        /// <summary>
        /// Activates the pioneer plugin in Excel Add in.
        /// </summary>
        /// <param name="pioneerAddIn">The pioneer ExcelAddin.</param>
        /// <param name="analysisPlugin">Configuration option whether to activate Analysis for Office.</param>
        /// <param name="epmPlugin">Configuration option whether to activate SAP BPC for Excel.</param>
        public void ActivatePlugin(ICOMAddIn pioneerAddIn, bool analysisPlugin, bool epmPlugin)
        {
            // Nothing to do when both options are off, so the add-in is not contacted and there is
            // no wait.
            if (!analysisPlugin && !epmPlugin)
            {
                return;
            }

            TraceLog.Info(LauncherLogCategory.Default, "ActivatePlugin");
            // Get the Interop object
            int sleepTime = 100;
            var comObject = GetISapCofComObject(pioneerAddIn, sleepTime);
            if (comObject == null)
            {
                return;
            }

            if (analysisPlugin)
            {
                ActivatePlugin(comObject, AnalysisPluginId);
            }

            if (epmPlugin)
            {
                ActivatePlugin(comObject, EpmPluginId);
            }
        }

        private void ActivatePlugin(ISapCofComObject comObject, string pluginId)
        {
            // The result is only logged. A failed activation does not stop the other plug-in from
            // being activated.
            var result = comObject.ActivatePlugin(pluginId);
            TraceLog.Info(LauncherLogCategory.Default, "Calling ActivatePlugin for " + pluginId + " returned " + result);
        }

        private void EnsureAddInIsInitialized(ISapCofComObject comObject)
        {
            var retries = 0;
            // Waits up to 25 extra polls of 100 ms (about 2.5 s) after the first check. A COM
            // exception during a check counts as "not initialized" rather than aborting the wait.
            while (!AddInInitialized(comObject) && retries < 25)
            {
                TraceLog.Info(LauncherLogCategory.Default, "AddIn not yet initialized - waiting");
                retries++;
                Thread.Sleep(100);
            }

            // The state is checked once more after the loop, so an add-in that becomes ready on
            // the last sleep is still accepted.
            if (!AddInInitialized(comObject))
            {
                throw new ApplicationException(
                    "Calling CofComObject AddInInitialized() returned False! Means ThisAddIn_StartUp(..) has not been called or finished successfully!");
            }

            TraceLog.Info(LauncherLogCategory.Default, "AddIn initialization finished");
        }

        private bool AddInInitialized(ISapCofComObject comObject)
        {
            var addIn = false;
            try
            {
                // Calls into the add-in can fail while it is still starting, so any exception here
                // is logged and reported as false.
                addIn = comObject.AddInInitialized();
            }
            catch (Exception e)
            {
                TraceLog.Info(LauncherLogCategory.Default, "AddInInitialized returned:");
                TraceLog.Info(LauncherLogCategory.Default, e);
            }

            return addIn;
        }

        /// <summary>
        /// Why this awkward way of launching documents? The clean way is well known (and described here: http://support.microsoft.com/kb/257757/en-us);
        /// the problem is that in order to access the metadata of a document (that again provides the appropriate add-in),
        /// you need to launch the document.
        /// To break this deadlock, we call the add-in directly - this is not nice, but shouldn't matter in practice, as we don't change the add-in interface ever (or we use versions then).
        ///
        /// This function is called after the target-application was already launched. Hence it should not matter
        /// there, if the process is slow here as application launching is even slower.
        /// </summary>
        public bool LaunchWithFile(ICOMAddIn pioneerAddIn, string filename, bool tryToUseRunningProcess, bool officeIsReused)
        {
            // FileInfo does not require the file to exist; Exists is only logged. Reading Length
            // below throws if the file is missing and Info logging is enabled.
            var fileToLaunch = new System.IO.FileInfo(filename);

            TraceLog.Debug(LauncherLogCategory.Default,
                           string.Format("Launching from file: '{0}' (File Exists: {1})",
                                         filename,
                                         fileToLaunch.Exists));

            // The file is only opened and masked when Info logging is active. The content itself
            // goes to Debug, so with Info on but Debug off it is read and then discarded.
            if (TraceLog.IsLogEnabled(LauncherLogCategory.Default, LogLevel.Info))
            {
                TraceLog.Info(LauncherLogCategory.Default,
                              string.Format("Content of launch file (size: {0:N0} Bytes):", fileToLaunch.Length));

                // FileShare.ReadWrite lets the file be read while another process still holds it
                // open for writing.
                using (var stream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    var content = stream.MaskXml();
                    TraceLog.Debug(LauncherLogCategory.Default, "\r\n" + content);
                }
            }

            // A newly started Office process gets ten times the sleep interval between attempts to
            // reach the add-in (1000 ms instead of 100 ms), because its add-in needs longer to
            // appear.
            int sleepTime = tryToUseRunningProcess ? 100 : 1000;

            // Get the Interop object
            var comObject = GetISapCofComObject(pioneerAddIn, sleepTime);
            if (comObject != null)
            {
                var callerProcess = Process.GetCurrentProcess();
                // The launcher's own process id is passed to the add-in as a string to identify
                // the caller.
                var processId = callerProcess.Id.ToString();

                TraceLog.Debug(LauncherLogCategory.Default, "Calling interop object with callerId: " + processId);
                int returnCode = comObject.LaunchWithFile(filename, officeIsReused, processId);
                TraceLog.Debug(LauncherLogCategory.Default, "Calling interop object returned: " + returnCode);

                // Codes 1 and 2 have special meaning; every other code, including 0, is treated as
                // success.
                switch (returnCode)
                {
                    case 1: // Launcher Exception
                        throw new Exception("Addin returned an error. Check logfile of the addin!");
                    case 2: // Addin still starting up, launcher should retry
                        // The cache is cleared so a retry fetches the add-in interface again and
                        // reruns the initialization wait.
                        _sapCofComObject = null;
                        return false;
                    default:
                        break;
                }
            }
            else
            {
                TraceLog.Error(LauncherLogCategory.Default, "Connect to addin failed; launch file cannot be evaluated.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// We should not only add a generic log on the path, but also check the file in the "DrameVel.Cof.OfficeLauncher.exe.config" file,
        /// the values of "SapExcelAddInExecutable" and "SapWordAddInExecutable"!
        /// </summary>
        public virtual void TraceOfficeSetup()
        {
        }

        #region Tracing methods to determine common problems

        protected static void TraceRegistryEntry(string key, string comment, bool traceFileInformation = true)
        {
            TraceLog.Info(LauncherLogCategory.Default,
                          "----- Checking registry entry: HKEY_CLASSES_ROOT\\" + key + " (" + comment + ") -----");
            // A missing or unreadable key yields null; the check stops after the log line written
            // by GetClassesRootRegistryKey.
            using (var localKey = GetClassesRootRegistryKey(key))
            {
                if (localKey == null)
                {
                    return;
                }

                // A null name reads the key's default value, which is expected to hold a file
                // path.
                var sapExcelAddInExecutable = GetRegistryValue(localKey, null);
                if (traceFileInformation)
                {
                    TraceFileInformation(sapExcelAddInExecutable);
                }
            }
        }

        /// <summary>
        /// Tests if registry for HKEY_CLASSES_ROOT is accessible, and tracks the result
        /// </summary>
        protected static Microsoft.Win32.RegistryKey GetClassesRootRegistryKey(string key)
        {
            // Never throws: a missing key or any access error is logged and returned as null. The
            // caller owns the returned key and must dispose it.
            Microsoft.Win32.RegistryKey localKey = null;
            try
            {
                localKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(key);
                TraceLog.Info(LauncherLogCategory.Default,
                              localKey != null ?
                                    "Accessing registry key 'HKEY_CLASSES_ROOT\\" + key + "' succeeded" :
                                    "Registry key 'HKEY_CLASSES_ROOT\\" + key + "' does not exist");
            }
            catch (Exception ex)
            {
                TraceLog.Info(LauncherLogCategory.Default,
                              "Accessing registry key 'HKEY_CLASSES_ROOT\\" + key + "' failed: " +
                              ex.Message);
            }
            return localKey;
        }

        protected static string GetRegistryValue(Microsoft.Win32.RegistryKey registryKey, string name)
        {
            try
            {
                // A failure to read the value kind is only logged, and the value is still tried
                // below. A non-string kind returns null without reading.
                var valueKind = registryKey.GetValueKind(name);
                if (valueKind != Microsoft.Win32.RegistryValueKind.String)
                {
                    TraceLog.Info(LauncherLogCategory.Default,
                                  String.Format("Wrong value kind of '{0}': {1}", name, valueKind));
                    return null;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Info(LauncherLogCategory.Default,
                              "Retrieving registry value kind '" + name + "' failed: " +
                              ex.Message);
            }

            try
            {
                var value = registryKey.GetValue(name) as string;
                if (value != null)
                {
                    TraceLog.Info(LauncherLogCategory.Default,
                                  "Retrieving registry value '" + name + "' succeeded: '" + value + "'");
                    return value;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Info(LauncherLogCategory.Default,
                              "Retrieving registry value '" + name + "' failed: " +
                              ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Checks if the path exists, reads file attributes if available <para/>
        /// Should not throw any exception, but we catch to log potential error
        /// </summary>
        protected static void TraceFileInformation(string fileName)
        {
            // Null, empty or whitespace-only paths are skipped silently.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return;
            }

            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    TraceLog.Info(LauncherLogCategory.Default, "File exists: '" + fileName + "'");
                    var fi = new System.IO.FileInfo(fileName);
                    TraceLog.Info(LauncherLogCategory.Default, String.Format("File size: {0}", fi.Length));
                    var fvi = FileVersionInfo.GetVersionInfo(fileName);
                    TraceLog.Info(LauncherLogCategory.Default,
                                  "File description: '" + fvi.FileDescription + "', version: '" +
                                  fvi.FileVersion + "'");
                }
                catch (Exception ex)
                {
                    TraceLog.Info(LauncherLogCategory.Default,
                                  "Accessing file properties failed: " + ex.Message);
                }
            }
            else
            {
                TraceLog.Info(LauncherLogCategory.Default, "File does not exist: '" + fileName + "'");
            }
        }

        /// <summary>
        /// Traces the server that the registry names for the program's automation class, for
        /// example "Excel" gives the LocalServer32 entry of the class of "Excel.Application".
        /// </summary>
        protected static void TraceServer(string applicationName)
        {
            using (var clsidKey = GetClassesRootRegistryKey(applicationName + ".Application\\CLSID"))
            {
                var clsid = clsidKey == null ? null : GetRegistryValue(clsidKey, null);
                if (clsid != null)
                {
                    TraceRegistryEntry("CLSID\\" + clsid + "\\LocalServer32", applicationName + " executable", false);
                }
            }
        }

        protected static void TraceDirectoryInformation(string directoryName, string comment)
        {
            if (string.IsNullOrWhiteSpace(directoryName))
            {
                return;
            }

            TraceLog.Info(LauncherLogCategory.Default,
                          "----- Checking directory: '" + directoryName + "' (" + comment + ") -----");
            TraceLog.Info(LauncherLogCategory.Default,
                          System.IO.Directory.Exists(directoryName) ? "Directory exists" : "Directory does not exist");
        }

        #endregion

        #region Process/Window Helper

        /// <summary>
        /// Callback for EnumChildWindows. It returns false to stop once an application has been
        /// stored in param, and true to keep searching. Exceptions are caught here so they never
        /// cross back through the native enumeration.
        /// </summary>
        public bool EnumChildProc(IntPtr hwnd, ref object param)
        {
            // The buffer capacity matches the 128 passed to GetClassName, so longer class names
            // are truncated rather than overflowing. The class name is only used for logging.
            var sb = new StringBuilder(128);
            try
            {
                WindowsApi.GetClassName(hwnd, sb, 128);

                object dispatch = null;
                // A non-negative HRESULT means the window exposed an IDispatch through the native
                // object model. The concrete subclass decides whether that object belongs to its
                // application.
                var hr = AccessibleObjectFromWindow(hwnd, OBJID_NATIVEOM, ref IID_IDispatchGuid, ref dispatch);

                // identify application provider on the desktop (i.e. application provider server's host window)
                if (hr >= 0)
                {
                    TraceLog.Debug(LauncherLogCategory.Default, String.Format("Found IDispatch for window {0}, handle = {1}", sb, hwnd));

                    var wb = GetApplicationFromOfficeWindow(dispatch);
                    if (wb != null)
                    {
                        TraceLog.Debug(LauncherLogCategory.Default, String.Format("Found Application for window {0}, handle = {1}", sb, hwnd));
                        param = wb;
                        return false;
                    }

                    TraceLog.Debug(LauncherLogCategory.Default, String.Format("Could not find application for window {0}, handle = {1}, hr = {2}", sb, hwnd, hr));
                }
                else
                {
                    TraceLog.Debug(LauncherLogCategory.Default, String.Format("No IDispatch for window {0}, handle = {1}", sb, hwnd));
                }
            }
            catch (Exception ex)
            {
                TraceLog.Debug(LauncherLogCategory.Default, String.Format("Exception for window {0}, handle = {1}", sb, hwnd), ex);
            }

            return true;
        }

        /// <summary>
        /// Invokes the EnumChildProc function for every child window of the given parent parameter.
        /// This is used to found the windows of an application process and check if a cast of the
        /// window of an application to COM object of the appropriate application type can be performed. 
        /// </summary>
        /// <param name="parent">Parent windows handle</param>
        /// <param name="enumFunc">Callback </param>
        /// <param name="lParam">parameter is used to store the retrieved application object of type <see cref="object"/>, as the type Application is not accessible in the .NET compiler due to dependency issues.</param>
        /// <returns>The return value is not used</returns>
        [DllImport("User32.dll")]
        private static extern bool EnumChildWindows(IntPtr parent, EnumChildCallback enumFunc, ref object lParam);

        /// <summary>
        /// This is the interface ID of IDispatch. It is a field rather than a constant because
        /// AccessibleObjectFromWindow takes it by ref.
        /// </summary>
        private Guid IID_IDispatchGuid = new Guid("{00020400-0000-0000-C000-000000000046}");
        #endregion
    }
}
