/*
 * Launches from a launcher description: it takes an XML root or a parsed launcher file from the
 * command parameters, or from a file the user picks, connects to the platform system the launcher
 * names, and then opens a document or query through subclass hooks. ExecuteCommand drives the
 * whole sequence. It parses the XML into an ICrLauncherFile and stops when an active BOE
 * connection points to another host or port. It then copies redefined connections, the user,
 * launcher parameters and a ticket into the CrSession singleton, connects, and calls
 * LaunchDocument or LaunchQuery. The fields _rootElement and _launcherFile are set by
 * SetParameters before execution and are excluded when the command is serialized.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.launcher;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Launcher;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    public abstract class CrCommandLaunchWithFile : CoCommandBase
    {
        /// <summary>
        /// Raw launcher XML. When set, ExecuteCommand parses it into _launcherFile, replacing any
        /// launcher file given earlier.
        /// </summary>
        [NonSerialized] protected XElement _rootElement;
        /// <summary>
        /// Parsed launcher, either handed in through CrLauncherObjectCommandParameters or built
        /// from _rootElement.
        /// </summary>
        [NonSerialized] protected ICrLauncherFile _launcherFile;
        [NonSerialized] protected string _precalculationTargetPath = "";
        [NonSerialized] protected bool _supportMultipleOpeningOfSameDocument = true;

        protected CrCommandLaunchWithFile(ICoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Initializes this instance.
        /// Final override to prevent Security Vulnerability
        /// </summary>
        protected override void Init()
        {
            // Passes -1 as icon id to the three-argument Init below, which sets the command flags.
            const string Text = "Launch with file";
            Init("dramevel.ip.bi.pioneer.core.command.launchWithFile", -1, Text);
        }

        /// <summary>
        /// Initializes this instance.
        /// Final override to prevent Security Vulnerability
        /// </summary>
        /// <param name="iName">The name.</param>
        /// <param name="iIconId">The icon id.</param>
        /// <param name="iText">The text.</param>
        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            // Not context dependent, stores app state and is not undoable; Enabled and Visible
            // start true and UpdateVisibleState keeps them so.
            IsContextDependent = false;
            IsStoringAppState = true;
            IsUndoable = false;
            Visible = true;
            Enabled = true;
            base.IsSyncComments = false;
            IsTransferringPlanValues = false;
        }

        /// <summary>
        /// Accepts either an XML root (CrLauncherCommandParameters) or a ready launcher file
        /// (CrLauncherObjectCommandParameters); any other type, or null, leaves both fields
        /// unchanged.
        /// </summary>
        public override void SetParameters(CoCommandParameters parameters)
        {
            var launcherParameters = parameters as CrLauncherCommandParameters;
            if (launcherParameters != null)
            {
                _rootElement = launcherParameters.RootElement;
            }
            else
            {
                var parameteresWithCrLauncherFile = parameters as CrLauncherObjectCommandParameters;
                if (parameteresWithCrLauncherFile != null)
                    _launcherFile = parameteresWithCrLauncherFile.LauncherFile;
            }
        }

        /// <summary>
        /// Set true when ExecuteCommand stopped because the launcher's BOE host or port differs
        /// from the active one, letting callers tell this refusal apart from other false results;
        /// reset at the start of each run.
        /// </summary>
        public bool DifferentBoeConnection { get; private set; }

        protected override bool ExecuteCommand()
        {
            CrSession.Instance.CallbackStart();
            DifferentBoeConnection = false;

            // With neither source set, the user picks a file; cancelling the dialog returns false
            // without launching.
            if (_rootElement == null && _launcherFile == null)
            {
                _rootElement = GetRootElementViaFileDialog();
                if (_rootElement == null)
                    return false;
            }

            // XML takes precedence: a root element, whether from parameters or the dialog,
            // replaces any launcher file.
            if (_rootElement != null)
            {
                _launcherFile = CreateCrLauncherFileFromRootElement(_rootElement);
            }

            if (_launcherFile == null)
                return false;

            var platformConnectionEstablished = false;
            try
            {
                // Checked before any session state is changed, so a mismatch returns false with
                // DifferentBoeConnection set while the finally block still runs.
                if (CheckIfIsDifferentBoeConnection())
                {
                    DifferentBoeConnection = true;
                    return false;
                }

                if (_launcherFile.HasRedefinedConnectionInfos)
                    AddRedefineConnectionInfosToSession();

                // Sets the context id and BOE user before EstablishPlatformConnection reads
                // PlatformConnectionInfo.
                if (_launcherFile.HasPlatformConnectionInfo)
                    HandleHasPlatformConnectionInfo();

                // Returns true without connecting when the launcher names no platform system.
                platformConnectionEstablished = EstablishPlatformConnection();

                if (platformConnectionEstablished)
                {
                    // Parameters are stored only if the launcher carries variables, a
                    // forced-prompt value, both planning model and environment, or an RriId.
                    if (_launcherFile.HasVariables || _launcherFile.ForcePrompts.HasValue || (_launcherFile.PlanningModel != null && _launcherFile.PlanningEnvironment != null) || _launcherFile.RriId != null)
                        StoreLauncherParametersIntoSession();

                    // Must follow StoreLauncherParametersIntoSession, which replaces the session's
                    // parameters; in the other order the ticket would be lost with the replaced
                    // object.
                    StoreBwPlatformSsoTicketIntoSession();
                    CrSession.Instance.VariablePromptService.ResetLastDialogResult();
                    // A document name wins over a query name; with neither, nothing is launched
                    // but the result is still the connection outcome.
                    if (_launcherFile.DocumentName != null)
                    {
                        IsOpeningOrSavingDocument = true;
                        LaunchDocument();
                    }
                    else if (_launcherFile.QueryName != null)
                    {
                        LaunchQuery();
                    }
                }

                // Any exception thrown here goes through the catch below like the others.
                CrSession.Instance.CheckThrowStoredException();
            }
            catch (Exception e)
            {
                // Cleanup runs before logging and rethrowing; by default it logs out the active
                // application.
                CleanupAfterException();
                CoLogger.Write(e, CoLogger.Severity.Error);
                throw;
            }
            finally
            {
                // The ticket is cleared after every run, success or failure, so it stays in the
                // session only while this command executes.
                if (CrSession.Instance.LauncherParameters?.SsoTicket?.Length > 0)
                    CrSession.Instance.LauncherParameters.SsoTicket = null;
                CrSession.Instance.CallbackEnd();
            }

            return platformConnectionEstablished;
        }

        /// <summary>
        /// Serializes the XElement and reloads it as an XmlDocument because CrLauncherFile.Parse
        /// takes an XmlDocument; failures are logged and rethrown.
        /// </summary>
        private ICrLauncherFile CreateCrLauncherFileFromRootElement(XElement rootElement)
        {
            try
            {
                CoLogger.Write("Try to load launcher file  '_rootElement' into XML parser", CoLogger.Severity.Verbose);
                var doc = CreateXmlDocumentFromXElement(rootElement);
                var crLauncherFile = CrLauncherFile.Parse(doc);

                CoLogger.Write($"Successfully created the launcher from root element: {doc.ToIndentedString().MaskXml('*')}", CoLogger.Severity.Verbose);
                return crLauncherFile;
            }
            catch (Exception e)
            {
                CoLogger.Write(e, CoLogger.Severity.Error);
                throw;
            }
        }

        /// <summary>
        /// Returns null on cancel; otherwise loads the chosen file's root element and then switches
        /// the busy display on.
        /// </summary>
        private XElement GetRootElementViaFileDialog()
        {
            CoLogger.Write("No launcher file defined, let the user choose a file", CoLogger.Severity.Verbose);
            XElement root = null;

            using (OpenFileDialog openLauncherFileDialog = new OpenFileDialog())
            {
                // With the default GetLaunchFileExtension returning null, the filter text becomes
                // "(.)|*.", so subclasses override it to supply a real extension.
                var extension = GetLaunchFileExtension();
                openLauncherFileDialog.DefaultExt = extension;
                openLauncherFileDialog.Filter = "Analysis Office Launcher File(." + extension + ")|*." + extension;

                // Parents the dialog to the Office window handle so it is modal to that window.
                var win32Window = new CrWin32Window(new IntPtr(CrSession.Instance.OfficeApplication.Hwnd));
                if (openLauncherFileDialog.ShowDialog(win32Window) != DialogResult.OK)
                    return null;

                // A file that cannot be read as XML throws here, before the busy display starts.
                root = GetXElementFromLauncherFile(openLauncherFileDialog.FileName);

                CommandProcessor.DisplayBusy(true, this);

                CoLogger.Write("User chose launcher file " + openLauncherFileDialog.FileName, CoLogger.Severity.Verbose);
            }

            return root;
        }

        /// <summary>
        /// QueryMode is set only without a document name, mirroring ExecuteCommand, which launches
        /// a query only in that case; the new object replaces any parameters already in the
        /// session.
        /// </summary>
        private void StoreLauncherParametersIntoSession()
        {
            var launcherParameters = new CrLauncherParameters(_launcherFile.Variables);
            if (string.IsNullOrEmpty(_launcherFile.DocumentName))
                launcherParameters.QueryMode = true;
            launcherParameters.ForcePrompts = _launcherFile.ForcePrompts;
            launcherParameters.PlanningModel = _launcherFile.PlanningModel;
            launcherParameters.PlanningEnvironment = _launcherFile.PlanningEnvironment;
            launcherParameters.RriId = _launcherFile.RriId;
            CrSession.Instance.LauncherParameters = launcherParameters;
        }

        /// <summary>
        /// True only when a BOE connection is active, the launcher names a BOE system, and hostname
        /// or port differ; e.g. active host:6405 against the same host on 6406 gives true. Any
        /// missing piece gives false and the launch proceeds.
        /// </summary>
        private bool CheckIfIsDifferentBoeConnection()
        {
            var boeConnection = CrSession.Instance.ConnectionManager.GetBoeConnection();

            if (boeConnection == null)
                return false;

            if (!_launcherFile.HasPlatformConnectionInfo)
                return false;

            var launcherBoeSystemInfo = _launcherFile.PlatformConnectionInfo.SystemInfo as CoBoeSystemInfo;
            if (launcherBoeSystemInfo == null)
                return false;

            var activeBoeServerSystemInfo = boeConnection.BoeSystemInfo;

            bool isDifferentBoeConnection = launcherBoeSystemInfo.Hostname != activeBoeServerSystemInfo.Hostname
                                            || launcherBoeSystemInfo.Port != activeBoeServerSystemInfo.Port;

            if (isDifferentBoeConnection)
                CoLogger.Write("Launcher BIP connection (" + launcherBoeSystemInfo.Hostname + ":" + launcherBoeSystemInfo.Port + ") differs from active BIP connection (" + activeBoeServerSystemInfo.Hostname + ":" + activeBoeServerSystemInfo.Port + "); cannot use current Excel process!", CoLogger.Severity.Verbose);

            return isDifferentBoeConnection;
        }

        /// <summary>
        /// Overwrites the launcher's connection context id with the current session's before
        /// connecting.
        /// </summary>
        private void HandleHasPlatformConnectionInfo()
        {
            // Change 11/07/2017: As of now, a CrLauncherFile can never contain a ContextId.
            // This means: From now on (07/2017), a CrLauncherFile will only contain two kinds of BIP SystemInfos, i.e. BOE and BW systems:
            // 1) ContextId = null, SystemKeyId = null (new version of CRLS file)
            // 2) ContextId = null, SystemKeyId != null (CRLS of version <= 2.5.33.0)
            _launcherFile.SetConnectionContextId(CrSession.Instance.GetOpenServicesConnectivityContext().ContextId);

            // In one launcher file there can come two BIPSystemInfos: BOE and BW.
            // a BW systemInfo cannot store a user.
            // This means at this point _launcherFile.PlatformConnectionInfo.User contains the user provided for BOE only.
            if (_launcherFile.PlatformConnectionInfo.SystemInfo is CoBoeSystemInfo)
                CrSession.Instance.BoeHandler.BoeUser.Value = _launcherFile.PlatformConnectionInfo.User;
        }

        private void AddRedefineConnectionInfosToSession()
        {
            // Add the redefined connection infos to the session so that the single connections are created appropriately
            foreach (var item in _launcherFile.DataConnections)
            {
                var redefinedConnectionInfos = CrSession.Instance.ConnectionManager.RedefinedConnectionInfos;

                // Entries are keyed by Cuid and an existing key is overwritten, so the last
                // occurrence in DataConnections wins.
                if (!redefinedConnectionInfos.ContainsKey(item.Cuid))
                    redefinedConnectionInfos.Add(item.Cuid, item.ConnectionInfo);
                else
                    redefinedConnectionInfos[item.Cuid] = item.ConnectionInfo;
            }
        }

        /// <summary>
        /// Only a BW RFC system yields a ticket; if no launcher parameters were stored, an empty
        /// set is created just to carry it.
        /// </summary>
        private void StoreBwPlatformSsoTicketIntoSession()
        {
            string ssoTicket = GetBwPlatformSsoTicket(_launcherFile);
            if (string.IsNullOrEmpty(ssoTicket))
                return;

            if (CrSession.Instance.LauncherParameters == null)
                CrSession.Instance.LauncherParameters = new CrLauncherParameters(null);

            CrSession.Instance.LauncherParameters.SsoTicket = ssoTicket;
        }

        private string GetBwPlatformSsoTicket(ICrLauncherFile launcherFile)
        {
            if (launcherFile == null)
                return null;

            if (!launcherFile.HasPlatformConnectionInfo)
                return null;

            CoConnectionInfo contextConnectionInfo = launcherFile.PlatformConnectionInfo;

            if (contextConnectionInfo?.SystemInfo is IBwRfcSystemInfo)
                return contextConnectionInfo.SsoTicket;

            return null;
        }

        /// <summary>
        /// Writes the element to text and reads it back through FortifiedXmlReaderFactory, the same
        /// factory GetXElementFromLauncherFile uses for files on disk.
        /// </summary>
        private XmlDocument CreateXmlDocumentFromXElement(XElement rootElement)
        {
            var sb = new StringBuilder();
            var settings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                Indent = true
            };
            using (XmlWriter sw = XmlWriter.Create(sb, settings))
                rootElement.WriteTo(sw);

            var doc = new XmlDocument();
            using (var reader = FortifiedXmlReaderFactory.Create(new StringReader(sb.ToString())))
                doc.Load(reader);

            return doc;
        }

        /// <summary>
        /// Returns just the root element; the reader is disposed once loading ends.
        /// </summary>
        private XElement GetXElementFromLauncherFile(string path)
        {
            XDocument doc;
            using (var reader = FortifiedXmlReaderFactory.Create(path))
            {
                doc = XDocument.Load(reader);
            }
            return doc.Root;
        }

        /// <summary>
        /// Updates the enabled/visible/checked state of the command.
        /// Override this method for a command class with a special behavior.
        /// </summary>
        /// <param name="iCommandContext">The command context.</param>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Enabled and visible whatever the context, matching IsContextDependent being false.
            Enabled = true;
            Visible = true;
        }

        /// <summary>
        /// For a BOE system the system is checked first; the logged error prefers the out error and
        /// falls back to the validation result's message.
        /// </summary>
        private bool EstablishPlatformConnection()
        {
            if (!_launcherFile.HasPlatformConnectionInfo)
                return true;

            bool isBoeSystem = _launcherFile.PlatformConnectionInfo.SystemInfo is CoBoeSystemInfo;

            if (isBoeSystem)
            {
                ICrUrlValidatedResult crUrlValidatedResult = null;
                if (!CrBoeService.Instance.CheckBoeSystem((CoBoeSystemInfo)_launcherFile.PlatformConnectionInfo.SystemInfo, ref crUrlValidatedResult, out string error))
                {
                    var errorMessage = error ?? crUrlValidatedResult?.ErrorMessage;
                    CoLogger.Write("Error checking BOE system: " + errorMessage, CoLogger.Severity.Error);
                    return false;
                }
            }

            CrSession.Instance.ConnectionManager.SetSystemRuntimeId(_launcherFile.PlatformConnectionInfo.SystemInfo);

            // A pooled alias is reused, but an OSS connection is connected again even when pooled:
            // pooled and OSS calls Connect, pooled and not OSS skips it with success already true.
            bool isOssConnection = IsOssConnection(_launcherFile.PlatformConnectionInfo.SystemInfo, CrSession.Instance.ConnectionManager);
            bool bSuccess = CrSession.Instance.ConnectionManager.IsPooled(_launcherFile.PlatformConnectionInfo.SystemInfo.Alias);

            if (!bSuccess || isOssConnection)
            {
                bSuccess = CrSession.Instance.ConnectionManager.Connect(_launcherFile.PlatformConnectionInfo, null);
            }

            // BOE-specific steps run only after a successful connection.
            if (bSuccess && isBoeSystem)
                bSuccess = DoBIPSpecificConnectivitySteps((CoBoeSystemInfo) _launcherFile.PlatformConnectionInfo.SystemInfo);

            return bSuccess;
        }

        /// <summary>
        /// Registers and activates the BOE system. When it has a BoeCuid and the launcher is a
        /// CrSchemedLauncherFile, it looks up the OLAP connection object by that id, hands its data
        /// source info to the launcher, and connects its system unless that alias is pooled. A
        /// missing object returns false; the other early exits return true.
        /// </summary>
        private bool DoBIPSpecificConnectivitySteps(CoBoeSystemInfo boeSystemInfo)
        {
            CrSession.Instance.BoeHandler.AddOrUpdateBoeSystem(boeSystemInfo);
            CrSession.Instance.BoeHandler.SetActiveBoeSystem(boeSystemInfo, true);

            if (String.IsNullOrEmpty(boeSystemInfo.BoeCuid))
                return true;

            var launcherFile = _launcherFile as CrSchemedLauncherFile;
            if (launcherFile == null)
                return true;

            var objectWrap = CrSession.Instance.BoeHandler.GetExistingPlatformService(boeSystemInfo).GetInfoObject(boeSystemInfo.BoeCuid) as ICrOlapConnectionInfoObjectWrap;
            if (objectWrap == null)
            {
                CoLogger.Write("Was not able to find olap connection with BoeCuid " + boeSystemInfo.BoeCuid, CoLogger.Severity.Error);
                return false;
            }
            ISystemInfo systemInfo = CrBoeConnectionsHelper.GetSystemInfoFromOLAPConnectionInfoObject(objectWrap);
            var dataSourceInfo = (CoDataSourceInfo) CrBoeConnectionsHelper.GetDataSourceInfo(boeSystemInfo, objectWrap);

            // dataSourceInfo may be null here, which leaves SystemInfoProvider null.
            boeSystemInfo.SystemInfoProvider = dataSourceInfo?.SystemInfo;

            launcherFile.SetDataSourceInfo(dataSourceInfo);

            if (CrSession.Instance.ConnectionManager.IsPooled(systemInfo.Alias))
                return true;

            // The new connection gets the session's context id, as HandleHasPlatformConnectionInfo
            // does for the launcher's own connection.
            var connectionInfo = new CoConnectionInfo(systemInfo)
            {
                SystemInfo = {ContextId = CrSession.Instance.GetOpenServicesConnectivityContext().ContextId}
            };
            return CrSession.Instance.ConnectionManager.Connect(connectionInfo, null);
        }

        private bool IsOssConnection(ISystemInfo systemInfo, core.Connections.Interfaces.IConnectionManager connectionManager)
        {
            var rfc = systemInfo as IBwRfcSystemInfo;
            return rfc != null && OssHelper.TryGetOssSystemInfo(rfc) != null;
        }

        /// <summary>
        /// Called when the launcher names a document, with IsOpeningOrSavingDocument already set.
        /// </summary>
        protected abstract bool LaunchDocument();

        /// <summary>
        /// Default launches nothing and returns false.
        /// </summary>
        protected virtual bool LaunchQuery()
        {
            return false;
        }

        protected virtual string GetLaunchFileExtension()
        {
            return null;
        }

        /// <summary>
        /// Called from the catch in ExecuteCommand before rethrowing; the default logs out the
        /// active application, if there is one.
        /// </summary>
        protected virtual void CleanupAfterException()
        {
            CrSession.Instance.ActiveApplication?.Logout(true);
        }
    }
}
