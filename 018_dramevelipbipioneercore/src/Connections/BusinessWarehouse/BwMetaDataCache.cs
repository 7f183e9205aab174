/*
 * Keeps an on-disk copy of the RFC repository metadata for one BW system and decides when that
 * copy is stale. FillRepository loads the file into the owner's RfcDestination repository.
 * CacheMetaData saves the repository back with the server timestamp as a prefix. ClearIfOutdated
 * wipes the in-memory metadata, and the file too when the system is flagged. RFC errors from
 * Nco3Proxy reach every live instance through one static handler, and matching errors flag the
 * system id in a setting that later calls consume. The file timestamp is only set by
 * FillRepository, so the staleness check depends on that call coming first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrameVel.Cof.FrameworkExt.Utils;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using SAP.Middleware.Connector;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.service.rfcproxy.impl.nco3;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse
{
    public class BwMetaDataCache
    {
        private string _fileTimestamp = string.Empty;
        private string _serverTimestamp = string.Empty;

        private readonly IBwConnection _owner;
        private readonly IBwSystemInfo _bwSystemInfo;

        /// <summary>
        /// Holds weak references to every constructed instance. Dead entries are pruned on each RFC
        /// error and in each finalizer, always under a lock on this list.
        /// </summary>
        private static readonly List<WeakReference<BwMetaDataCache>> Instances = new List<WeakReference<BwMetaDataCache>>();

        static BwMetaDataCache()
        {
            Nco3Proxy.RfcErrorOccurred += OnRfcErrorOccurred;
        }

        private static void OnRfcErrorOccurred(object sender, RfcErrorEventArgs eventArgs)
        {
            List<BwMetaDataCache> targets;
            lock (Instances)
            {
                // Live targets are copied under the lock and called after it is released, so the
                // handlers run without holding it.
                Instances.RemoveAll(w => !w.TryGetTarget(out _));
                targets = Instances.Select(w => w.TryGetTarget(out var t) ? t : null).Where(t => t != null).ToList();
            }

            foreach (var target in targets)
            {
                target.Nco3ProxyOnRfcErrorOccurred(sender, eventArgs);
            }
        }

        public string ServerTimestamp
        {
            get => _serverTimestamp;
            internal set
            {
                // The timestamp can be set only once. Blank values are ignored, and after a
                // non-blank value is stored, later assignments are dropped without notice.
                if (!string.IsNullOrWhiteSpace(_serverTimestamp) || string.IsNullOrWhiteSpace(value))
                {
                    return;
                }

                _serverTimestamp = value;
                CoLogger.Write($"CACHE: Set server timestamp to {_serverTimestamp}");
            }
        }

        internal BwMetaDataCache(IBwConnection owner, IBwSystemInfo systemInfo)
        {
            _owner = owner ?? throw new ArgumentNullException(nameof(owner));
            _bwSystemInfo = systemInfo ?? throw new ArgumentException(nameof(systemInfo));

            // Registered weakly, so the static event does not keep this instance alive.
            lock (Instances)
            {
                Instances.Add(new WeakReference<BwMetaDataCache>(this));
            }
        }

        ~BwMetaDataCache()
        {
            lock (Instances)
            {
                Instances.RemoveAll(w => !w.TryGetTarget(out _));
            }
        }

        public void ClearIfOutdated()
        {
            bool deleteFile = RemoveSystemIdFromSetting();
            // A flagged system id forces a clear that also deletes the file. Otherwise memory is
            // cleared only when all three hold: the OSS rule does not apply, the connection
            // manager reports no connection for this system (a null manager counts as none), and
            // the timestamps show the cache is stale.
            bool clearMetaData = deleteFile
                                 || (!SkipMetaDataCacheDueToOss()
                                     && CrSession.Instance.ConnectionManager?.HasConnection(_bwSystemInfo.SystemId) != true
                                     && CheckClearMetadata());
            if (clearMetaData)
            {
                ClearAll(deleteFile);
            }
        }

        public bool FillRepository()
        {
            var result = false;

            string location = GetCacheFileName();
            var isFileExisting = System.IO.File.Exists(location);
            CoLogger.Write($"Cache file path of '{_owner?.Session?.Alias}': {location}, File exists: {isFileExisting}");
            
            // Nothing is loaded, and false is returned, when OSS skipping applies, when a
            // connection to this system already exists, or when there is no file.
            if (SkipMetaDataCacheDueToOss() 
                || CrSession.Instance.ConnectionManager?.HasConnection(_bwSystemInfo.SystemId) == true 
                || !isFileExisting)
            {
                return false;
            }

            try
            {
                string xmlContent = System.IO.File.ReadAllText(location);
                // The first 14 characters are taken as the timestamp prefix. A brace among them
                // means the file has no prefix, so the content is loaded whole and the file
                // timestamp stays empty. A file shorter than 14 characters makes Substring throw
                // ArgumentOutOfRangeException, which is logged as a warning.
                _fileTimestamp = xmlContent.Substring(0, 14);
                if (_fileTimestamp.Contains("{"))
                {
                    _fileTimestamp = string.Empty;
                }
                else
                {
                    xmlContent = xmlContent.Substring(14);
                }

                using (var textReader = new StringReader(xmlContent))
                {
                    CoLogger.Write($"Accessing RfcRepository of '{_owner?.Session?.Alias}'");
                    var targetRepository = (((IConnection)_owner)?.Connection as RfcDestination)?.Repository ??
                        throw new InvalidOperationException($"RFC repository is null. System: {_owner?.Session?.Alias}");

                    CoLogger.Write($"Loading from RfcRepository for '{_owner.Session?.Alias}'");
                    targetRepository.Load(textReader);
                    CoLogger.Write($"Loading repository for '{targetRepository.Name}' done..");
                }

                result = true;
            }
            catch (SystemException systemException)
            {
                // SystemException-derived failures are logged as warnings and anything else as
                // errors. Either way the method returns false.
                CoLogger.Write($"Error reading metadata cache of '{_owner?.Session?.Alias}': {systemException.Message}", 
                    CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
            }
            catch (Exception e)
            {
                CoLogger.Write($"Error loading metadata cache of '{_owner?.Session?.Alias}': {e}", CoLogger.Severity.Error, AoPluginLogCategory.Connection);
            }

            return result;
        }

        public void CacheMetaData()
        {
            // A flagged system id means the saved metadata is distrusted. The repository is
            // cleared and the file deleted instead of being rewritten.
            if (RemoveSystemIdFromSetting())
            {
                ClearAll(true);
                return;
            }

            if (SkipMetaDataCacheDueToOss())
            {
                return;
            }

            // Nothing is written until a server timestamp is known, so every saved file carries
            // the prefix that FillRepository strips.
            if (string.IsNullOrEmpty(ServerTimestamp))
            {
                return;
            }

            try
            {
                var location = GetCacheFileName();


                var directoryPath = GetCacheFolder();
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                // The repository saved here is the destination registered under RuntimeId, while
                // loading and clearing use the owner's connection. FileMode.Create truncates any
                // older file.
                var destination = RfcDestinationManager.GetDestination(_bwSystemInfo.RuntimeId);
                using (var fs = new FileStream(location, FileMode.Create))
                {
                    using (var sw = new StreamWriter(fs))
                    {
                        destination.Repository.Save(sw);
                    }
                }

                if (!string.IsNullOrEmpty(ServerTimestamp))
                {
                    string allText = System.IO.File.ReadAllText(location);
                    // The timestamp is prepended by rewriting the whole file. FillRepository
                    // splits off exactly 14 characters, so the prefix must be that long.
                    allText = ServerTimestamp + allText;
                    System.IO.File.WriteAllText(location, allText);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write("Error updating metadata cache", ex, CoLogger.Severity.Warning);
            }
        }

        private void ClearAll(bool deleteFile = false)
        {
            // Without an RfcDestination repository nothing is cleared, and the file is kept as
            // well.
            var connection = ((IConnection)_owner).Connection as RfcDestination;
            var repository = connection?.Repository;
            if(repository == null)
            {
                return;
            }

            repository.ClearAllMetadata();

            if(deleteFile)
            {
                FileUtils.TryDeleteFile(GetCacheFileName(), 3);
            }
        }

        private bool RemoveSystemIdFromSetting()
        {
            // The comma-separated setting is split, trimmed and reduced to case-insensitive unique
            // entries. The list is then written back in normalised form even when this system is
            // absent. Example: "A, b ,B,C" with SystemId "B" gives [A, b, C]; "b" is removed, "A,
            // C" is stored, and the method returns true.
            var systemIdsWithErrors = new List<string>((UtilitiesConfiguration.Instance.SystemIdsWithCacheErrors.Value ?? string.Empty)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s=>s.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase));

            var removeCount = systemIdsWithErrors.RemoveAll(s => 
                string.Equals(s, _bwSystemInfo.SystemId, StringComparison.OrdinalIgnoreCase));

            UtilitiesConfiguration.Instance.SystemIdsWithCacheErrors.Value = string.Join(", ", systemIdsWithErrors);
            return removeCount > 0;
        }

        private void Nco3ProxyOnRfcErrorOccurred(object sender, RfcErrorEventArgs eventArgs)
        {
            if (!string.Equals(eventArgs.SystemId, _bwSystemInfo.SystemId, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Only serialization errors, or RFC errors whose message contains
            // RFC_ERROR_SYSTEM_FAILURE, flag the system. Appending a duplicate id is harmless
            // because RemoveSystemIdFromSetting discards duplicates when it reads the setting.
            if (eventArgs.Exception is RfcSerializationException 
                || (eventArgs.Exception as RfcBaseException)?.Message.Contains("RFC_ERROR_SYSTEM_FAILURE") == true)
            {
                // handle RFC error that indicates an outdated RFC metadata cache
                var idsWithErrors = UtilitiesConfiguration.Instance.SystemIdsWithCacheErrors.Value ?? string.Empty;
                idsWithErrors += (string.IsNullOrWhiteSpace(idsWithErrors) ? string.Empty : ", ") + _bwSystemInfo.SystemId;

                UtilitiesConfiguration.Instance.SystemIdsWithCacheErrors.Value = idsWithErrors;

                // One error message naming this system id, timestamped five seconds ahead, is
                // wrapped in a warning and queued on the session messenger.
                var config = MessageHelper.CreateWarning(-1);
                var message = new CoMessage
                {
                    MessageText = CoMessenger.GetMessageText(
                        114225,
                        CoeMessageType.Error,
                        _bwSystemInfo.SystemId),
                    Timestamp = DateTime.Now.AddSeconds(5),
                    Severity = CoeMessageType.Error
                };
                
                config.MessageList = new List<CoMessage>() { message };
                CrSession.Instance.Messenger.Add(config);
            }
        }

        private bool CheckClearMetadata()
        {
            bool result = false;
            // in case there is no timestamp info on server it is not possible to keep the existing cache
            if (!string.IsNullOrEmpty(ServerTimestamp))
            {
                // For equal-length digit timestamps, ordinal order matches numeric order. An empty
                // file timestamp sorts below any server value, so a file without a prefix always
                // counts as stale.
                if (string.CompareOrdinal(_fileTimestamp, ServerTimestamp) < 0)
                {
                    result = true;
                }
            }
            else
            {
                result = true;
            }

            return result;
        }

        private static bool SkipMetaDataCacheDueToOss()
        {
            // The cache is bypassed only when the setting for using it with OSS is off, a
            // connection manager exists, and OSS system info can be obtained.
            return !UtilitiesConfiguration.Instance.UseRfcMetaDataCacheInCaseOfOss.Value
                   && CrSession.Instance.ConnectionManager != null
                   && OssHelper.CanGetOssSystemInfo();
        }

        private static string GetCacheFolder()
        {
            return Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), "cache");
        }

        internal string GetCacheFileName()
        {
            var folder = GetCacheFolder();
            // Dots and slashes become underscores, and any other invalid file-name character is
            // replaced by joining the split parts with underscores. Example: SystemId "ab.c/d"
            // yields "ab_c_d.cache" in the cache folder under the isolated settings path.
            var name = _bwSystemInfo.SystemId.Replace(".", "_").Replace("/", "_");
            var fileName = string.Join("_", name.Split(Path.GetInvalidFileNameChars()));
            
            return Path.Combine(folder, fileName + ".cache");
        }
    }
}
