/*
 * Base for the on-disk document cache. A subclass constructor sets mSystemId and mCacheId, then
 * calls InitCacheFolderPath, InitMetadataFullPath and InitDocumentFullPath in that order, because
 * each path builds on the one before. The result is <isolated settings
 * path>/CachedDocuments/<SystemId>/<CacheId>.cache for metadata, with <CacheId>.<extension> beside
 * it for the content. GetFromCache lazily loads metadata through the subclass's GetDocumentInfo
 * and GetTimeStamp, then reads and unprotects the content file, while WriteToCache protects and
 * writes it. The timestamp read by GetFromCache is what IsCacheUpToDate and GetTimestampForServer
 * use.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using DrameVel.Cof.Core.Interfaces;
using DrameVel.Cof.Core.Utilities;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Framework.Utilities;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.documents.caching
{
    public abstract class CrDocumentCachingService : ICrDocumentCachingService
    {
        private const string CACHE_FOLDER_NAME = "CachedDocuments";

        /// <summary>
        /// Root folder shared by every system and cache id, e.g. &lt;settings
        /// path&gt;\CachedDocuments; InitCacheFolderPath adds the per-system subfolder.
        /// </summary>
        public static string GetCacheFolderPath()
        {
            string cachedPath = dramevel.ip.bi.pioneer.common.settingsService.CoSettingsService.GetIsolatedSettingsPath();
            CoLogger.Write("CoRootSettingsSpace.GetIsolatedSettingsPath(): " + cachedPath, CoLogger.Severity.Verbose);
            CoLogger.Write("Path Combine: " + cachedPath + ", " + CACHE_FOLDER_NAME, CoLogger.Severity.Verbose);
            cachedPath = Path.Combine(cachedPath, CACHE_FOLDER_NAME);
            return cachedPath;
        }

        /// <summary>
        /// Acts on the shared root rather than on one system's subfolder, and does nothing when the
        /// root folder does not exist yet.
        /// </summary>
        public static void ClearCache()
        {
            DirectoryInfo directoryOrProjectFolder = new DirectoryInfo(GetCacheFolderPath());
            if (directoryOrProjectFolder.Exists)
            {
                directoryOrProjectFolder.Clear();
            }
        }

        protected CrDocumentMetaDataSerializer mMetaDataSerializer;
        /// <summary>
        /// Loaded once from the metadata file by IsDocumentInfoValid and then reused; GetFromCache
        /// fills its Document and returns this same instance.
        /// </summary>
        protected CoDocumentInfo mDocumentInfo;

        /// <summary>
        /// Protect is applied before the content is written and Unprotect after it is read, both
        /// through this instance; the factory replaces the default with a DataProtectionService.
        /// </summary>
        private IDataProtectionService mDataProtectionService = new NoDataProtectionService();

        public IDataProtectionService DataProtectionService 
        { 
            get 
            {
                return mDataProtectionService;
            }
            set 
            {
                mDataProtectionService = value;
            } 
        }

        protected string mSystemId = "";
        protected string mCacheId = "";
        protected string mCacheFolderPath = "";
        protected string mMetDataFullPath = "";
        protected string mDocumentFullPath = "";
        /// <summary>
        /// Empty until GetFromCache reads a timestamp from the metadata file, and cleared again
        /// when reading the content fails.
        /// </summary>
        protected string mLastChangedAtCache = "";

        protected string SystemId
        {
            get
            {
                return mSystemId;
            }
        }

        protected string CacheId
        {
            get
            {
                return mCacheId;
            }
        }

        protected string CacheFolderPath
        {
            get
            {
                return mCacheFolderPath;
            }
        }

        protected string MetaDataFullPath
        {
            get
            {
                return mMetDataFullPath;
            }
        }

        protected string DocumentFullPath
        {
            get
            {
                return mDocumentFullPath;
            }
        }

        protected string LastChangedAtCache
        {
            get
            {
                return mLastChangedAtCache;
            }
        }

        protected CrDocumentCachingService()
        {
        }

        /// <summary>
        /// Returns null when the metadata is invalid, when it holds no timestamp, or when no
        /// content file was found at construction or by a previous write. additionalInfo is always
        /// null here.
        /// </summary>
        public virtual CoDocumentInfo GetFromCache(out Object additionalInfo)
        {
            additionalInfo = null;

            if (!IsDocumentInfoValid())
            {
                return null;
            }
            
            mLastChangedAtCache = GetTimeStamp();
            if (string.IsNullOrEmpty(mLastChangedAtCache))
            {
                return null;
            }

            //CACHE -> LOAD FROM FILE [DOCUMENTINFO & DOCUMENT]
            if (string.IsNullOrEmpty(mDocumentFullPath))
            {
                return null;
            }

            try
            {
                // Any failure reading or unprotecting the file, such as a missing file, ends in
                // the catch block below.
                Byte[] protectedContent = File.ReadAllBytes(DocumentFullPath);

                mDocumentInfo.Document = mDataProtectionService.Unprotect(protectedContent);
                
                return mDocumentInfo;
            }
            catch (Exception)
            {
                // 107022 – Failed to retrieve the cached document from the local metadata cache
                int messageNumber = 107022;
                // Posts an error message through the session messenger, with CacheId as its first
                // variable.
                CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Error, messageNumber);
                messengerConfig.Var1 = CacheId;
                CrSession.Instance.Messenger.Add(messengerConfig);
                mLastChangedAtCache = ""; // bad things happened so... flush this to make sure we get a new copy from the server.
                return null;
            }
        }

        /// <summary>
        /// Writes only the content file; the subclasses shown write the metadata file after this
        /// returns true.
        /// </summary>
        public virtual bool WriteToCache(string timeStamp, CoDocumentInfo documentInfo, Object additionalInfo = null)
        {
            return CacheCopyOfDocument(documentInfo);
        }

        /// <summary>
        /// Needs a prior GetFromCache that read a timestamp; otherwise mLastChangedAtCache is empty
        /// and the result is false. The comparison is an exact string match, so both timestamps
        /// must agree character for character.
        /// </summary>
        public bool IsCacheUpToDate(string iLastChangedAtServer)
        {
            if (!IsDocumentInfoValid())
            {
                return false;
            }

            if (string.IsNullOrEmpty(iLastChangedAtServer))
            {
                return false;
            }

            if (string.IsNullOrEmpty(mLastChangedAtCache))
            {
                return false;
            }

            return iLastChangedAtServer.Equals(mLastChangedAtCache);
        }

        /// <summary>
        /// Returns an empty string for invalid metadata and otherwise the cached timestamp, which
        /// is itself empty before GetFromCache has read one.
        /// </summary>
        public string GetTimestampForServer(string lastChangedAtServer)
        {
            if (!IsDocumentInfoValid())
            {
                return string.Empty;
            }

            return LastChangedAtCache;
        }

        protected abstract CoDocumentInfo GetDocumentInfo();
        protected abstract string GetTimeStamp();

        /// <summary>
        /// Leaves mCacheFolderPath empty when SystemId is empty. InitMetadataFullPath then yields a
        /// bare file name such as "W1.cache", and GetFullNameOfCachedDocument finds nothing.
        /// </summary>
        protected void InitCacheFolderPath()
        {
            if (string.IsNullOrEmpty(SystemId))
            {
                return;
            }

            string cachedPath = GetCacheFolderPath();
            CoLogger.Write("Path Combine: " + cachedPath + ", " + SystemId, CoLogger.Severity.Verbose);

            // Create Path Subfolder for CachedDocuments/system-alias
            cachedPath = Path.Combine(cachedPath, SystemId);

            mCacheFolderPath = cachedPath;
        }

        protected void InitMetadataFullPath()
        {
            // For example, CacheFolderPath ...\CachedDocuments\SYS with CacheId W1 gives
            // ...\CachedDocuments\SYS\W1.cache.
            mMetDataFullPath = Path.Combine(CacheFolderPath, CacheId + ".cache");
        }

        protected void InitDocumentFullPath()
        {
            // same name as metadata cache file but with the extension of the file with course.
            mDocumentFullPath = GetFullNameOfCachedDocument();
        }

        /// <summary>
        /// Returns false without touching the disk when the document bytes are null or empty.
        /// </summary>
        protected bool CacheCopyOfDocument(CoDocumentInfo documentInfo)
        {
            if (documentInfo.Document == null || documentInfo.Document.Length == 0)
            {
                CoLogger.Write("Skipped caching copy of document.", CoLogger.Severity.Verbose);
                return false;
            }

            CoLogger.Write("Start caching copy of document.", CoLogger.Severity.Verbose);

            string cachedPath = CacheFolderPath;

            if (!Directory.Exists(cachedPath))
            {
                CoLogger.Write("Create Directory: " + cachedPath, CoLogger.Severity.Verbose);
                Directory.CreateDirectory(cachedPath);
            }

            // Dots are stripped from the extension, so ".xlsx" and "xlsx" both give W1.xlsx. This
            // path replaces the one found at construction, so later reads use this file.
            mDocumentFullPath = Path.Combine(cachedPath, CacheId + "." + documentInfo.Extension.Replace(".", ""));
            CoLogger.Write("Cache copy of office document to: " + mDocumentFullPath, CoLogger.Severity.Verbose);

            Byte[] content = documentInfo.Document;

            try
            {
                // Protect the content with the data protection service
                content = mDataProtectionService.Protect(content);

                // FileMode.Create overwrites an existing file of the same name, so rewriting a
                // cached document replaces it.
                using (FileStream file = new FileStream(mDocumentFullPath, FileMode.Create))
                {
                    using (BinaryWriter writer = new BinaryWriter(file))
                    {
                        writer.Write(content);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from Protect or from the file write are logged and turned into false.
                CoLogger.Write("Could not cache document. Issue: " + ex.Message, CoLogger.Severity.Error);
                return false;
            }

            CoLogger.Write("Finished caching copy of document.", CoLogger.Severity.Verbose);
            return true;
        }

        /// <summary>
        /// Searches the folder for CacheId.* and returns the first match, in GetFiles order, whose
        /// extension is not .cache. For example, W1.cache and W1.xlsx give the W1.xlsx path.
        /// Returns an empty string when the folder is unset or missing, or holds no such file.
        /// </summary>
        private string GetFullNameOfCachedDocument()
        {
            string cachedPath = CacheFolderPath;

            if (string.IsNullOrEmpty(cachedPath))
            {
                return string.Empty;
            }

            if (!Directory.Exists(cachedPath))
            {
                return string.Empty;
            }

            CoLogger.Write("Get DirectoryInfo: " + cachedPath, CoLogger.Severity.Verbose);
            DirectoryInfo folderInfo = new DirectoryInfo(cachedPath);
            CoLogger.Write("Get files " + CacheId + ".* from: " + folderInfo, CoLogger.Severity.Verbose);
            FileInfo[] files = folderInfo.GetFiles(CacheId + ".*");

            for (int i = 0; i < files.Length; i++)
            {
                // Extension includes the leading dot and is compared in lower case, so W1.CACHE is
                // skipped too.
                if (files[i].Extension.ToLower() != ".cache")
                {
                    string fullName = files[i].FullName;
                    CoLogger.Write("Found cached file with FullName: " + fullName, CoLogger.Severity.Verbose);
                    return fullName;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Loads the metadata only on the first call, and exceptions from parsing the metadata file
        /// reach the caller. The info counts as valid when Id, LocalFileNameWithExtension and
        /// SystemInfo.SystemId are all non-blank.
        /// </summary>
        protected bool IsDocumentInfoValid()
        {
            if (mDocumentInfo == null)
            {
                mDocumentInfo = GetDocumentInfo();

                if (mDocumentInfo?.SystemInfo == null)
                {
                    CoLogger.Write("Got a document info with null systemInfo from caching service. Id: " + mDocumentInfo?.Id + ", Name: " + mDocumentInfo?.Name, CoLogger.Severity.Error);
                    return false;
                }

                // We need this as the EPC system RuntimeIds are relevant for caching however we don't have these
                // during App Startup so they don't resolve them on deserialization
                CrSession.Instance.ConnectionManager.SetSystemRuntimeId(mDocumentInfo.SystemInfo);
            }

            // Needed on later calls: a loaded info whose SystemInfo was null stays in
            // mDocumentInfo, so the load branch is skipped and this check rejects it again.
            if (mDocumentInfo?.SystemInfo == null)
            {
                CoLogger.Write("Got a document info with null systemInfo from caching service.", CoLogger.Severity.Error);
                return false;
            }

            return
                (!string.IsNullOrWhiteSpace(mDocumentInfo.Id)
                 && !string.IsNullOrWhiteSpace(mDocumentInfo.LocalFileNameWithExtension)
                 && !string.IsNullOrWhiteSpace(mDocumentInfo.SystemInfo.SystemId));
        }
    }
}
