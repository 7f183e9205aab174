/*
 * Opens a document held on the server in the active office application, reusing a cached copy when
 * the server reports no newer version. The base open command is expected to call GetSystemInfo to
 * resolve the connection and GetObjectFromId to seed _infoObject from the cache or from the id
 * alone. It then calls GetObjectFromServer, which downloads through DownloadDocument only when the
 * cache is stale and caches the result through CacheDocument. It then writes the bytes to a file
 * in the download folder and opens that file through OpenDocument. Along the way it updates
 * session state: the platform system, the cross-reference list, the opening working mode, the
 * application model and the recent-documents list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrameVel.Cof.FrameworkExt.Utils;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    [Serializable]
    /// <summary>
    /// Command that retrieves a document from SAP BW and opens it in corresponding office application.
    /// </summary>
    public class CnCommandOpenTlogo : CnCommandOpenBase
    {
        /// <summary>
        /// Registers the command id and its localized caption, using "Open document" as the
        /// fallback text when no translation is found.
        /// </summary>
        protected override void Init()
        {
            Init("dramevel.ip.bi.pioneer.core.command.openTlogo", -1, CoLanguageOptions.GetLocalizedText("cmd.xl.os.openwbcmd", "Open document"));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CnCommandOpenTlogo"/> class.
        /// </summary>
        /// <param name="commandProcessor">The command processor.</param>
        public CnCommandOpenTlogo(CoCommandProcessor commandProcessor)
            : base(commandProcessor)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CnCommandOpenTlogo"/> class.
        /// </summary>
        /// <param name="command">The command object.</param>
        public CnCommandOpenTlogo(CoCommandBase command)
            : base(command)
        {
        }

        /// <summary>
        /// Sets the command's minor version and the localized open-dialog title, which the base
        /// class reads.
        /// </summary>
        protected override void InitBaseParams()
        {
            this._minorVersion = 3;
            this._dialogTitle = CoLanguageOptions.GetLocalizedText("tit.docs.dlg.open.title", "Open Document");
        }

        /// <summary>
        /// Builds the browsing model for the open dialog in open mode, because save is false, with
        /// no platform type filter.
        /// </summary>
        protected override IBrowsingModel CreateModel()
        {
            return CnOpenSaveCommandsHelper.TlogoCreateModel(_platformSystem, save: false, _browsingType, PlatformTypes.None);
        }

        /// <summary>
        /// Resolves the system the document is opened from. With no platform system chosen, the
        /// helper derives one from _appModel. Otherwise an existing connection for the system's
        /// alias is reused, or a new connection is made and its resolved SystemInfo replaces
        /// _platformSystem. If that connection attempt fails, null is returned. LogonSkipped is set
        /// on every path, including the null result.
        /// </summary>
        protected override ISystemInfo GetSystemInfo()
        {
            ISystemInfo systemInfo = null;
            if (_platformSystem == null)
            {
                systemInfo = CnOpenSaveCommandsHelper.TlogoGetSystem(_appModel);
            }
            else
            {
                CrConnection crConnection = CnSession.Instance.GetConnectionManager().GetConnection(_platformSystem.Alias);
                if (crConnection == null)
                {
                    CoConnectionInfo connectionInfo = new CoConnectionInfo(_platformSystem);
                    if (CnSession.Instance.GetConnectionManager().Connect(connectionInfo))
                    {
                        _platformSystem = connectionInfo.SystemInfo;
                        systemInfo = _platformSystem;
                    }
                }
                else
                {
                    systemInfo = crConnection.SystemInfo;
                }
            }
            CnSession.Instance.BoeHandler.LogonSkipped = true;
            return systemInfo;
        }

        /// <summary>
        /// Calls the server open function with the document id, its object type and the last known
        /// change timestamp. It returns false only when that call fails. On success it either keeps
        /// the current info object because the cache is current, or replaces _infoObject with a
        /// fresh CrDocumentInfo that carries the downloaded bytes and metadata. model.SystemInfo
        /// must implement IBwSystemInfo, or the cast throws InvalidCastException.
        /// </summary>
        private bool DownloadDocument(IBrowsingModelInfo model, string documentLastChangedAt)
        {
            string documentId                       = _documentId;
            // May be null when the model is not a TlogoBrowsingModel or no CoDocumentInfo has been
            // set yet; the null is passed on to the server call unchanged.
            string objectType                       = GetDocType(model);
            IBwSystemInfo bwSystemInfo              = (IBwSystemInfo)model.SystemInfo;
            string runtimeId                        = bwSystemInfo.RuntimeId;
            string alias                            = bwSystemInfo.Alias;
            CoLogger.Write("Calling RSAO_BICS_OPEN.", CoLogger.Severity.Verbose);
            if (!CrTlogoRfcProxy.Call_RSAO_BICS_OPEN(runtimeId, alias, documentId, objectType, documentLastChangedAt, out byte[] byteDocument, out string documentExtension,
                out string documentName, out string owner, out string lastChangedBy, out DateTime? lastChangedAt, out _TlogoRefTable, out bool allowCaching, out bool allowChanging))
            {
                return false;
            }
            // A returned change time is stored in ABAP string form first, so the following
            // IsCacheUpToDate check compares against the server's value. If the cache matches,
            // nothing is rebuilt and _infoObject stays as it was.
            if (lastChangedAt.HasValue)
            {
                this._documentLastChangedAt = TlogoProxyHelper.DateTimeToAbapString(lastChangedAt);
                if (IsCacheUpToDate())
                    return true;
            }
            // The browsing type starts as the model's default object type and is overridden below
            // only for the embedded Excel variant.
            CrDocumentInfo documentInfo = new CrDocumentInfo(documentId, isDocFromBip: false, SupportMultipleOpeningOfSameDocument, browsingType: null)
            {
                BrowsingType = model.BrowsingObjectTypes.DefaultObjectType
            };

            if (model is TlogoBrowsingModel)
            {
                // Carries the "Excel BPC Embedded" browsing type over from the previous info
                // object, which is about to be replaced. Without this, the recent-document entry
                // and the document header in GetObjectFromServer would fall back to the default
                // handling.
                if (this._infoObject is CoDocumentInfo docInfo && docInfo.BrowsingType == "Excel BPC Embedded")
                    documentInfo.BrowsingType = "Excel BPC Embedded";
            }

            documentInfo.Document = byteDocument;
            documentInfo.Extension = documentExtension;
            documentInfo.HasChildren = false;
            documentInfo.LastChangedAt = lastChangedAt;
            documentInfo.LastChangedBy = lastChangedBy;
            documentInfo.Name = documentName;
            documentInfo.Owner = owner;
            documentInfo.SystemInfo = bwSystemInfo;
            documentInfo.IsCachingAllowedByServer = allowCaching;
            documentInfo.IsChangingAllowedOnServer = allowChanging;

            // From here on GetObjectFromServer and CacheDocument work on this downloaded object.
            this._infoObject = documentInfo;
            if (this._TlogoRefTable == null)
            {
                return true;
            }

            // Each cross-reference row returned by the server is appended to the session-wide
            // list; no check for existing entries is made here.
            foreach (RsAoObjXref item in this._TlogoRefTable)
            {
                CnSession.Instance.TlogoXrefList.Add(item);
            }

            return true;
        }

        /// <summary>
        /// Returns the server object type for the current document, or null when any prerequisite
        /// is missing. A document without SystemInfo takes the model's, so GetRfcObjectType sees a
        /// system.
        /// </summary>
        private string GetDocType(IBrowsingModelInfo model)
        {
            if (!(model is TlogoBrowsingModel tlogoModel))
                return null;

            if (!(_infoObject is CoDocumentInfo documentInfo))
                return null;

            if (model.BrowsingObjectTypes == null)
                return null;

            if (documentInfo.SystemInfo == null)
                documentInfo.SystemInfo = model.SystemInfo;

            return tlogoModel.GetRfcObjectType(documentInfo);
        }

        /// <summary>
        /// The cache is tried first. On a miss, _infoObject becomes a stub that holds only the id,
        /// plus the browsing type when it is "Excel BPC Embedded", so GetObjectFromServer has a
        /// non-null object to work with.
        /// </summary>
        protected override void GetObjectFromId(ISystemInfo systemInfo)
        {
            if (GetObjectFromCache(systemInfo))
                return;

            _infoObject = _browsingType == "Excel BPC Embedded" ? new CrDocumentInfo(_documentId, isDocFromBip: false, SupportMultipleOpeningOfSameDocument, _browsingType) : new CrDocumentInfo(_documentId, isDocFromBip: false, SupportMultipleOpeningOfSameDocument, null);
        }

        /// <summary>
        /// The caching service must be set up for this system before reading. The user data stored
        /// alongside a cached document is the cross-reference table written by CacheDocument. If it
        /// is not a List&lt;RsAoObjXref&gt;, the "as" cast leaves _TlogoRefTable null.
        /// </summary>
        protected override bool GetObjectFromCache(ISystemInfo systemInfo)
        {
            InitCachingService(systemInfo);
            _infoObject = _documentCachingService.GetFromCache(out object userData);
            if (_infoObject != null)
            {
                _TlogoRefTable = userData as List<RsAoObjXref>;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when an argument or _infoObject is null, when the download fails, or when
        /// a document with the same local file name is already open. A failure while opening the
        /// file is logged and rethrown.
        /// </summary>
        protected override bool GetObjectFromServer(ICrOfficeApplication officeApplication, IBrowsingModel model)
        {
            if (officeApplication == null || model == null || _infoObject == null)
            {
                return false;
            }
            // The caching service turns the known change time into the timestamp sent to the
            // server. After the download, the cache is written only if the new timestamp still
            // differs from the cached one.
            if (!IsCacheUpToDate())
            {
                string serverTimestamp = _documentCachingService.GetTimestampForServer(_documentLastChangedAt);
                if (!DownloadDocument(model, serverTimestamp))
                {
                    return false;
                }
                if (!IsCacheUpToDate())
                {
                    CacheDocument(model);
                }
            }
            if (!(_infoObject is CoDocumentInfo documentInfo))
            {
                return false;
            }
            // The document's system becomes the session's current platform system, and also the
            // active application's when one exists.
            CnSession.Instance.PlatformSystem = documentInfo.SystemInfo;
            if (CnSession.Instance.ActiveApplication != null)
            {
                CnSession.Instance.ActiveApplication.PlatformSystem = documentInfo.SystemInfo;
            }
            if (this._TlogoRefTable != null)
            {
                foreach (RsAoObjXref item in this._TlogoRefTable)
                {
                    CnSession.Instance.TlogoXrefList.Add(item);
                }
            }

            string downloadFolder                   = CnOpenSaveCommandsHelper.GetDownloadFolder();
            string documentName                     = documentInfo.LocalFileNameWithExtension;

            // Opening a second file with the same name would clash with the open one, so a warning
            // message (105060) is queued and the open stops.
            if (officeApplication.Documents.OfType<ICrOfficeDocument>().Any(doc => doc.Name.Equals(documentName)))
            {
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, 105060));
                return false;
            }

            string path                             = System.IO.Path.Combine(downloadFolder, documentName);
            // Any leftover file from an earlier open is removed first. If deleting fails, only a
            // warning is logged and writing goes ahead.
            Task<bool> task                       = FileUtils.TryDeleteFile(path);
            if (!task.Result)
            {
                CoLogger.Write($@"The temporary file {path} was not deleted successfully", CoLogger.Severity.Warning);
            }
            // OpenOrCreate writes the bytes from the start of the file.
            using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate))
            using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs))
            {
                byte[] binaryDocument = documentInfo.Document;
                bw.Write(binaryDocument);
            }
            try
            {
                CnSession.Instance.DocumentInfo = documentInfo;
                // Marks the document as opening in server mode while Open runs; the finally block
                // resets this to Unknown whether the open succeeds or throws.
                CnSession.Instance.WorkingModeOfCurrentlyOpeningDocument = WorkingModes.Server;
                this.OpenDocument(officeApplication, path);

                // The newly opened document is expected to be the session's active application,
                // whose model is then filled with the server metadata.
                CrModelApplication appModel                     = CnSession.Instance.ActiveApplication;
                appModel.DocumentName.Value                     = documentInfo.Name;
                appModel.CreatedBy.Value                        = documentInfo.Owner;
                appModel.LastModifiedAt.Value                   = documentInfo.LastChangedAt;
                appModel.LastModifiedBy.Value                   = documentInfo.LastChangedBy;
                appModel.WorkingMode                            = WorkingModes.Server;
                appModel.SystemId                               = documentInfo.SystemInfo.SystemId;
                appModel.DocumentTechNameBw                     = documentInfo.Id;
                appModel.DocumentSystemAliasBw                  = base.SystemInfo.Alias;
                appModel.DocumentDescription.Value              = documentInfo.Name;
                appModel.DocumentModelPath                      = _documentModelPath;
                appModel.IsChangingAllowedOnServer              = documentInfo.IsChangingAllowedOnServer;
                // Embedded-type documents use the local file name as their header; all others use
                // documentInfo.Header.
                appModel.DocumentHeader                         = documentInfo.BrowsingType != "Excel BPC Embedded" ? documentInfo.Header : documentInfo.LocalFileNameWithExtension;
                CoLogger.Write("Successfully retrieved document " + appModel.DocumentTechNameBw + " from Tlogo", CoLogger.Severity.Verbose);
            }
            catch (Exception ex2)
            {
                CoLogger.Write(ex2.Message, CoLogger.Severity.Error);
                throw;
            }
            finally
            {
                CnSession.Instance.WorkingModeOfCurrentlyOpeningDocument = WorkingModes.Unknown;
            }
            var recentDocument                  = new CoRecentDocumentInfo(documentInfo.Id, documentInfo.Name, documentInfo.SystemInfo);
            if (documentInfo.BrowsingType == "Excel BPC Embedded")
                recentDocument.BrowsingType     = documentInfo.BrowsingType;
            // The recent-documents category follows the hosting application: Workbooks for Excel
            // and Presentations for anything else. It is set before the list is fetched.
            CoRecentDocumentUtil.DocumentType   = CrSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSExcel ? CoRecentDocumentUtil.RecentDocumentType.Workbooks : CoRecentDocumentUtil.RecentDocumentType.Presentations;
            CoRecentDocumentUtil.GetRecentDocumentsList().Add(recentDocument);
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("OpenTlogoCommand document is open by application", CoLogger.Severity.Verbose);
            }
            return true;
        }

        /// <summary>
        /// Tries a normal open first. If that throws, it retries once with the open-and-repair flag
        /// set to true, and rethrows if the retry also fails. The before-open hook runs once before
        /// the first attempt. The after-open hook runs in the finally block, so it fires whether
        /// the open succeeds or fails.
        /// </summary>
        protected virtual void OpenDocument(ICrOfficeApplication officeApplication, string documentName)
        {
            try
            {
                CrCofGlobals.CofExcelOpenWorkbook?.WorkbookBeforeOpen();
                officeApplication.Documents.Open(documentName, iAddToMru: false);
            }
            catch (Exception err)
            {
                CoLogger.Write($"An error occurred during first try to open the workbook, Excel tries to open it in a repair mode next. Error: {err}", CoLogger.Severity.Warning);
                try
                {
                    object openAndRepairObj = true;
                    officeApplication.Documents.Open(documentName, iAddToMru: false, openAndRepairObj);
                }
                catch (Exception err2)
                {
                    CoLogger.Write("Excel is not able to open and repair the workbook. The workbook is still corrupt and cannot be opened", err2, CoLogger.Severity.Error, null);
                    throw;
                }
            }
            finally
            {
                CrCofGlobals.CofExcelOpenWorkbook?.WorkbookAfterOpen();
            }
        }

        /// <summary>
        /// Writes the current document to the cache, keyed by its change timestamp, with the
        /// cross-reference table as user data. It returns false without writing when the model is
        /// missing, the timestamp is empty, the info object is not a CoDocumentInfo, or the server
        /// disallows caching.
        /// </summary>
        private bool CacheDocument(IBrowsingModelInfo model)
        {
            if (model == null || string.IsNullOrEmpty(this._documentLastChangedAt) || !(_infoObject is CoDocumentInfo doc))
                return false;

            if (!doc.IsCachingAllowedByServer)
                return false;

            // Stores the model's system on the document before writing, so the cached copy is tied
            // to the system it was downloaded from.
            doc.SystemInfo = model.SystemInfo;

            return this._documentCachingService.WriteToCache(this._documentLastChangedAt, doc, this._TlogoRefTable);
        }

        /// <summary>
        /// The command is shown and enabled only when no platform is preferred, meaning
        /// PreferredPlatform is either the enum default or None; any other preference hides and
        /// disables it.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            if (CnSession.Instance.PreferredPlatform == default(PlatformTypes) || CnSession.Instance.PreferredPlatform == PlatformTypes.None)
            {
                base.Enabled = true;
                base.Visible = true;
            }
            else
            {
                base.Enabled = false;
                base.Visible = false;
            }
        }

        /// <summary>
        /// Applies the same preferred-platform rule through SetVisibility, passing force through so
        /// the base can apply the state even if it has not changed.
        /// </summary>
        public override void UpdateVisibleState(bool force)
        {
            if (CnSession.Instance.PreferredPlatform == default(PlatformTypes) || CnSession.Instance.PreferredPlatform == PlatformTypes.None)
            {
                this.SetVisibility(true, true, force);
            }
            else
            {
                this.SetVisibility(false, false, force);
            }
        }
    }
}
