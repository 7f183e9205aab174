/*
 * Opens a document stored on a BOE or SAC server inside the running Office application, by filling
 * in the hooks of CnCommandOpenBase. The command is shown and enabled only for the SAC, BIP or BW
 * platforms. The hooks share inherited state: _infoObject, _documentId, _platformSystem,
 * _documentLastChangedAt and _documentCachingService. GetObjectFromCache or GetObjectFromId first
 * sets _infoObject. GetObjectFromServer then downloads the document when the cache is stale,
 * writes it to the cache and copies its bytes into the download folder. Next it opens the file,
 * with a repair-mode retry, copies the document metadata onto the session's active application and
 * adds a recent-documents entry.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>Command to open a document from BOE server. Open dialog box appears in which user can select the document from server. </summary>
    [System.Serializable]
    public class CnCommandOpenDocument : CnCommandOpenBase
    {
        protected override void Init()
        {
            // Registers the command id, the -1 value and the localized caption, with "Open
            // Workbook" as the fallback text.
            Init("dramevel.ip.bi.pioneer.core.command.openDocument", -1, CoLanguageOptions.GetLocalizedText("cmd.xl.os.openwbcmd", "Open Workbook"));
        }

        public CnCommandOpenDocument(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        public CnCommandOpenDocument(CoCommandBase command) : base(command)
        {
        }

        protected virtual bool IsValidPlatform(PlatformTypes platform)
        {
            // When the session prefers SAC this is true whatever platform is passed in; otherwise
            // only BIP or BW pass. Both callers below pass the preferred platform itself, so in
            // practice SAC, BIP and BW are the platforms that qualify.
            return ((CoSession) CnSession.Instance).PreferredPlatform == PlatformTypes.SAC || platform == PlatformTypes.BIP || platform == PlatformTypes.BW;
        }

        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            // Enabled and Visible always change together, so the command is never shown while
            // disabled.
            if (IsValidPlatform(((CoSession) CnSession.Instance).PreferredPlatform))
            {
                this.Enabled = true;
                this.Visible = true;
            }
            else
            {
                this.Enabled = false;
                this.Visible = false;
            }
        }

        public override void UpdateVisibleState(bool force)
        {
            // Same platform rule as the overload above; force is handed through to SetVisibility
            // unchanged.
            if (IsValidPlatform(((CoSession) CnSession.Instance).PreferredPlatform))
            {
                SetVisibility(true, true, force);
            }
            else
            {
                SetVisibility(false, false, force);
            }
        }

        protected override bool ExecuteCommand()
        {
            var result = base.ExecuteCommand();
            // Comments are loaded only after a successful open and only for BIP storage;
            // their result then decides the command's outcome.
            if (result && ((CoSession) CnSession.Instance).PreferredDocumentStorage == CommentStorage.BIP)
            {
                return CrCommandCommentsHelper.LoadBipComments(CnSession.Instance.ActiveApplication, CommandProcessor);
            }

            return result;
        }

        protected override string  GetDocumentLastChangedAt(object selectedDocument)
        {
            if (selectedDocument is ICrDocumentInfoObjectWrap doc)
            {
                // Another object type, or a wrapper without an update time, yields null rather
                // than a timestamp.
                return ToTimeStamp(doc.UpdateTime);  
            }

            return null;
        }

        protected override void InitBaseParams()
        {
            _dialogTitle = CoLanguageOptions.GetLocalizedText("tit.docs.dlg.open.title", "Open Document");
        }

        protected override IBrowsingModel CreateModel()
        {
            return CnOpenSaveCommandsHelper.BoeCreateModel(_platformSystem);
        }

        protected override ISystemInfo GetSystemInfo()
        {
            return CnOpenSaveCommandsHelper.GetBoeSystem(_appModel, true);
        }

        /// <summary>
        /// A cache hit keeps the cached object. On a miss, a bare CrDocumentInfo is built from the
        /// id, flagged as coming from BIP and carrying the multiple-opening setting; it has no
        /// document content until a download fills it in.
        /// </summary>
        protected override void GetObjectFromId(ISystemInfo systemInfo)
        {
            if (GetObjectFromCache(systemInfo))
            {
                return;
            }
            
            _infoObject = new CrDocumentInfo(_documentId, isDocFromBip: true, SupportMultipleOpeningOfSameDocument);
        }

        protected override bool GetObjectFromCache(ISystemInfo systemInfo)
        {
            // The caching service is initialised for this system before it is read; the long name
            // returned alongside the cached object is discarded.
            InitCachingService(systemInfo);

            _infoObject = _documentCachingService.GetFromCache(out object longName);

            return _infoObject != null;
        }

        protected override bool GetObjectFromServer(ICrOfficeApplication officeApplication, IBrowsingModel model)
        {
            // Any missing input, or a model without browsing info, makes the open fail quietly
            // with false instead of throwing.
            if (officeApplication == null || _infoObject == null)
            {
                return false;
            }

            if (!(model is IBrowsingModelInfo browsingModel))
            {
                return false;
            }

            // A stale or missing cache entry triggers a download, which replaces _infoObject with
            // the freshly fetched info. The result of CacheDocument is ignored, so a failed cache
            // write does not stop the open.
            if (!IsCacheUpToDate())
            {
                if (!DownloadDocument(officeApplication, browsingModel))
                {
                    return false;
                }

                CacheDocument(model);
            }

            // A cached object of another type cannot be opened here.
            if (!(_infoObject is CrDocumentInfo docInfo))
            {
                return false;
            }

            // The document's system becomes the session's system, and the active application's too
            // if there is one, before the file is opened.
            CnSession.Instance.PlatformSystem = docInfo.SystemInfo;

            if (CnSession.Instance.ActiveApplication != null)
            {
                CnSession.Instance.ActiveApplication.PlatformSystem = docInfo.SystemInfo;
            }

            string localFileFullPath = System.IO.Path.Combine(CnOpenSaveCommandsHelper.GetDownloadFolder(), docInfo.LocalFileNameWithExtension);

            // If the file is absent from the download folder, it is recreated from the bytes held
            // in docInfo.Document. An existing file at that path is opened as it is, without being
            // rewritten.
            if (!System.IO.File.Exists(localFileFullPath))
            {
                // Create file in a separate scope to release the file stream and Dispose it immediately after file creation
                {
                    CoLogger.Write($"Open file {localFileFullPath} in mode OpenOrCreate");
                    using (System.IO.FileStream fs = new System.IO.FileStream(localFileFullPath, System.IO.FileMode.OpenOrCreate))
                    {
                        CoLogger.Write($"Create BinaryWriter for file {localFileFullPath}");
                        using (System.IO.BinaryWriter binWriter = new System.IO.BinaryWriter(fs))
                        {
                            CoLogger.Write($"Write document to file {localFileFullPath}");
                            var documentBytes = docInfo.Document;
                            binWriter.Write(documentBytes);
                            CoLogger.Write($"Successfully wrote document with {documentBytes.Length} bytes to file {localFileFullPath}");
                        }
                    }
                }
            }
            
            // The working mode is worked out once, before the try, so the session and the model
            // application receive the same value.
            var workingMode = GetWorkingMode();

            try
            {
                // Both session values are set before OpenDocument runs. The finally block resets
                // the working mode to Unknown whether the open succeeds or throws, so it is only
                // meaningful while opening.
                CnSession.Instance.DocumentInfo = docInfo;
                CnSession.Instance.WorkingModeOfCurrentlyOpeningDocument = workingMode;
                OpenDocument(officeApplication, localFileFullPath);

                // The session's active application is read after the open and receives all of the
                // server metadata. Any failure in these assignments is logged and rethrown by the
                // catch below.
                var modelApplication = CnSession.Instance.ActiveApplication;

                modelApplication.CreatedAt.Value = docInfo.CreatedAt;
                modelApplication.CreatedBy.Value = docInfo.CreatedBy;
                modelApplication.LastModifiedAt.Value = docInfo.LastChangedAt;
                modelApplication.LastModifiedBy.Value = docInfo.LastChangedBy;
                modelApplication.DocumentName.Value = docInfo.Name;
                modelApplication.ServerDocumentId = _documentId;
                modelApplication.WorkingMode = workingMode;
                modelApplication.SystemId = docInfo.SystemInfo.SystemId;
                modelApplication.DocumentInfo = docInfo;
                modelApplication.DocumentDescription.Value = docInfo.Description;
                modelApplication.DocumentHeader = docInfo.Header;
                modelApplication.DocumentModelPath = _documentModelPath;
                // The statistics name is cleared for each newly opened document.
                modelApplication.DocumentNameStatistics = string.Empty;

                // save the document ids of the datasources in the model application since it is used to identify the related report during save
              
                if (model is BoeBrowsingModel boeModel)
                {
                    boeModel.SaveBoeIdsOfDataSources();
                }

                CoLogger.Write($"Successfully retrieved document '{modelApplication.DocumentName}' with document Id '{modelApplication.ServerDocumentId}' from BOE");
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex.Message, CoLogger.Severity.Error);
                // The exception is rethrown after logging, so the caller sees the failure, and the
                // finally block still resets the working mode.
                throw;
            }
            finally
            {
                CnSession.Instance.WorkingModeOfCurrentlyOpeningDocument = WorkingModes.Unknown;
            }
           
            if (CoLogger.IsLogged())
            {
                CoLogger.Write("Document is opened by application.");
            }
          
            var recentListEntry = GetRecentListEntry(_documentId, docInfo);
            // The browsing type is copied onto the recent entry only for this one exact,
            // case-sensitive value.
            if (docInfo.BrowsingType == "Excel BPC Embedded")
            {
                recentListEntry.BrowsingType = docInfo.BrowsingType;
            }
            
            // Excel maps to the Workbooks recent type and any other application to Presentations.
            // The type is set before the recent list is fetched and the entry added.
            CoRecentDocumentUtil.DocumentType = CrSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSExcel ? CoRecentDocumentUtil.RecentDocumentType.Workbooks : CoRecentDocumentUtil.RecentDocumentType.Presentations;
            CoRecentDocumentUtil.GetRecentDocumentsList().Add(recentListEntry);
            return true;
        }

        protected virtual CoRecentDocumentInfo GetRecentListEntry(string id, CrDocumentInfo docInfo)
        {
            // The entry is built from the _documentId field, the document name and its system
            // info.
            return new CoRecentDocumentInfo(_documentId, docInfo.Name, docInfo.SystemInfo);
        }

        protected virtual void OpenDocument(ICrOfficeApplication cOfficeApplication, string documentName)
        {
            // The before- and after-open hooks are optional and skipped when CofExcelOpenWorkbook
            // is null. Any exception in the first attempt, including one from WorkbookBeforeOpen,
            // leads to a single retry in repair mode.
            try
            {
                CrCofGlobals.CofExcelOpenWorkbook?.WorkbookBeforeOpen();
                cOfficeApplication.Documents.Open(documentName, false);
            }
            catch (Exception ex)
            {
               
                CoLogger.Write(ex, CoLogger.Severity.Warning);
                CoLogger.Write("The above error occurred during first try to open the workbook, Excel tries to open it in a repair mode next", CoLogger.Severity.Warning);

                try
                {
                    object openRepairMode = true;
                    cOfficeApplication.Documents.Open(documentName, false, openRepairMode);
                }
                catch (Exception exception)
                {
                    CoLogger.Write("Excel is not able to open and repair the workbook. The workbook is still corrupt and cannot be opened", exception, CoLogger.Severity.Error);
                    // If the repair-mode retry also fails, its exception is propagated;
                    // WorkbookAfterOpen still runs in the finally block either way.
                    throw;
                }
            }
            finally
            {
                CrCofGlobals.CofExcelOpenWorkbook?.WorkbookAfterOpen();
            }
        }

        /// <summary>Downloads the file from the server to cache folder</summary> 
        /// <param name="application">Application.</param>
        /// <param name="browsingModel">The browsing model.</param>
        protected virtual bool DownloadDocument(ICrOfficeApplication application, IBrowsingModelInfo browsingModel)
        {
            if (application == null || browsingModel == null)
            {
                return false;
            }

            // Only BOE or SAC system info can be downloaded from; any other platform system
            // returns false.
            if (!(_platformSystem is CoBoeSystemInfo) && !(_platformSystem is ISacSystemInfo))
            {
                return false;
            }

            string cacheFolderLocation = CnOpenSaveCommandsHelper.GetDownloadFolder();
            if (!System.IO.Directory.Exists(cacheFolderLocation))
            {
                System.IO.Directory.CreateDirectory(cacheFolderLocation);
            }

            // The current _infoObject is passed only if it is a CrDocumentInfo, otherwise null.
            var browsingServiceProvider = new BrowsingServiceProvider(_platformSystem, _infoObject as CrDocumentInfo);
            var downloadService = browsingServiceProvider.CreateDownloadService();
            downloadService.SetId(_documentId);
            CrDocumentInfo documentInfo = downloadService.GetDocumentInfo(SupportMultipleOpeningOfSameDocument);
            // A document the server cannot find raises an exception rather than returning false,
            // unlike the other failure cases here.
            if (documentInfo == null)
            {
                throw new Exception("Could not find " + _documentId + " document in server");
            }
            string documentLocalName = documentInfo.LocalFileNameWithExtension;
            // A name clash with an open document ends the download before any file is written; the
            // warning message is posted inside the check.
            if (IsDocumentWithSameNameAlreadyOpen(application, documentLocalName))
            {
                //"This document is already open and cannot be opened again."
                return false;
            }

            string destPath = DownloadFile(downloadService, cacheFolderLocation, documentInfo);

            if (CoLogger.IsLogged())
            {
                CoLogger.Write("Document was downloaded from server to " + destPath);
            }

            // System info for document already set in cache, but could have been changed afterwards (e.g. forced different credentials)
            documentInfo.SystemInfo = _platformSystem;
            // The fresh info, now holding the downloaded bytes, replaces _infoObject, so the later
            // cache write and file open in GetObjectFromServer use it.
            _infoObject = documentInfo;

            return true;
        }

        /// <summary>
        /// Downloads file from service into cached folder.
        /// </summary>
        /// <returns>Fully qualified name of the document.</returns>
        private string DownloadFile(CrAbstractDownloadDocumentService downloadService, string cacheFolderLocation, CrDocumentInfo documentInfo)
        {
           

            if (!System.IO.Directory.Exists(cacheFolderLocation))
            {
                System.IO.Directory.CreateDirectory(cacheFolderLocation);
            }

            // A null documentInfo is fetched again from the service, using the same
            // multiple-opening setting.
            if (documentInfo == null)
            {
                documentInfo = downloadService.GetDocumentInfo(SupportMultipleOpeningOfSameDocument);
            }
            string documentLocalName = documentInfo.LocalFileNameWithExtension;
            string destPath = System.IO.Path.Combine(cacheFolderLocation, documentLocalName);
            try
            {
                // Constructing FileInfo checks that the combined path is valid; an invalid name is
                // logged and rethrown before any download starts.
                var file = new System.IO.FileInfo(destPath);

                CoLogger.Write($"Download target: {file.FullName}");
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                throw;
            }

            // Download document into folder since this is cached for file based documents
            try
            {
                // The service may return a different path from the one requested; that returned
                // path is the one read into documentInfo.Document and handed back.
                destPath = downloadService.Download(destPath);
                documentInfo.Document = System.IO.File.ReadAllBytes(destPath);
            }
            catch (Exception ex)
            {
                CoLogger.Write(ex);
                throw;
            }

            return destPath;
        }

        private WorkingModes GetWorkingMode()
        {
            // Only the BOC system type maps to the SAC working mode; every other type is treated
            // as BOE.
            if (_platformSystem.SystemType == SystemType.BOC)
            {
                return WorkingModes.Sac;
            }
            return WorkingModes.Boe;
        }

        private bool CacheDocument(IBrowsingModelInfo model)
        {
            // Without a last-changed timestamp nothing is written to the cache, so such documents
            // are always downloaded again.
            if (string.IsNullOrEmpty(_documentLastChangedAt) || _infoObject == null || model == null)
            {
                return false;
            }

            if (!(_infoObject is CrDocumentInfo docInfo))
            {
                return false;
            }

            // The model's system info is stored with the entry, overwriting what the downloaded
            // info carried.
            docInfo.SystemInfo = model.SystemInfo;
            return _documentCachingService.WriteToCache(_documentLastChangedAt, docInfo);
        }

        private bool IsDocumentWithSameNameAlreadyOpen(ICrOfficeApplication application, string documentName)
        {
            if (application == null || String.IsNullOrEmpty(documentName))
            {
                return false;
            }

            // Names are compared with case-sensitive Equals across all open Office documents.
            if (application.Documents.OfType<ICrOfficeDocument>().FirstOrDefault(document => document.Name.Equals(documentName)) == null)
            {
                return false;
            }

            // DCL_DOCUMENT_ALREADY_OPEN
            CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, 105060), null);
            return true;
        }

        private string ToTimeStamp(DateTime? dateTime)
        {
            if (!dateTime.HasValue)
            {
                return null;
            }
            // Produces a 14-digit, 24-hour stamp: a four-digit year, then month, day, hour, minute
            // and second in two digits each.
            return dateTime.Value.ToString("yyyyMMddHHmmss");
        }
    }
}
