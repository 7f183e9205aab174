/*
 * Starts an Office host (Excel by default, or PowerPoint or Word) with an add-in registered and
 * connected, and can then pass it a file to open. Command-line switches or constructor arguments
 * fill private option fields. Init then works out the host's registry name and major version, and
 * StartApplication or StartApplicationAndCallCOM run the launch. Before the host starts, registry
 * values such as other add-ins' LoadBehavior and the start-screen flag are changed for a while and
 * recorded in _savedRegistryValues. RestoreRegistry writes them back in StartApplication's finally
 * block. The add-in is found in the machine-wide tree or the per-user tree; when neither holds, a
 * per-user registration is written that points at the manifest beside the executable.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using dramevel.ip.bi.pioneer.addins.launcher;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Launcher.Officewrap;
using DrameVel.Cof.Launcher.Officewrap.Constants;
using Microsoft.Win32;

namespace DrameVel.Cof.Launcher
{
    /// <summary>
    /// Holds the launch options and registry bookkeeping for one launcher run. One instance may
    /// call StartApplication several times, as the retry loop in StartApplicationAndCallCOM does,
    /// so option fields changed by one call carry over into the next.
    /// </summary>
    public class LauncherApplication
    {
        /// <summary>
        /// Registry subkey names of the three hosts. They are used both for the add-in keys under
        /// SOFTWARE\Microsoft\Office and for Init's lookup of
        /// Software\Classes\&lt;name&gt;.Application\CurVer.
        /// </summary>
        private const string ExcelApplicationName = "Excel";
        private const string PowerpointApplicationName = "PowerPoint";
        private const string WinwordApplicationName = "Word";
        /// <summary>
        /// Value names written into an add-in registration key; IsAddInRegisteredInCurrentUser
        /// checks the same names.
        /// </summary>
        private const string Description = "Description";
        private const string FriendlyName = "FriendlyName";
        private const string LoadBehavior = "LoadBehavior";
        private const string Manifest = "Manifest";
        /// <summary>
        /// Name of the add-in subkey, set at the start of StartApplication. GetAddinKeyName(string)
        /// and DisableAllAddinsExceptAO read it, so they depend on that assignment having happened
        /// first.
        /// </summary>
        private string _addInKey;
        /// <summary>
        /// Stays 0 unless a /lb value in 0..16 was parsed, which also sets _loadBehaviorProvided.
        /// The 0 is still written into a fresh per-user registration.
        /// </summary>
        private int _loadBehavior;
        private bool _loadBehaviorProvided;
        /// <summary>
        /// Set by Init from ApplicationType. The version field holds only the major version text
        /// taken from CurVer, for example "16".
        /// </summary>
        private string _officeApplicationName;
        private string _officeApplicationVersion;
        /// <summary>
        /// Cursor Excel showed before it was switched to the wait pointer. Null means there is
        /// nothing to restore in StartApplication's finally block.
        /// </summary>
        private MsoMousePointerEnum? _oldMousePointer;
        /// <summary>
        /// Parsed switches keyed by their trimmed, lower-cased text. The ordinal ignore-case
        /// comparer lets lookups written as "/AOOnly" or "/RunDotCover" match the stored lower-case
        /// keys.
        /// </summary>
        private SortedDictionary<string, string> _parameterList = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Original values of registry entries changed for a while, keyed by the full key name
        /// beginning with the hive, such as HKEY_CURRENT_USER\. There is one entry per key.
        /// RestoreRegistry writes them back and then empties the dictionary.
        /// </summary>
        private readonly Dictionary<string, RegistryEntry> _savedRegistryValues = new Dictionary<string, RegistryEntry>();
        /// <summary>
        /// Filled by ReadParameters. StartNewOfficeApplication and the retry loop in
        /// StartApplicationAndCallCOM can overwrite the process-choice flags later.
        /// </summary>
        private bool _activateOnlyAnalysisOffice;
        private bool _deactivateLiveOffice;
        private bool _tryToUseRunningProcess;
        private bool _createNewProcess;
        private string _launchFilePath;
        private bool _epmPlugin;
        private bool _analysisPlugin;
        private bool _forceGetActiveObject;

        /// <summary>
        /// Optional form shown over the host window while it starts. StartApplication's finally
        /// block hides it, disposes it and sets it to null, so it must be assigned again before
        /// each call if it should appear.
        /// </summary>
        public Form SplashScreen { get; set; }
        public MSOfficeApplication ApplicationType { get; private set; }

        /// <summary>
        /// The setter keeps _tryToUseRunningProcess as the opposite of this value, so exactly one
        /// of the two process modes is set.
        /// </summary>
        public bool CreateNewProcess
        {
            get { return _createNewProcess; }
            set
            {
                _createNewProcess = value;
                _tryToUseRunningProcess = !value;
            }
        }

        /// <summary>
        /// Passed into the Excel start. _closeDefaultDocument comes only from ReadParameters;
        /// _startExcelEmpty and _automation can also come from the three-argument constructor.
        /// </summary>
        private bool _startExcelEmpty;
        private bool _closeDefaultDocument;
        private bool _automation;

        /// <summary>
        /// Runs Init at once, so the host's CurVer registry key must exist or the constructor
        /// throws.
        /// </summary>
        public LauncherApplication(MSOfficeApplication applicationType)
        {
            ApplicationType = applicationType;
            Init();
        }

        /// <summary>
        /// Init runs through the chained constructor before these two flags are stored; Init does
        /// not read them.
        /// </summary>
        public LauncherApplication(MSOfficeApplication applicationType, bool startEmpty, bool automation)
            : this(applicationType)
        {
            _startExcelEmpty = startEmpty;
            _automation = automation;
        }

        /// <summary>
        /// ReadParameters must run first because it sets ApplicationType, which Init uses to choose
        /// the registry names.
        /// </summary>
        public LauncherApplication(string[] parameters)
        {
            ReadParameters(parameters);
            Init();
        }

        /// <summary>
        /// Starts or attaches to the host and returns its add-in object along three paths. On a
        /// machine-wide registration the add-in must already be connected. On a valid per-user
        /// registration it is connected if needed. Otherwise a per-user registration is written
        /// first. In every case the finally block restores the temporary registry values, the
        /// cursor and the splash screen, even when an exception escapes.
        /// </summary>
        public void StartApplication(OfficeGetterHelper officeGetterHelper, out IOfficeApplication officeApplication,
            out ICOMAddIn comAddIn, out bool officeIsReused)
        {
            // Cleared first, so if the host never starts the finally block sees null and skips the
            // cursor reset.
            officeApplication = null;
            comAddIn = null;

            try
            {
                // Both registration checks below build their key path from _addInKey, so it has to
                // be set before them.
                _addInKey = officeGetterHelper.GetAddInKey();
                TraceLog.Info(LauncherLogCategory.Default, "Trying to find Add-In: {0}", _addInKey);
                // Machine-wide registration is checked first. This branch never changes Connect
                // and returns before the /lb handling further down.
                if (IsAddInRegisteredInLocalMachine())
                {
                    TraceLog.Info(LauncherLogCategory.Default, "The Add-In is registered under the local machine tree");
                    officeApplication = StartNewOfficeApplication(officeGetterHelper, out officeIsReused);
                    StartSplashScreen(officeApplication);

                    // The add-in is looked up by _addInKey. In all three paths a null result ends
                    // in an exception.
                    comAddIn = CrLauncherUtils.GetOfficeAddin(officeApplication, _addInKey);
                    if (comAddIn == null)
                        throw new Exception("The Analysis Add-In is not registered correctly");

                    // Only a connected add-in gets ActivatePlugin. An inactive one only shows a
                    // message box, and the method returns with comAddIn still set.
                    if (comAddIn.Connect)
                    {
                        TraceLog.Info(LauncherLogCategory.Default, "The Analysis Add-In is active.");
                        officeGetterHelper.ActivatePlugin(comAddIn, _analysisPlugin, _epmPlugin);
                        return;
                    }

                    TraceLog.Info(LauncherLogCategory.Default, "The Analysis Add-In is not active.");
                    MessageBox.Show("The Analysis Add-In is not active.");
                    return;
                }

                // A per-user registration counts only when its manifest file exists and its
                // LoadBehavior is a DWORD. Otherwise the else branch rewrites the key.
                if (IsAddInRegisteredInCurrentUser())
                {
                    TraceLog.Info(LauncherLogCategory.Default,
                        "The Add-In is registered under the current user tree");
                    officeApplication = StartNewOfficeApplication(officeGetterHelper, out officeIsReused);
                    StartSplashScreen(officeApplication);

                    comAddIn = CrLauncherUtils.GetOfficeAddin(officeApplication, _addInKey);
                    if (comAddIn == null)
                        throw new Exception("The Analysis Add-In is not registered correctly");

                    // EnsureAddinConnect can return after a failed connect has shown a message;
                    // ActivatePlugin is still called afterwards.
                    EnsureAddinConnect(comAddIn);
                    officeGetterHelper.ActivatePlugin(comAddIn, _analysisPlugin, _epmPlugin);
                }
                else
                {
                    TraceLog.Info(LauncherLogCategory.Default, "The Add-In is not registered");
                    RegistryKey regKey = null;
                    // Folder of the running launcher assembly. The manifest path written below
                    // points into this folder.
                    string exeFolderPath = Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                    string vstoFile;
                    // The key name here is fixed per host, not taken from _addInKey. Any host
                    // other than PowerPoint or Word gets the Excel entry.
                    switch (ApplicationType)
                    {
                        case MSOfficeApplication.MSPowerpoint:
                            regKey = Registry.CurrentUser.CreateSubKey(GetAddinKeyName(PowerpointApplicationName, "SapPptAddIn"));
                            vstoFile = Path.Combine(exeFolderPath, "SapPptAddIn.vsto");
                            break;

                        case MSOfficeApplication.MSWinWord:
                            regKey = Registry.CurrentUser.CreateSubKey(GetAddinKeyName(WinwordApplicationName, "SapWordAddIn"));
                            vstoFile = Path.Combine(exeFolderPath, "SapWordAddIn.vsto");
                            break;

                        default:
                            regKey = Registry.CurrentUser.CreateSubKey(GetAddinKeyName(ExcelApplicationName, "SapExcelAddIn"));
                            vstoFile = Path.Combine(exeFolderPath, "SapExcelAddIn.vsto");
                            break;
                    }

                    // The LoadBehavior written here is the accepted /lb value, or 0 when none was
                    // accepted.
                    regKey.SetValue(LoadBehavior, _loadBehavior);
                    regKey.SetValue(Description, "SAP Analysis for Microsoft Office");
                    regKey.SetValue(FriendlyName, "Analysis");
                    string vstoFilePath = "file://" + vstoFile + "|vstolocal";
                    regKey.SetValue(Manifest, vstoFilePath);
                    regKey.Close();
                    TraceLog.Info(LauncherLogCategory.Default, "The launcher added Add-In registration key under currentuser tree");
                    // Runs before the host starts, so the host reads the registry with those older
                    // keys already gone.
                    CleanLegacyKeysInCurrentUser();

                    // This path shows no splash screen, unlike the two registered paths.
                    officeApplication = StartNewOfficeApplication(officeGetterHelper, out officeIsReused);

                    comAddIn = CrLauncherUtils.GetOfficeAddin(officeApplication, _addInKey);
                    if (comAddIn == null)
                    {
                        TraceLog.Info(LauncherLogCategory.Default, "The Analysis Add-In is not registered correctly");
                        throw new Exception("The Analysis Add-In is not registered correctly");
                    }

                    EnsureAddinConnect(comAddIn);
                    officeGetterHelper.ActivatePlugin(comAddIn, _analysisPlugin, _epmPlugin);
                }

                // Reached only from the per-user and newly-registered paths. Unlike DisableAddin's
                // changes, this write is not recorded in _savedRegistryValues, so it remains after
                // RestoreRegistry runs.
                if (_loadBehaviorProvided)
                {
                    RegistryKey lbRegKey = null;
                    switch (ApplicationType)
                    {
                        case MSOfficeApplication.MSPowerpoint:
                            lbRegKey = Registry.CurrentUser.CreateSubKey(GetAddinKeyName(PowerpointApplicationName, "SapPptAddIn"));
                            break;

                        case MSOfficeApplication.MSWinWord:
                            lbRegKey = Registry.CurrentUser.CreateSubKey(GetAddinKeyName(WinwordApplicationName, "SapWordAddIn"));
                            break;

                        default:
                            lbRegKey = Registry.CurrentUser.CreateSubKey(GetAddinKeyName(ExcelApplicationName, "SapExcelAddIn"));
                            break;
                    }

                    lbRegKey.SetValue(LoadBehavior, _loadBehavior);
                    TraceLog.Info(LauncherLogCategory.Default, $"/lb parameter with value {_loadBehavior} applied,");
                }
            }
            finally
            {
                // Runs after the host has started, so the host has already read the temporary
                // values. Being in finally, it also undoes them when the launch fails.
                RestoreRegistry();

                // The cursor is reset only when StartNewOfficeApplication saved one, which happens
                // only for Excel. A failure here is logged at debug level, so it does not replace
                // an exception already in flight.
                if (_oldMousePointer != null && officeApplication != null)
                {
                    try
                    {
                        officeApplication.Cursor = _oldMousePointer.Value;
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Debug(LauncherLogCategory.Default, "Restoring mouse pointer failed");
                        TraceLog.Debug(LauncherLogCategory.Default, ex);
                    }
                }

                if (SplashScreen != null)
                {
                    SplashScreen.Hide();
                    SplashScreen.Dispose();
                    SplashScreen = null;
                }
            }
        }

        /// <summary>
        /// Starts the host and, if /launchfile was given, passes the file to the add-in. Whenever
        /// LaunchWithFile reports false it retries, up to ten more times, each time in a fresh
        /// process. Returns the host from the last attempt.
        /// </summary>
        public IOfficeApplication StartApplicationAndCallCOM(OfficeGetterHelper officeGetterHelper)
        {
            // Must be set before StartApplication so the helper uses it while attaching.
            officeGetterHelper.ForceGetActiveObject = _forceGetActiveObject;
            IOfficeApplication officeApplication;
            ICOMAddIn comAddIn;
            bool officeIsReused;

            StartApplication(officeGetterHelper, out officeApplication, out comAddIn, out officeIsReused);

            // comAddIn is not null here, because every path of StartApplication either sets it or
            // throws.
            if (_parameterList.ContainsKey("/launchfile"))
            {
                if (!comAddIn.Connect)
                {
                    comAddIn.Connect = true;
                }

                bool result = officeGetterHelper.LaunchWithFile(comAddIn, _launchFilePath, _tryToUseRunningProcess,
                    officeIsReused);
                // Example: if every attempt fails, LaunchWithFile runs 11 times in all (one first
                // try plus 10 retries) before the exception below is thrown.
                int retried = 10;
                while (retried > 0 && !result)
                {
                    retried--;
                    TraceLog.Debug(LauncherLogCategory.Default,
                        "Launching failed, AddIn is busy, start new process and try again");
                    // Each retry forces a new process and drops the empty-start option. These
                    // field changes stay in effect for later calls on this instance.
                    _tryToUseRunningProcess = false;
                    _createNewProcess = true;
                    _startExcelEmpty = false;

                    StartApplication(officeGetterHelper, out officeApplication, out comAddIn, out officeIsReused);

                    if (!comAddIn.Connect)
                    {
                        comAddIn.Connect = true;
                    }

                    result = officeGetterHelper.LaunchWithFile(comAddIn, _launchFilePath, _tryToUseRunningProcess,
                        officeIsReused);
                }

                if (!result)
                {
                    throw new Exception("Failed to launch file");
                }
            }

            try
            {
                // Waits one second before releasing the add-in's automation object. The when
                // filter swallows only that one HRESULT; any other COMException propagates to the
                // caller.
                Thread.Sleep(1000);
                if (comAddIn != null && comAddIn.Object != null)
                    Marshal.FinalReleaseComObject(comAddIn.Object);
            }
            catch (COMException comException) when (comException.ErrorCode == -2147417856)
            {
                TraceLog.Debug(LauncherLogCategory.Default, "COMException when releasing ComAddIn object: {0}",
                    comException.Message);
            }

            return officeApplication;
        }

        /// <summary>
        /// Deletes an older per-user add-in key for PowerPoint and for Excel when one is present.
        /// Word has no such key here. Each host has its own try, so a failure on the first still
        /// lets the second run.
        /// </summary>
        private void CleanLegacyKeysInCurrentUser()
        {
            RegistryKey regKey = null;
            try
            {
                regKey = Registry.CurrentUser.OpenSubKey(GetAddinKeyName(PowerpointApplicationName, "SBOP.AdvancedAnalysis.Addin.1"));
                if (regKey != null)
                {
                    TraceLog.Info(LauncherLogCategory.Default, "Delete 1.4 registry key {0}", regKey.ToString());
                    Registry.CurrentUser.DeleteSubKey(GetAddinKeyName(PowerpointApplicationName, "SBOP.AdvancedAnalysis.Addin.1"));
                }
            }
            catch (Exception deleteKeyExc)
            {
                TraceLog.Info(LauncherLogCategory.Default,
                    "Exception when trying to delete 1.4 registry key for {0}", PowerpointApplicationName);
                TraceLog.Info(LauncherLogCategory.Default, deleteKeyExc);
            }

            try
            {
                regKey = Registry.CurrentUser.OpenSubKey(GetAddinKeyName(ExcelApplicationName, "SBOP.AdvancedAnalysis.Addin.1"));
                if (regKey != null)
                {
                    TraceLog.Info(LauncherLogCategory.Default, "Delete 1.4 registry key {0}", regKey.ToString());
                    Registry.CurrentUser.DeleteSubKey(GetAddinKeyName(ExcelApplicationName, "SBOP.AdvancedAnalysis.Addin.1"));
                }
            }
            catch (Exception deleteKeyExc)
            {
                TraceLog.Info(LauncherLogCategory.Default,
                    "Exception when trying to delete 1.4 registry key for {0}", ExcelApplicationName);
                TraceLog.Info(LauncherLogCategory.Default, deleteKeyExc);
            }
        }

        /// <summary>
        /// Record of one registry value taken before a temporary change. When Remove is true, the
        /// value did not exist before and RestoreRegistry deletes it; otherwise Value is written
        /// back as a DWORD.
        /// </summary>
        private readonly struct RegistryEntry
        {
            public bool Remove { get; }
            public string Name { get; }
            public object Value { get; }

            public RegistryEntry(bool remove, string name, object value)
            {
                this.Remove = remove;
                this.Name = name;
                this.Value = value;
            }
        }

        /// <summary>
        /// Parent key whose subkeys DisableAllAddinsExceptAO walks, for example
        /// SOFTWARE\Microsoft\Office\Excel\Addins.
        /// </summary>
        private string GetAddinsKeyName(string applicationName)
        {
            return "SOFTWARE\\Microsoft\\Office\\" + applicationName + "\\Addins";
        }

        /// <summary>
        /// Builds the add-in key path from _addInKey, so the result is only meaningful once
        /// StartApplication has set that field.
        /// </summary>
        public string GetAddinKeyName(string applicationName)
        {
            return "SOFTWARE\\Microsoft\\Office\\" + applicationName + "\\Addins\\" + _addInKey;
        }

        public string GetAddinKeyName(string applicationName, string addInKey)
        {
            return "SOFTWARE\\Microsoft\\Office\\" + applicationName + "\\Addins\\" + addInKey;
        }

        /// <summary>
        /// Only the key's existence is tested here. An open failure is swallowed and treated as not
        /// registered, and none of the key's values are checked.
        /// </summary>
        public bool IsAddInRegisteredInLocalMachine()
        {
            RegistryKey regKey = null;
            try
            {
                regKey = Registry.LocalMachine.OpenSubKey(GetAddinKeyName(_officeApplicationName));
            }
            catch (Exception)
            {
            }

            return regKey != null;
        }

        /// <summary>
        /// Stricter than the machine-wide check: the key must also hold a string Manifest that
        /// points to an existing file, and a DWORD LoadBehavior. A missing Description or
        /// FriendlyName only logs a warning.
        /// </summary>
        public bool IsAddInRegisteredInCurrentUser()
        {
            RegistryKey regKey = null;
            try
            {
                regKey = Registry.CurrentUser.OpenSubKey(GetAddinKeyName(_officeApplicationName));
            }
            catch (Exception)
            {
            }

            if (regKey == null)
            {
                return false;
            }

            if (regKey.GetValue(Manifest) is string manifestPath)
            {
                TraceLog.Info(LauncherLogCategory.Default, "Checking HKCU Manifest entry of the VSTO AddIn");
                if (manifestPath.StartsWith("file:///"))
                {
                    manifestPath = manifestPath.Substring(8, manifestPath.Length - 8);
                    manifestPath = manifestPath.Replace("/", "\\");
                }

                if (manifestPath.StartsWith("file://"))
                {
                    manifestPath = manifestPath.Substring(7, manifestPath.Length - 7);
                }

                if (manifestPath.EndsWith("|vstolocal"))
                {
                    manifestPath = manifestPath.Substring(0, manifestPath.Length - 10);
                }

                if (File.Exists(manifestPath))
                {
                    TraceLog.Info(LauncherLogCategory.Default, "File exists: {0} as registered at key {1}",
                        manifestPath, regKey.ToString());
                }
                else
                {
                    TraceLog.Info(LauncherLogCategory.Default, "File does not exists: {0} as registered at key {1}",
                        manifestPath, regKey.ToString());
                    return false;
                }
            }
            else
            {
                TraceLog.Info(LauncherLogCategory.Default, "Invalid Manifest value registered at key {0}",
                    regKey.ToString());
                return false;
            }

            // RegistryKey.GetValue returns a DWORD as int, so a string or QWORD LoadBehavior fails
            // this test.
            if (!(regKey.GetValue(LoadBehavior) is int))
            {
                TraceLog.Info(LauncherLogCategory.Default,
                    "LoadBehavior is missing or isn't of type DWORD at key {0}", regKey.ToString());
                return false;
            }

            if (!(regKey.GetValue(Description) is string))
            {
                TraceLog.Warn(LauncherLogCategory.Default,
                    "Description is missing or isn't of type string at key {0}", regKey.ToString());
            }

            if (!(regKey.GetValue(FriendlyName) is string))
            {
                TraceLog.Warn(LauncherLogCategory.Default,
                    "FriendlyName is missing or isn't of type string at key {0}", regKey.ToString());
            }

            return true;
        }

        /// <summary>
        /// Lowers one add-in's LoadBehavior in the chosen hive for a while, and records the
        /// original value once per key. The mapping is 3 to 2, 9 to 8 and 16 to 0. Any other value
        /// is left as it is, and nothing is recorded. Failures to open or write the key are logged
        /// as warnings and ignored.
        /// </summary>
        private void DisableAddin(string progId, bool isLocalMachine)
        {
            RegistryKey regKey = null;
            string keyRoot = null;
            try
            {
                keyRoot = GetAddinKeyName(_officeApplicationName, progId);

                if (isLocalMachine)
                {
                    regKey = Registry.LocalMachine.OpenSubKey(keyRoot, true);
                }
                else
                {
                    regKey = Registry.CurrentUser.OpenSubKey(keyRoot, true);
                }
            }
            catch (Exception ex)
            {
                var registryRoot = isLocalMachine ? "HKEY_LOCAL_MACHINE" : "HKEY_CURRENT_USER";
                registryRoot = registryRoot + "\\" + keyRoot;
                TraceLog.Warn(LauncherLogCategory.Default,
                    "Cannot open Key " + registryRoot + " for writing, setting of LoadBehavior not possible. " +
                    "Exception Reason: " + ex.Message);
            }

            if (regKey != null)
            {
                // When LoadBehavior is missing, the key is left untouched.
                var value = regKey.GetValue(LoadBehavior);
                if (value == null)
                {
                    return;
                }

                int current = 0;
                try
                {
                    // A value that is not a DWORD makes the cast throw. That stops the change for
                    // this key only.
                    current = (int)value;
                }
                catch (Exception ex)
                {
                    TraceLog.Warn(LauncherLogCategory.Default,
                        "Cannot read value of LoadBehavior. Exception Reason: " + ex.Message);
                    return;
                }

                int newValueToBeSet = current;
                switch (current)
                {
                    case 3:
                        {
                            newValueToBeSet = 2;
                        }
                        break;
                    case 9:
                        {
                            newValueToBeSet = 8;
                        }
                        break;
                    case 16:
                        {
                            newValueToBeSet = 0;
                        }
                        break;
                    default:
                        break;
                }

                if (newValueToBeSet != current)
                {
                    try
                    {
                        regKey.SetValue(LoadBehavior, newValueToBeSet, RegistryValueKind.DWord);
                        TraceLog.Info(LauncherLogCategory.Default,
                            $"Successfully changed value for 'LoadBehavior' of key {regKey.Name} temporarily to {newValueToBeSet}");

                        // Only the first original is kept. If the same key were lowered twice
                        // before a restore, the second call would see the already-lowered value,
                        // and restoring that would lose the true original.
                        if (!_savedRegistryValues.ContainsKey(regKey.Name))
                        {
                            _savedRegistryValues.Add(regKey.Name, new RegistryEntry(false, LoadBehavior, value));
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Warn(LauncherLogCategory.Default,
                            "Set Value for 'LoadBehavior' failed for key " + regKey.Name + " Exception Reason: " + ex.Message);
                    }
                }

                regKey.Dispose();
            }
        }

        /// <summary>
        /// Writes back every recorded value. Key names come from RegistryKey.Name, so the first
        /// segment is the hive: HKEY_CURRENT_USER\Software\...\Options splits into the hive and the
        /// subkey path. An unknown hive leaves regKey null, and that entry is skipped. Each failure
        /// is logged and the loop goes on. The dictionary is cleared at the end, so the next
        /// StartApplication begins with an empty record.
        /// </summary>
        private void RestoreRegistry()
        {
            foreach (var entry in _savedRegistryValues)
            {
                var keyName = entry.Key;
                var value = entry.Value;

                var registryRootAndKeyName = keyName.Split(new[] { '\\' }, 2);

                RegistryKey regKey = null;
                try
                {
                    switch (registryRootAndKeyName[0])
                    {
                        case "HKEY_CURRENT_USER":
                            regKey = Registry.CurrentUser.OpenSubKey(registryRootAndKeyName[1], true);
                            break;
                        case "HKEY_LOCAL_MACHINE":
                            regKey = Registry.LocalMachine.OpenSubKey(registryRootAndKeyName[1], true);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Warn(LauncherLogCategory.Default,
                        "Cannot open Key " + keyName + " for writing, restoring of LoadBehavior not possible. " +
                        "Exception Reason:  " + ex.Message);
                }

                if (regKey != null)
                {
                    try
                    {
                        if (value.Remove)
                        {
                            regKey.DeleteValue(value.Name);
                            TraceLog.Info(LauncherLogCategory.Default,
                                "Successfully removed temporary value " + value.Name + " of key " + regKey.Name);
                        }
                        else
                        {
                            // Always written as a DWORD, which matches both kinds of value this
                            // class records.
                            regKey.SetValue(value.Name, value.Value, RegistryValueKind.DWord);
                            TraceLog.Info(LauncherLogCategory.Default,
                                $"Successfully restored value for {value.Name} of key {regKey.Name} to {value.Value}");
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Warn(LauncherLogCategory.Default,
                            "Restore of value for " + value.Name + " failed for Key " + regKey.Name + " Exception Reason: " +
                            ex.Message);
                    }

                    regKey.Dispose();
                }
            }

            _savedRegistryValues.Clear();
        }

        /// <summary>
        /// Lowers the LoadBehavior of one fixed add-in, under the current user only, using
        /// DisableAddin's mapping.
        /// </summary>
        private void DisableLiveOffice()
        {
            DisableAddin("CrystalOfficeAddins.CrystalComAddin.7", false);
        }

        /// <summary>
        /// Skips only the subkey equal to _addInKey, compared case-sensitively; every other add-in
        /// in this hive goes through DisableAddin.
        /// </summary>
        private void DisableAllAddinsExceptAO(RegistryKey key, bool isLocalMachine)
        {
            if (key == null)
            {
                return;
            }

            foreach (var k in key.GetSubKeyNames())
            {
                if (!k.Equals(_addInKey))
                {
                    DisableAddin(k, isLocalMachine);
                }
            }
        }

        /// <summary>
        /// Covers both hives. A missing Addins key in either hive opens as null, and the overload
        /// above returns at once.
        /// </summary>
        private void DisableAllAddinsExceptAO()
        {
            var key = Registry.CurrentUser.OpenSubKey(GetAddinsKeyName(_officeApplicationName));
            DisableAllAddinsExceptAO(key, false);

            key = Registry.LocalMachine.OpenSubKey(GetAddinsKeyName(_officeApplicationName));
            DisableAllAddinsExceptAO(key, true);
        }

        /// <summary>
        /// For major versions above 14, sets DisableBootToOfficeStart to 1 under the current user's
        /// Options key for this host, and records the old state. Example: version "16" with Excel
        /// gives Software\Microsoft\Office\16.0\Excel\Options. A value already at 1 needs no
        /// change. A version that does not parse as an integer skips the whole step.
        /// </summary>
        private void DisableOfficeStartScreen(OfficeGetterHelper officeGetterHelper)
        {
            int officeVersionNumber;
            if (!string.IsNullOrEmpty(_officeApplicationVersion) && int.TryParse(_officeApplicationVersion, out officeVersionNumber))
            {
                if (officeVersionNumber > 14)
                {
                    TraceLog.Info(LauncherLogCategory.Default, "Trying to disable Office start screen for Office version " + _officeApplicationVersion);

                    var keyName = "Software\\Microsoft\\Office\\" + _officeApplicationVersion + ".0\\" + _officeApplicationName + "\\Options";
                    var registryKey = Registry.CurrentUser.OpenSubKey(keyName, true);

                    if (registryKey == null)
                    {
                        TraceLog.Warn(LauncherLogCategory.Default, "Cannot open registry key " + keyName);
                    }
                    else
                    {
                        int currentValue = 0;

                        var valueObj = registryKey.GetValue("DisableBootToOfficeStart");

                        if (valueObj == null)
                        {
                            TraceLog.Info(LauncherLogCategory.Default,
                                "Cannot find registry key " + keyName + "\\DisableBootToOfficeStart");
                        }
                        else
                        {
                            try
                            {
                                currentValue = (int)valueObj;
                            }
                            catch (Exception ex)
                            {
                                TraceLog.Warn(LauncherLogCategory.Default,
                                    "Cannot read value of " + keyName + "\\DisableBootToOfficeStart. Exception Reason: " + ex.Message);
                                return;
                            }

                            if (currentValue == 1)
                            {
                                return;
                            }
                        }

                        try
                        {
                            // currentValue is 0 when the value was missing. It is stored anyway,
                            // but ignored on restore because Remove is true, so RestoreRegistry
                            // deletes the value it created.
                            var hasBeenCreated = valueObj == null;
                            registryKey.SetValue("DisableBootToOfficeStart", 1, RegistryValueKind.DWord);
                            TraceLog.Info(LauncherLogCategory.Default,
                                "Successfully changed value for 'DisableBootToOfficeStart' of key " + registryKey.Name +
                                " temporarily to 1");

                            _savedRegistryValues.Add(registryKey.Name,
                                new RegistryEntry(hasBeenCreated, "DisableBootToOfficeStart", currentValue));
                        }
                        catch (Exception ex)
                        {
                            TraceLog.Warn(LauncherLogCategory.Default,
                                "Set Value for 'DisableBootToOfficeStart' failed for key " + registryKey.Name +
                                " Exception Reason: " + ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the splash owned by the host's main window, so it stays in front of that window.
        /// Reading Hwnd can fail while the host is blocked; that failure becomes an exception
        /// naming the host, and StartApplication's finally block still cleans up.
        /// </summary>
        private void StartSplashScreen(IOfficeApplication officeApplication)
        {
            if (SplashScreen == null)
                return;

            if (officeApplication == null)
                return;

            try
            {
                SplashScreen.Show(new Win32Window((IntPtr)officeApplication.Hwnd));
            }
            catch (Exception ex)
            {
                TraceLog.Error(LauncherLogCategory.Default, "Retrieving Hwnd failed and returned:");
                TraceLog.Error(LauncherLogCategory.Default, ex);
                TraceLog.Error(LauncherLogCategory.Default,
                    "Could be caused by an open dialog in the existing application.");
                throw new Exception("Cannot use " + officeApplication.ApplicationDisplayName +
                                    ". The application seems to be busy.");
            }

            // Lets the splash form paint before the launcher goes on with blocking COM calls.
            Application.DoEvents();
        }

        /// <summary>
        /// Excel only: closes the active workbook when it is saved and has an empty Path. Excel
        /// reports an empty Path for a workbook never written to disk. Any other host object, or a
        /// null Native, is left alone.
        /// </summary>
        private static void CloseDefaultDocument(IOfficeApplication xlApp)
        {
            if (xlApp.Native == null)
            {
                return;
            }

            if (xlApp.Native is Microsoft.Office.Interop.Excel.Application xlActive)
            {
                if (xlActive.ActiveWorkbook?.Saved == true)
                {
                    if (String.IsNullOrEmpty(xlActive != null ? xlActive.ActiveWorkbook?.Path : null))
                        xlActive.ActiveWorkbook.Close();
                }
            }
        }

        /// <summary>
        /// The order matters. The registry changes come first, so the host reads them while it
        /// starts. Then the process-mode flags are settled, and then the host-specific start runs.
        /// officeIsReused comes from the Excel helper; for Word and PowerPoint it reflects whether
        /// a process with that name existed just before the start call.
        /// </summary>
        private IOfficeApplication StartNewOfficeApplication(OfficeGetterHelper officeGetterHelper,
            out bool officeIsReused)
        {
            DisableOfficeStartScreen(officeGetterHelper);

            if (_activateOnlyAnalysisOffice)
            {
                DisableAllAddinsExceptAO();
            }
            else if (_deactivateLiveOffice)
            {
                DisableLiveOffice();
            }

            // _epmPlugin is set only when GetIsLaunchingDocument matched the launch file. A true
            // answer from ShouldStartNewApplicationInstance forces a new process without an empty
            // start.
            if (_epmPlugin)
            {
                if (ShouldStartNewApplicationInstance(ApplicationType))
                {
                    _tryToUseRunningProcess = false;
                    _createNewProcess = true;
                    _startExcelEmpty = false;
                }
            }

            IOfficeApplication officeApplication = null;

            switch (ApplicationType)
            {
                case MSOfficeApplication.MSExcel:
                    // Runs before the Excel start because, once its parameters are complete, it
                    // kills running Excel processes and starts an external tool.
                    ExecuteDotCover();
                    officeApplication = CrLauncherUtils.StartNewExcelApplication(officeGetterHelper,
                        _tryToUseRunningProcess, _createNewProcess, _startExcelEmpty, _automation, out officeIsReused);
                    if (officeApplication != null)
                    {
                        if (_closeDefaultDocument)
                        {
                            CloseDefaultDocument(officeApplication);
                        }

                        try
                        {
                            // The previous cursor is saved so StartApplication's finally block can
                            // put it back after the wait pointer.
                            _oldMousePointer = officeApplication.Cursor;
                            officeApplication.Cursor = MsoMousePointerEnum.Wait;
                        }
                        catch (Exception ex)
                        {
                            // ignore on xl 2003
                            TraceLog.Debug(LauncherLogCategory.Default, ex);
                        }
                    }
                    else
                        throw new Exception("Could not start (or attach to) Excel Application");

                    break;
                case MSOfficeApplication.MSWinWord:
                    Process[] processesWord = Process.GetProcessesByName("WINWORD");
                    officeIsReused = processesWord.Any();
                    officeApplication = CrLauncherUtils.StartWordApplication(officeGetterHelper, true);
                    if (officeApplication == null)
                        throw new Exception("Could not start (or attach to) Word Application");
                    break;
                default:
                    // The running-process flag is cleared for PowerPoint. It is not passed to the
                    // start call here, but it later reaches LaunchWithFile in
                    // StartApplicationAndCallCOM.
                    _tryToUseRunningProcess = false;
                    Process[] processesPPT = Process.GetProcessesByName("POWERPNT");
                    officeIsReused = processesPPT.Any();
                    officeApplication = CrLauncherUtils.StartPowerpointApplication(officeGetterHelper, true);
                    if (officeApplication == null)
                        throw new Exception("Could not start (or attach to) PowerPoint Application");
                    break;
            }

            // Pauses with the splash hidden, so a debugger can be attached to the started host
            // before the add-in is used.
            if (_parameterList.ContainsKey("/enableremotedebugging"))
            {
                SplashScreen?.Hide();
                MessageBox.Show("Attach the debugger to MS Office process");
                SplashScreen?.Show();
            }
            return officeApplication;
        }

        /// <summary>
        /// Does nothing unless the four switches checked below are all present and the executable
        /// exists in a DotCover folder under the /traceSmartDiffConfigPath value. When all hold, it
        /// kills every EXCEL process and waits 2 seconds. It then starts the executable with a
        /// config file, an output file and the extra arguments, and waits 18 seconds before
        /// returning.
        /// </summary>
        private void ExecuteDotCover()
        {
            if (!_parameterList.ContainsKey("/RunDotCover"))
            {
                return;
            }

            TraceLog.Info(LauncherLogCategory.Default, "ExecuteDotCover:");
            TraceLog.Info(LauncherLogCategory.Default, "/RunDotCover exists");
            if (!_parameterList.ContainsKey("/tracefilepath"))
            {
                return;
            }

            TraceLog.Info(LauncherLogCategory.Default, "/tracefilepath exists");
            if (!_parameterList.ContainsKey("/traceSmartDiffConfigPath"))
            {
                return;
            }

            if (!_parameterList.ContainsKey("/persistencedestinationpath"))
            {
                return;
            }

            // Takes the first match of the digit-group pattern ending in AM or PM from the
            // persistence path. With no match, match.Value is empty and the results go straight
            // into the Results folder.
            Regex rgx = new Regex(@"\d\d_\d\d_\d\d\d\d_(\d|\d\d)_\d\d_\d\d_(AM|am|PM|pm)", RegexOptions.Compiled);
            var match = rgx.Match(_parameterList["/persistencedestinationpath"]);
            TraceLog.Info(LauncherLogCategory.Default, "/traceSmartDiffConfigPath exists");
            string dotCoverFolder = _parameterList["/traceSmartDiffConfigPath"] + "\\DotCover\\";
            string dotCoverPath = dotCoverFolder + "DotCover.exe";
            string dotCoverArgument = _parameterList["/RunDotCover"];
            if (!string.IsNullOrEmpty(dotCoverArgument))
            {
                // '#' is turned into '/' here, because ReadParameters reads any token starting
                // with '/' as a new switch rather than as this value.
                dotCoverArgument = dotCoverArgument.Replace("#", "/");
            }

            if (!File.Exists(dotCoverPath))
            {
                TraceLog.Info(LauncherLogCategory.Default, "Missing DotCover.exe! /lExePath= " + dotCoverPath);
                return;
            }

            TraceLog.Info(LauncherLogCategory.Default, "/lExePath exists");
            Process[] processesExcel1 = Process.GetProcessesByName("EXCEL");
            foreach (var processExcel1 in processesExcel1)
            {
                TraceLog.Info(LauncherLogCategory.Default, "There was a Excel Process we kill it");
                processExcel1.Kill();
            }

            Thread.Sleep(2000);
            string traceFilePath = _parameterList["/tracefilepath"];
            string dotCoverResultspath = dotCoverFolder + "Results\\" + match.Value + "\\";
            // Example: a trace path C:\t\run1.log gives an output of
            // ...\Results\<match>\run1.dcvr, wrapped in double quotes so spaces in the path
            // survive.
            string outputArgument = "\"" + dotCoverResultspath + Path.GetFileNameWithoutExtension(traceFilePath) + ".dcvr\"";
            string dotCoverConfig = "cover_xls.xml";
            // The PowerPoint config replaces the default only when ApplicationType is PowerPoint.
            if (ApplicationType == MSOfficeApplication.MSPowerpoint)
            {
                dotCoverConfig = "cover_ppt.xml";
            }

            TraceLog.Info(LauncherLogCategory.Default, "Starting Process on: " + dotCoverPath);
            string dotCoverStartArgument = string.Format("cover {0}{1} /Output={2} {3}", dotCoverFolder, dotCoverConfig, outputArgument, dotCoverArgument);
            TraceLog.Info(LauncherLogCategory.Default, "with arguments: " + dotCoverStartArgument);
            Process.Start(dotCoverPath, dotCoverStartArgument);
            Thread.Sleep(18000);
            TraceLog.Info(LauncherLogCategory.Default, "Process is running..");
        }

        /// <summary>
        /// Turns command-line tokens into _parameterList and the option fields, then settles
        /// conflicts. /UseRunningProcess wins over /CreateProcess, /AOOnly or /NoLO force a new
        /// process, and reusing a running process is the default when neither mode is set. It also
        /// chooses ApplicationType and, when /launchfile is given, reads that file through
        /// GetIsLaunchingDocument.
        /// </summary>
        private void ReadParameters(string[] parameters)
        {
            if (parameters == null)
            {
                parameters = new string[0];
            }
            else if (parameters.Length == 1)
            {
                string file = parameters[0];
                string app = String.Empty;
                if (file.ToLower().EndsWith(".sapaox"))
                {
                    app = "XLS";
                }
                else if (file.ToLower().EndsWith(".sapaop"))
                {
                    app = "PPT";
                }
                else if (file.ToLower().EndsWith(".sapaow"))
                {
                    app = "WORD";
                }

                if (!string.IsNullOrEmpty(app))
                {
                    TraceLog.Error(LauncherLogCategory.Default,
                        "Installed registry settings are corrupt (" + app + ")");
                    TraceLog.Info(LauncherLogCategory.Default,
                        "Single Parameter: <" + file + ">, converted to " + app + " launchfile parameters");
                    parameters = new string[4];
                    parameters[0] = "/app";
                    parameters[1] = app;
                    parameters[2] = "/launchfile";
                    parameters[3] = file;
                }
            }

            for (int i = 0; i < parameters.Length; i++)
            {
                TraceLog.Debug(LauncherLogCategory.Default, "Parameter: <" + parameters[i] + ">");
                string parameter = parameters[i];
                string value = "";
                // Example: /app PPT /launchfile a.sapaop /empty gives app=PPT, launchfile=a.sapaop
                // and empty="". A token after a switch is its value only when it does not start
                // with '/'. Repeated switches keep their first value, and bare tokens not taken as
                // values are skipped.
                if (parameter.StartsWith("/"))
                {
                    // parameter without starting "/" shall be ignored

                    if (i + 1 < parameters.Length && (parameters[i + 1].StartsWith("/") == false))
                    {
                        value = parameters[i + 1];
                        i++;
                    }

                    string key = parameter.Trim().ToLower();
                    if (!_parameterList.ContainsKey(key))
                    {
                        _parameterList.Add(key, value);
                    }
                }
            }

            // Presence alone sets each flag; any value given after these switches is ignored.
            _activateOnlyAnalysisOffice = _parameterList.ContainsKey("/AOOnly");
            _deactivateLiveOffice = _parameterList.ContainsKey("/NoLO");
            _tryToUseRunningProcess = _parameterList.ContainsKey("/UseRunningProcess");
            _createNewProcess = _parameterList.ContainsKey("/CreateProcess");
            _analysisPlugin = _parameterList.ContainsKey("/AnalysisPlugin");
            _forceGetActiveObject = _parameterList.ContainsKey("/ForceGetActiveObject");
            _automation = _parameterList.ContainsKey("/automation");
            
            if (_tryToUseRunningProcess && _createNewProcess)
            {
                TraceLog.Error(LauncherLogCategory.Default,
                    "The parameters /UseRunningProcess and /CreateProcess cannot be used together. Ignoring /CreateProcess");
                _createNewProcess = false;
            }

            // This runs after the conflict check above, so /AOOnly or /NoLO switch to a new
            // process even when /UseRunningProcess was given.
            if (_activateOnlyAnalysisOffice || _deactivateLiveOffice)
            {
                TraceLog.Info(LauncherLogCategory.Default,
                    "Parameters /AOOnly and/or /NoLO are defined. Automatically using /CreateProcess");
                _tryToUseRunningProcess = false;
                _createNewProcess = true;
            }

            if (!_tryToUseRunningProcess && !_createNewProcess)
            {
                // Set default
                _tryToUseRunningProcess = true;
            }

            // load behavior
            if (_parameterList.ContainsKey("/lb"))
            {
                var lbValue = _parameterList["/lb"];
                TraceLog.Debug(LauncherLogCategory.Default, "lb:" + lbValue);
                // The accepted range is 0 to 16 inclusive. An out-of-range number, or text that is
                // not an integer, leaves _loadBehavior at 0 and _loadBehaviorProvided false.
                int lbValueInt = 0;
                if (int.TryParse(lbValue, out lbValueInt))
                {
                    if (lbValueInt >= 0 && lbValueInt <= 16)
                    {
                        _loadBehavior = lbValueInt;
                        _loadBehaviorProvided = true;
                    }
                    else
                    {
                        TraceLog.Error(LauncherLogCategory.Default,
                            "The /lb parameter is not valid(not in[0 - 16]. the default value is used");
                    }
                }
                else
                {
                    TraceLog.Error(LauncherLogCategory.Default,
                        "Could not parse the /lb parameter value " + lbValue + " to integer. the default value is used");
                }
            }

            ApplicationType = MSOfficeApplication.MSExcel;     //default in case of we have not the attribute app
            if (_parameterList.ContainsKey("/app"))
            {
                var appValue = _parameterList["/app"];
                TraceLog.Debug(LauncherLogCategory.Default, "app:" + appValue);
                // Only the exact upper-case values PPT and WORD are recognised; XLS or any other
                // value keeps Excel.
                if (appValue == "PPT")
                {
                    ApplicationType = MSOfficeApplication.MSPowerpoint;
                }

                if (appValue == "WORD")
                {
                    ApplicationType = MSOfficeApplication.MSWinWord;
                }
            }

            if (_parameterList.ContainsKey("/launchfile"))
            {
                _launchFilePath = _parameterList["/launchfile"];
                // GetIsLaunchingDocument may also set _epmPlugin, which StartNewOfficeApplication
                // reads later.
                _closeDefaultDocument = GetIsLaunchingDocument();

                // /empty counts only together with /launchfile. It is dropped when a new process
                // was chosen, including one forced by /AOOnly or /NoLO.
                _startExcelEmpty = _parameterList.ContainsKey("/empty");
                if (_startExcelEmpty && _createNewProcess)
                {
                    _startExcelEmpty = false;
                    TraceLog.Error(LauncherLogCategory.Default,
                        "The parameters /empty and /CreateProcess cannot be used together. Ignoring /empty");
                }
            }
        }

        /// <summary>
        /// Returns true when the XML text contains an ActionLink with Launched='true' whose first
        /// nested Action, in the fixed namespace, has a Name from the list below. The substring
        /// test at the top skips parsing for text without Launched="true". Malformed XML makes Load
        /// throw to the caller.
        /// </summary>
        public static bool IsOpeningEpmReport(string actionList) //It's public only for tests
        {
            if (actionList.IndexOf("Launched=\"true\"") < 0)
            {
                // not to launch
                return false;
            }

            XmlDocument xmlDoc = new XmlDocument();
            using (StringReader strr = new StringReader(actionList))
            {
                using (XmlReader reader = FortifiedXmlReaderFactory.Create(strr))
                {
                    xmlDoc.Load(reader);
                };
            }

            // The ns11 prefix is bound only in this manager, so the XPath matches elements in that
            // namespace whatever prefix the document itself uses.
            XmlNamespaceManager xmlns = new XmlNamespaceManager(new NameTable());
            xmlns.AddNamespace("ns11", "http://xml.sap.com/2010/03/sbc/bpf");
            XmlNode xmlNode = xmlDoc.SelectSingleNode(
                "//ns11:ActionLink[@Launched='true']//ns11:Action",
                xmlns);

            if (xmlNode == null)
            {
                return false;
            }

            if (xmlNode.Attributes == null)
            {
                return false;
            }

            switch (xmlNode.Attributes["Name"].InnerText)
            {
                case "OPEN_BOOK":
                case "EXCEL_OPEN_REPORT":
                case "OpenTemplate":
                case "OpenSpecificReport":
                case "OpenSpecificInput":
                case "EXCEL_OPEN_INPUT":
                case "OpenSpecificInputForm":
                case "OpenContentLibraryDocument":
                case "OpenSpecificPowerPointPresentation":
                case "OpenSpecificWordDocument":
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the whole launch file as text. _epmPlugin is set when the text holds the FPMClient
        /// id or passes IsOpeningEpmReport. The method returns true for an Open type="Document"
        /// marker or the same report check. A missing file, or any read or parse error, returns
        /// false, and _epmPlugin keeps whatever was set before the error.
        /// </summary>
        private bool GetIsLaunchingDocument()
        {
            if (string.IsNullOrEmpty(_launchFilePath))
            {
                return false;
            }

            if (!File.Exists(_launchFilePath))
            {
                return false;
            }

            try
            {
                using (var sr1 = new StreamReader(_launchFilePath))
                {
                    string text = sr1.ReadToEnd();
                    if (text.Contains("id=\"dramevel.epm.FPMClient\"") || IsOpeningEpmReport(text))
                    {
                        _epmPlugin = true;
                    }

                    if (text.Contains("Open type=\"Document\"") || IsOpeningEpmReport(text))
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Connects the add-in if it is not connected yet. The E_ABORT case is reported to the user
        /// and the method returns normally, with the splash screen already gone. Any other
        /// COMException is rethrown; exceptions that are not COM exceptions are not caught.
        /// </summary>
        private void EnsureAddinConnect(ICOMAddIn comAddIn)
        {
            if (comAddIn.Connect)
            {
                TraceLog.Info(LauncherLogCategory.Default, "The Analysis Add-In is active.");
            }
            else
            {
                TraceLog.Info(LauncherLogCategory.Default, "The Analysis Add-In is not active.");
            }

            if (!comAddIn.Connect)
            {
                try
                {
                    TraceLog.Info(LauncherLogCategory.Default, "Activate Add-In");
                    comAddIn.Connect = true;
                }
                catch (COMException e)
                {
                    TraceLog.Error(LauncherLogCategory.Default, e);
                    if (e.ErrorCode == -2147467260) // Exception from HRESULT: 0x80004004 (E_ABORT)
                    {
                        // The splash screen is removed first, so only the message box remains in
                        // front of the user.
                        SplashScreen?.Hide();
                        SplashScreen?.Dispose();
                        SplashScreen = null;

                        MessageBox.Show(
                            "The launcher was not able to connect Analysis Add-In. Make sure that Analysis Add-In is not disabled by Office Application");
                    }
                    else
                    {
                        TraceLog.Info(LauncherLogCategory.Default, "Unknown error when trying to activate Add-In");
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Finds a LoadBehavior for the FPMXLClient.Connect add-in, creating a per-user one when no
        /// key with values is found, and returns whether the value read is above 3. Values 0, 2, 8
        /// and 9 are rewritten in the per-user key: 0 and 2 become 3, and 8 and 9 become 16.
        /// Examples: 9 writes 16 and returns true; 2 writes 3 and returns false; 3 and 16 are left
        /// as they are and return false and true. Any failure returns false.
        /// </summary>
        public bool ShouldStartNewApplicationInstance(MSOfficeApplication appType)
        {
            string interfaceName;
            switch (appType)
            {
                case MSOfficeApplication.MSPowerpoint:
                    interfaceName = "Powerpoint";
                    break;
                case MSOfficeApplication.MSWinWord:
                    interfaceName = WinwordApplicationName;
                    break;
                default:
                    interfaceName = ExcelApplicationName;
                    break;
            }

            RegistryKey lbRegKey = GetLoadBehaviorRegistryKey(interfaceName);

            // We couldn't find the key, let's lazy load it
            if (!DoesRegistryKeyExist(lbRegKey))
            {
                lbRegKey = SetLazyLoadBehaviorRegistryKey(interfaceName);
            }

            // We still haven't found it, return false, as there is nothing we can do.
            if (!DoesRegistryKeyExist(lbRegKey))
            {
                TraceLog.Error(LauncherLogCategory.Default, String.Format("The loadbehavior of [{0}] could not be get.", appType));
                return false;
            }

            int loadBehaviorValue;
            try
            {
                // Convert.ToInt32 turns a missing value (null) into 0, which the check below then
                // treats as 0.
                loadBehaviorValue = Convert.ToInt32(lbRegKey.GetValue(LoadBehavior));

                if (loadBehaviorValue == 0 || loadBehaviorValue == 2 || loadBehaviorValue == 8 || loadBehaviorValue == 9)
                {
                    string instanceRunningKey =
                        @"Software\Microsoft\Office\" + interfaceName +
                        @"\Addins\FPMXLClient.Connect";
                    var newValue = 3;
                    if (loadBehaviorValue > 3)
                    {
                        newValue = 16;
                    }

                    // The key that was read may be read-only or may belong to the machine hive, so
                    // it is closed and the per-user key is reopened for writing. When that
                    // per-user key does not exist, nothing is written.
                    lbRegKey.Close();
                    lbRegKey = Registry.CurrentUser.OpenSubKey(instanceRunningKey, true);
                    lbRegKey?.SetValue(LoadBehavior, newValue, RegistryValueKind.DWord);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(LauncherLogCategory.Default, String.Format("The loadbehavior of [{0}] could not be changed:\n{1}", appType, ex.Message));
                return false;
            }
            finally
            {
                lbRegKey?.Close();
            }

            return loadBehaviorValue > 3;
        }

        /// <summary>
        /// Searches, in this order, for a key that holds at least one value: the current user
        /// (opened writable), the machine Wow6432Node path, the machine path in the process's
        /// default view, and then the machine path in the 64-bit view. Returns null when none of
        /// them qualifies or when an exception occurs.
        /// </summary>
        private RegistryKey GetLoadBehaviorRegistryKey(string interfaceName)
        {
            try
            {
                string subKeyAddinsRunningKey = @"Software\Microsoft\Office\" + interfaceName + @"\Addins\FPMXLClient.Connect";
                RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(subKeyAddinsRunningKey, true);

                if (DoesRegistryKeyExist(registryKey))
                {
                    return registryKey;
                }

                subKeyAddinsRunningKey = @"Software\Wow6432Node\Microsoft\Office\" + interfaceName +
                                         @"\Addins\FPMXLClient.Connect";
                registryKey = Registry.LocalMachine.OpenSubKey(subKeyAddinsRunningKey);

                if (DoesRegistryKeyExist(registryKey))
                {
                    return registryKey;
                }

                subKeyAddinsRunningKey = @"Software\Microsoft\Office\" + interfaceName + @"\Addins\FPMXLClient.Connect";
                registryKey = Registry.LocalMachine.OpenSubKey(subKeyAddinsRunningKey);

                if (DoesRegistryKeyExist(registryKey))
                {
                    return registryKey;
                }

                registryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)
                    .OpenSubKey(subKeyAddinsRunningKey);

                if (DoesRegistryKeyExist(registryKey))
                {
                    return registryKey;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(LauncherLogCategory.Default, ex, "Exception occured during the GetLoadBehaviorRegistryKey.");
            }

            return null;
        }

        /// <summary>
        /// Seeds a per-user FPMXLClient.Connect LoadBehavior. It defaults to 16 unless an
        /// InstalledLoadBehavior is found under the machine install key, checking the native path
        /// first and then WOW6432Node. Returns null when the per-user key already has values, or on
        /// any exception, such as an installed value that is not an int.
        /// </summary>
        private RegistryKey SetLazyLoadBehaviorRegistryKey(string interfaceName)
        {
            var installedLbValue = 16; // By Default we lazy load all our Add-Ins
            object epmLbValue = null;
            RegistryKey baseRegKey = null;
            try
            {
                baseRegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SAP BusinessObjects EPM add-in");
                if (DoesRegistryKeyExist(baseRegKey))
                {
                    epmLbValue = baseRegKey.GetValue(@"InstalledLoadBehavior");
                }

                if (epmLbValue == null)
                {
                    baseRegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\SAP BusinessObjects EPM add-in");
                    if (DoesRegistryKeyExist(baseRegKey))
                    {
                        epmLbValue = baseRegKey.GetValue(@"InstalledLoadBehavior");
                    }
                }

                if (epmLbValue != null)
                {
                    installedLbValue = (int)epmLbValue;
                }

                var subKeyAddinsRunningKey = @"Software\Microsoft\Office\" + interfaceName +
                                             @"\Addins\FPMXLClient.Connect";
                var loadBehaviorKey = Registry.CurrentUser.OpenSubKey(subKeyAddinsRunningKey, true);
                if (DoesRegistryKeyExist(loadBehaviorKey))
                {
                    epmLbValue = loadBehaviorKey.GetValue(LoadBehavior);
                }
                else
                {
                    loadBehaviorKey = Registry.CurrentUser.CreateSubKey(subKeyAddinsRunningKey);
                }

                // We have determined that we should lazy load the key, but it already exists... bail.
                if (DoesRegistryKeyExist(loadBehaviorKey))
                {
                    return null;
                }

                if (epmLbValue == null)
                {
                    loadBehaviorKey.SetValue(LoadBehavior, installedLbValue, RegistryValueKind.DWord);
                }

                return loadBehaviorKey;
            }
            catch (Exception ex)
            {
                TraceLog.Error(LauncherLogCategory.Default, ex, "Exception occured during the SetLazyLoadBehaviorRegistryKey.");
            }
            finally
            {
                baseRegKey?.Close();
            }

            return null;
        }

        /// <summary>
        /// A key that opens but holds no values counts as absent, so every caller treats an empty
        /// key like a missing one.
        /// </summary>
        private bool DoesRegistryKeyExist(RegistryKey regKey)
        {
            return (regKey != null && regKey.ValueCount > 0);
        }

        /// <summary>
        /// Maps ApplicationType to the host name and reads the default value of
        /// HKLM\Software\Classes\&lt;name&gt;.Application\CurVer. Example: "Excel.Application.16"
        /// with the prefix "Excel.Application." of 18 characters gives version "16". A value ending
        /// in ".11" is rejected, and a missing key throws.
        /// </summary>
        private void Init()
        {
            TraceLog.Debug(LauncherLogCategory.Default, "Initializing Launcher");
            if (ApplicationType == MSOfficeApplication.MSPowerpoint)
            {
                _officeApplicationName = PowerpointApplicationName;
            }
            else if (ApplicationType == MSOfficeApplication.MSWinWord)
            {
                _officeApplicationName = WinwordApplicationName;
            }
            else
            {
                _officeApplicationName = ExcelApplicationName;
            }

            string regKeyName = @"Software\Classes\" + _officeApplicationName + @".Application\CurVer";
            RegistryKey curVerKey = null;

            try
            {
                curVerKey = Registry.LocalMachine.OpenSubKey(regKeyName);
            }
            catch
            {
                throw new Exception("The launcher could not find " + _officeApplicationName + " application on your pc");
            }

            if (curVerKey != null)
            {
                // GetValue(null) reads the key's default value. The substring below expects it to
                // begin with the host name followed by ".Application.".
                string curVerStr = (string)curVerKey.GetValue(null);

                if (curVerStr.EndsWith(".11"))
                {
                    TraceLog.Debug(LauncherLogCategory.Default, "Office 2003 is installed: not supported");
                    throw new Exception("Office 2003 is not supported!");
                }

                int vLen = (_officeApplicationName + ".Application.").Length;
                _officeApplicationVersion = curVerStr.Substring(vLen);
                TraceLog.Debug(LauncherLogCategory.Default, "Office 2007 or higher is installed");
            }
            else
            {
                throw new Exception("the launcher could not find " + _officeApplicationName + " application on your pc");
            }
        }
    }
}
