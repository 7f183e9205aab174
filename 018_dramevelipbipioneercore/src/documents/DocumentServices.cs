/*
 * Downloads and uploads workbook documents through two kinds of service: REST services built on a
 * SacConnection, and services that delegate to a CrBoePlatformServiceAbstract. Callers configure a
 * service through SetId, SetDocumentId, SetDocumentPath or SetPlatformService before calling
 * Download, Upload or GetDocumentInfo, because those methods read the stored fields. The REST
 * download writes the file and renames it when the server's media type implies another Excel
 * extension. It also fetches resource metadata through the shared CrDocumentInfo cache and turns a
 * missing-resource error into DocumentNotFoundOnServerException. The platform services build
 * document info from a query for a single object by id.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Concurrent;
using System.Net;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Http.Rest;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.Exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using Newtonsoft.Json.Linq;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Helpers;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model;


namespace dramevel.ip.bi.pioneer.core.documents
{
    internal static class DocumentsHelper
    {
        /// <summary>
        /// Contains uses the default ordinal, case-sensitive comparison, so an upper-case extension
        /// such as .XLSX does not match.
        /// </summary>
        private static readonly string[] ExcelExtensions =
        {
            ".xlsx",
            ".xlsm",
            ".xlsb",
            ".xls"
        };

        /// <summary>Determines whether is extension matching a known Excel-related file type. If true, the out parameter 'ext' contains the extension string, prefixed with a dot.</summary>
        /// <param name="filePath"></param>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static bool TryGetExcelFileExtension(string filePath, out string ext)
        {
            // Path.GetExtension returns the last extension with its dot, e.g. C:\tmp\Book.xlsm
            // gives .xlsm, or an empty string when there is none.
            ext = System.IO.Path.GetExtension(filePath);
            if (ExcelExtensions.Contains(ext))
                return true;

            // On a miss, ext is reset to null rather than left holding the unmatched extension.
            ext = null;
            return false;
        }
    }

    /// <summary>
    /// Downloads a document and resolves its metadata through a RestConnection that wraps the
    /// SacConnection found for the system.
    /// </summary>
    public class SacDownloadDocumentService : CrAbstractDownloadDocumentService
    {
        /// <summary>
        /// GetDocumentInfo may replace this object, and Download updates its Extension after a
        /// rename.
        /// </summary>
        private CrDocumentInfo _documentInfo;
        private readonly RestConnection _connection;

        public SacDownloadDocumentService(ISacSystemInfo systemInfo, CrDocumentInfo documentInfo)
        {
            _documentInfo = documentInfo;

            if(systemInfo == null) throw new ArgumentNullException("systemInfo");
            
            var cm = CrSession.Instance.ConnectionManager;
            // Looks up the connection by alias first and falls back to the system's default
            // connection. The result must be a SacConnection, or construction fails.
            if (!((cm.GetConnection(systemInfo.Alias) ?? cm.GetDefaultConnection(systemInfo.SystemId)) is SacConnection conn))
                throw new InvalidOperationException("Could not get a valid SAC connection for " + systemInfo.Alias);
            _connection = new RestConnection(systemInfo, conn);
        }

        /// <summary>
        /// Returns the path where the file actually ends up, which differs from filePath when the
        /// server's media type implies another extension.
        /// </summary>
        public override string Download(string filePath)
        {
            if (String.IsNullOrWhiteSpace(filePath))
                throw new ArgumentException("filePath");

            try
            {
                // ensure file exists
                string mediaType;
                // File.Create truncates any existing file at the path. The stream is closed before
                // any rename so that File.Move can act on the file.
                using (FileStream file = File.Create(filePath))
                {
                    mediaType = ContentApiHelper.DownloadResource(_connection, _documentInfo.Guid, file);
                }

                // Without a media type, the file keeps the requested name.
                if (String.IsNullOrWhiteSpace(mediaType))
                    return filePath;

                // The downloaded extension is the text from the last dot of the media type string
                // onward, or empty if the string has no dot.
                var downloadedExt = Path.GetExtension(mediaType);

                string newFilename;
                string oldExt;
                // E.g. Book.xls with a downloaded .xlsx becomes Book.xlsx, and an unrecognised
                // Book.tmp becomes Book.tmp.xlsx. If the extensions already match, ignoring case,
                // the path is returned unchanged.
                if (DocumentsHelper.TryGetExcelFileExtension(filePath, out oldExt))
                {
                    if (String.Equals(oldExt, downloadedExt, StringComparison.OrdinalIgnoreCase))
                        return filePath;
                    newFilename = Path.GetFileNameWithoutExtension(filePath) + downloadedExt;
                }
                else
                {
                    // Could not determine what Excel file type we should be using, fallback: append the new (correct) extension to old file
                    newFilename = filePath + downloadedExt;
                }

                // The new name goes back into the original directory; the temp folder is used only
                // when GetDirectoryName returns null.
                var newMovedPath = Path.Combine(Path.GetDirectoryName(filePath) ?? Environment.ExpandEnvironmentVariables("%temp%"), newFilename);
                File.Move(filePath, newMovedPath);

                // Update all local references
                filePath = newMovedPath;
                // Keeps the document info's extension in step with the renamed file.
                _documentInfo.Extension = downloadedExt;

                return filePath;
            }
            catch (WebException ex)
            {
                // Throws DocumentNotFoundOnServerException for a missing resource. Any other web
                // error continues to the log line and is rethrown unchanged.
                HandleWebException(ex);
                
                CoLogger.Write(string.Format("Failed to download resource {0}: Error: {1}", _documentInfo.Guid, ex), CoLogger.Severity.Error);
                throw;
            }
            catch (Exception ex)
            {
                CoLogger.Write(string.Format("Failed to download resource {0}: Error: {1}", _documentInfo.Guid, ex), CoLogger.Severity.Error);
                throw;
            }
        }

        /// <summary>
        /// Reuses the held document info unless it is null or NeedNewFileName asks for fresh info;
        /// in that case the info is fetched again and stored.
        /// </summary>
        public override CrDocumentInfo GetDocumentInfo(bool createUniqueFilename = true)
        {
            if (_documentInfo == null || NeedNewFileName(createUniqueFilename, _documentInfo))
            {
                _documentInfo = GetDocumentInfoInner(createUniqueFilename);
            }

            return _documentInfo;
        }

        /// <summary>
        /// True when Guid or Name is blank, when Name merely equals Guid, or when a unique name is
        /// wanted and an open office document already has that name. Any error during the check
        /// also yields true.
        /// </summary>
        private static bool NeedNewFileName(bool createUniqueFilename, CrDocumentInfo docInfo)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(docInfo.Guid) ||
                    String.IsNullOrWhiteSpace(docInfo.Name) ||
                    docInfo.Guid.Equals(docInfo.Name))
                {
                    return true;
                }

                if (!createUniqueFilename)
                    return false;

                // The name comparison is ordinal and case-sensitive.
                return CrSession.Instance.OfficeApplication.Documents.OfType<ICrOfficeDocument>()
                                .Any(d => d.Name.Equals(docInfo.Name));
            }
            catch (Exception)
            {
                return true;
            }
        }

        

        /// <summary>
        /// Without a unique file name, the cached entry for Id is returned when present. Otherwise
        /// the resource is fetched, and FromResource builds, caches and returns new info.
        /// </summary>
        private CrDocumentInfo GetDocumentInfoInner(bool createUniqueFilename)
        {
            // Id must be set through SetId before this is called.
            var rId = Id ?? throw new InvalidOperationException("Id is null");

            if (!createUniqueFilename && CrDocumentInfo.TryGet(rId, out var docInfo))
            {
                return docInfo;
            }

            try
            {
                // GetAwaiter().GetResult() blocks and rethrows the original exception rather than
                // an AggregateException, so the WebException catch below can see it.
                var resource = ContentApiHelper.GetResourceAsync(_connection, rId).GetAwaiter().GetResult();

                return CrDocumentInfo.FromResource(resource, _connection.SystemInfo, _connection.EpmUser,
                                                   createUniqueFilename);
            }
            catch (WebException ex)
            {
                HandleWebException(ex);
                throw;
            }
        }

        /// <summary>
        /// Logs the web error and reads its response body. It returns normally unless that body
        /// marks the resource as missing.
        /// </summary>
        private void HandleWebException(WebException ex)
        {
            string errorResponseString;
            DrameVel.Cof.ConnectionService.Extensions.HttpUtils.LogWebException(ex, out errorResponseString);

            if (IsDocumentNotFoundException(errorResponseString))
            {
                // The exception carries Id, the connection's system info and, when known, the
                // document name.
                var docNotFoundEx = new DocumentNotFoundOnServerException(Id)
                {
                    Platform = _connection?.SystemInfo
                };

                if (!String.IsNullOrWhiteSpace(_documentInfo?.Name))
                {
                    docNotFoundEx.DocumentName = _documentInfo.Name;
                }
                throw docNotFoundEx;
            }
        }

        /// <summary>
        /// Expects a JSON body with an errorDetails array whose first entry holds a messageId; key
        /// names match ignoring case. E.g. {"errorDetails":[{"messageId":"RESOURCE_NOT_EXIST"}]}
        /// yields true. Any other shape yields false.
        /// </summary>
        private bool IsDocumentNotFoundException(string responseString)
        {

            try
            {
                JToken errorDetails;
                if (!JObject.Parse(responseString).TryGetValue("errorDetails", StringComparison.OrdinalIgnoreCase, out errorDetails))
                {
                    return false;
                }

                // First is the first child token; a non-object entry, such as a plain string, ends
                // the check.
                var first = errorDetails.First as JObject;
                if (first == null)
                {
                    return false;
                }

                JToken messageId;
                if (!first.TryGetValue("messageId", StringComparison.OrdinalIgnoreCase, out messageId))
                {
                    return false;
                }
                var messageIdStr = messageId?.Value<string>();

                if (String.IsNullOrWhiteSpace(messageIdStr))
                {
                    return false;
                }

                // Resource could not be found
                if (String.Equals(messageIdStr, "RESOURCE_NOT_EXIST", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // A body that does not parse as a JSON object lands here and is logged as a
                // warning instead of being thrown.
                CoLogger.Write("Couldn't parse WebException response as JSON.", ex, CoLogger.Severity.Warning);
                return false;
            }
            

            return false;
        }
    }

    /// <summary>
    /// Uploads the file at DocumentPath into the folder resolved for the document, then replaces
    /// the held info with one built from the server's reply.
    /// </summary>
    public class SacUploadDocumentService : CrAbstractUploadDocumentService
    {
        private CrDocumentInfo _documentInfo;
        private readonly RestConnection _connection;

        public SacUploadDocumentService(ISacSystemInfo systemInfo, CrDocumentInfo documentInfo)
        {
            _documentInfo = documentInfo;

            if (systemInfo == null) throw new ArgumentNullException("systemInfo");
            var cm = CrSession.Instance.ConnectionManager;
            if(!((cm.GetConnection(systemInfo.Alias) ?? cm.GetDefaultConnection(systemInfo.SystemId)) is SacConnection conn))
                throw new InvalidOperationException("Could not get a valid SAC connection for " + systemInfo.Alias);
            _connection = new RestConnection(systemInfo, conn);
        }

        public override void Upload()
        {
            try
            {
                // DocumentPath must be set through SetDocumentPath before Upload.
                using (FileStream fileData = File.OpenRead(DocumentPath))
                {
                    // A null extension defaults to .xlsx. A null name defaults to File_ followed
                    // by the local time as yyyyMMdd_HHmmss. The extension is appended when the
                    // name does not already end with it, ignoring case, e.g. Report becomes
                    // Report.xlsx.
                    var extension = _documentInfo.Extension?.Trim() ?? ".xlsx";
                    var fileName = _documentInfo.Name?.Trim() ?? $"File_{DateTime.Now:yyyyMMdd_HHmmss}{extension}";
                    if (!fileName.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
                        fileName += extension;

                    // The parent folder is the document's Owner, or else the ParentResId of the
                    // existing resource when the document has an Id. If the result is blank or
                    // ROOT, the user's root folder replaces it.
                    string currentParent = _documentInfo.Owner;
                    if (String.IsNullOrWhiteSpace(currentParent) && !String.IsNullOrWhiteSpace(_documentInfo.Id))
                    {
                        // Result blocks, and a failure here reaches the catch below wrapped in an
                        // AggregateException.
                        currentParent = ContentApiHelper.GetResourceAsync(_connection, _documentInfo.Id).Result.ParentResId;
                    }

                    if (String.IsNullOrWhiteSpace(currentParent) || "ROOT".Equals(currentParent, StringComparison.OrdinalIgnoreCase))
                    {
                        currentParent = ContentApiHelper.GetUserRootFolder(_connection.EpmUser);
                        CoLogger.Write("Changed owner for " + fileName + " from " + _documentInfo.Owner + " to " + currentParent, CoLogger.Severity.Verbose);
                    }
                    
                    var uploadRes = ContentApiHelper.UploadResource(_connection, currentParent, _documentInfo.Id, fileName,
                                                                    _documentInfo.Description, fileData);

                    // FromResource, with its default unique-name flag, builds fresh info and
                    // overwrites the cache entry for the uploaded resource id. It throws if the
                    // reply has no name, or is neither an analysis workbook nor a valid Excel
                    // file.
                    _documentInfo = CrDocumentInfo.FromResource(uploadRes, _connection.SystemInfo, _connection.EpmUser);
                    // Falls back to the extension used for the upload name when the new info
                    // reports none.
                    if (String.IsNullOrWhiteSpace(_documentInfo.Extension))
                        _documentInfo.Extension = extension;
                }
            }
            catch (Exception ex)
            {
                // If FromResource did not complete, _documentInfo still holds the info from before
                // the upload.
                CoLogger.Write(string.Format("Failed to upload resource {0}: Error: {1}", _documentInfo.Name, ex), CoLogger.Severity.Error);
                throw;
            }
        }

        /// <summary>
        /// Returns the info held by the service, which after a successful Upload is the info built
        /// from the server reply.
        /// </summary>
        public override CrDocumentInfo GetDocumentInfo()
        {
            if (_documentInfo != null && !String.IsNullOrWhiteSpace(_documentInfo.Guid))
                return _documentInfo;

            if (!String.IsNullOrWhiteSpace(_documentInfo?.Guid) &&
                CrDocumentInfo.TryGet(_documentInfo?.Guid, out var docInfo))
            {
                return docInfo;
            }

            return _documentInfo;
        }
    }

    /// <summary>
    /// Service for uploading a document.
    /// </summary>
    public abstract class CrAbstractUploadDocumentService
    {
        /// <summary>
        /// CrBoeUploadDocumentService reads DocumentId, while SacUploadDocumentService works from
        /// its document info's Id instead.
        /// </summary>
        protected string DocumentId;
        /// <summary>
        /// Local file to upload; each subclass reads it during Upload.
        /// </summary>
        protected string DocumentPath;

        public void SetDocumentId(string documentId)
        {
            DocumentId = documentId;
        }

        public void SetDocumentPath(string documentPath)
        {
            DocumentPath = documentPath;
        }

        /// <summary>
        /// Uploads the document.
        /// </summary>
        public abstract void Upload();

        /// <summary>
        /// Gets the document info after the upload is done.
        /// </summary>
        /// <returns></returns>
        public abstract CrDocumentInfo GetDocumentInfo();
    }

    /// <summary>
    /// Delegates the download and the metadata lookup to the platform service, which must be set
    /// through SetPlatformService before any call.
    /// </summary>
    public class CrBoeDownloadDocumentService : CrAbstractDownloadDocumentService
    {
        private CrBoePlatformServiceAbstract _platformService;

        public void SetPlatformService(CrBoePlatformServiceAbstract platformService)
        {
            _platformService = platformService;
        }

        public override string Download(string filePath)
        {
            // The platform service writes the file at filePath, so the returned path is always the
            // one passed in.
            _platformService.DownloadFile(Id, filePath);
            return filePath;
        }

        public override CrDocumentInfo GetDocumentInfo(bool createUniqueFilename = true)
        {
            // Doubled braces are String.Format escapes, so the final text has single braces.
            // Quotes in Id are doubled, e.g. a'b becomes a''b, so the value stays inside its
            // quoted literal.
            string query =
                "query://{{SELECT SI_NAME, SI_DESCRIPTION, SI_UPDATE_TS, SI_CREATION_TIME, SI_OWNER, SI_FILES, SI_CLIENT_VERSION, SI_MERGE_VARIABLES FROM CI_INFOOBJECTS WHERE SI_CUID = '{0}'}}";
            query = String.Format(query, Id?.Replace("'", "''"));
            var documents = _platformService.GetInfoObjects(query);

            if (documents == null)
                return null;

            // Null is returned unless exactly one object matches and that object implements
            // ICrDocumentInfoObjectWrap.
            if (documents.Count != 1)
                return null;

            var document = documents[0] as ICrDocumentInfoObjectWrap;
            if (document == null)
                return null;

            var ownerCuid = document.Owner;
            // When Owner is empty, the name of the owner object is looked up instead, giving an
            // empty string if that lookup finds nothing.
            if (String.IsNullOrEmpty(ownerCuid))
            {
                ownerCuid = GetOwnerName(document);
            }

            return new  CrDocumentInfo(Id, document.Name, document.Description, document.Extension, document.UpdateTime, 
                null, document.CreationTime, ownerCuid, createUniqueFilename, true);
        }

        /// <summary>
        /// Returns the name of the info object with the document's OwnerCuid, or an empty string
        /// when there is no CUID or no such object.
        /// </summary>
        private string GetOwnerName(ICrDocumentInfoObjectWrap document)
        {
            if (document == null)
                return "";

            if (String.IsNullOrEmpty(document.OwnerCuid))
                return "";

            var owner = _platformService.GetInfoObject(document.OwnerCuid, false);
            if (owner != null)
                return owner.Name;

            return "";
        }
    }

    /// <summary>
    /// Contains all methods a DownloadDocumentsServices needs to fill.
    /// </summary>
    public abstract class CrAbstractDownloadDocumentService
    {
        /// <summary>
        /// Document to fetch; set through SetId before Download or GetDocumentInfo is called.
        /// </summary>
        protected string Id;

        /// <summary>
        /// Downloads the from server.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public abstract string Download(string filePath);

        /// <summary>
        /// Gets the document info.
        /// </summary>
        /// <returns></returns>
        public abstract CrDocumentInfo GetDocumentInfo(bool createUniqueFilename = true);

        public void SetId(string id)
        {
            Id = id;
        }
    }

    /// <summary>
    /// Uploads through the platform service, then reads back the uploaded object's metadata by
    /// DocumentId.
    /// </summary>
    public class CrBoeUploadDocumentService : CrAbstractUploadDocumentService
    {
        private CrBoePlatformServiceAbstract _platformService;

        public void SetPlatformService(CrBoePlatformServiceAbstract platformService)
        {
            _platformService = platformService;
        }

        public override void Upload()
        {
            _platformService.UploadFile(DocumentId, DocumentPath);
        }

        public override CrDocumentInfo GetDocumentInfo()
        {
            // Same single-object lookup as the download service with fewer columns. The resulting
            // info is always built with isDocFromBip and createUniqueFilename set to true.
            string query = "query://{{SELECT SI_NAME, SI_DESCRIPTION, SI_UPDATE_TS, SI_CREATION_TIME, SI_OWNER, SI_FILES FROM CI_INFOOBJECTS WHERE SI_CUID = '{0}'}}";
            query = String.Format(query, DocumentId?.Replace("'", "''"));
            var documents = _platformService.GetInfoObjects(query);

            if (documents == null)
                return null;
            if (documents.Count != 1)
                return null;

            var document = documents[0] as ICrDocumentInfoObjectWrap;
            if (document == null)
                return null;

            var ownerCuid = document.Owner;
            if (String.IsNullOrEmpty(ownerCuid))
            {
                ownerCuid = GetOwnerName(document);
            }

            return new CrDocumentInfo(DocumentId, document.Name, document.Description, document.Extension, 
                document.UpdateTime, null, document.CreationTime, ownerCuid, true, true);
        }

        /// <summary>
        /// Same owner-name fallback as CrBoeDownloadDocumentService uses.
        /// </summary>
        private string GetOwnerName(ICrDocumentInfoObjectWrap document)
        {
            if (document == null)
                return "";
            if (String.IsNullOrEmpty(document.OwnerCuid))
                return "";

            var owner = _platformService.GetInfoObject(document.OwnerCuid, false);
            if (owner != null)
                return owner.Name;

            return "";
        }
    }
}
