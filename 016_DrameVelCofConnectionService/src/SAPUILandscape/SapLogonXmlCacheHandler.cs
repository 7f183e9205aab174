/*
 * Keeps a map from remote landscape XML locations to local cached copies and persists it in a
 * metadata text file, by default under %appdata%. The lazily created Instance reads that file
 * once, in its constructor. CacheFile writes an XML document into the metadata file's directory,
 * records the mapping and rewrites the whole metadata file, while TryGetCachedFile looks a
 * location up. SetMetadataFile drops the instance so that the next access reads another file.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    public class SapLogonXmlCacheHandler
    {
        private const string FileTitle = "SAP Logon Landscape Cache Metadata";
        /// <summary>
        /// Written as the version value on save. A version read from an existing file replaces it
        /// in memory and is written back unchanged.
        /// </summary>
        private const int CacheFileVersion = 2;

        private static string _cacheMetadataFile;

        public int Version { get; private set; } = CacheFileVersion;
        /// <summary>
        /// Keys are remote locations compared ignoring case; values are full paths of cached XML
        /// files.
        /// </summary>
        private readonly IDictionary<string, string> _cachedFiles = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Takes the count from the file when read, and the count of the map after AddToMetadata.
        /// Loading entries from the file does not change it, so it can differ from
        /// GetCachedFileCount until the next add.
        /// </summary>
        public int Entries { get; private set; }
        public DateTime UpdatedOn { get; private set; }
        
        private readonly FileInfo _metadataFileInfo;
        private static SapLogonXmlCacheHandler _instance;
        public static SapLogonXmlCacheHandler Instance => _instance ?? (_instance = new SapLogonXmlCacheHandler(_cacheMetadataFile ?? @"%appdata%\SAP\LogonServerConfigCache\sapfilecache_Metadata.txt"));

        private SapLogonXmlCacheHandler(string metadataTextFile)
        {
            if (string.IsNullOrWhiteSpace(metadataTextFile))
            {
                throw new ArgumentException(nameof(metadataTextFile));
            }

            // Any failure here is only logged, and the handler still exists with an empty map. If
            // FileInfo itself failed, the metadata file info stays null and SaveMetadata returns
            // early.
            try
            {
                string fullPath = Environment.ExpandEnvironmentVariables(metadataTextFile);
                this._metadataFileInfo = new FileInfo(fullPath);
                if (!_metadataFileInfo.Exists)
                {
                    return;
                }
                ReadMetadata(_metadataFileInfo);
            }
            catch (Exception exc)
            {
                TraceLog.Error($"INI: Error while reading {_metadataFileInfo?.FullName}: {exc}");
            }
        }

        public bool TryGetCachedFile(string remoteFile, out string cacheFilePath)
        {
            return _cachedFiles.TryGetValue(remoteFile, out cacheFilePath);
        }

        /// <summary>
        /// A null document is logged and skipped. Directory, write and other failures are logged
        /// rather than thrown.
        /// </summary>
        public void CacheFile(string remoteUrl, XDocument xml)
        {
            if (xml == null)
            {
                TraceLog.Warn("INI: Got a null XDoc to save in to the cache");
                return;
            }
            try
            {
                string cacheDir = _metadataFileInfo.DirectoryName
                                  ?? throw new InvalidOperationException("Could not get a valid cache directory");
                
                if (!Directory.Exists(cacheDir))
                {
                    Directory.CreateDirectory(cacheDir);
                }

                // A remote location already in the map keeps its cache file, which is overwritten.
                // A new location gets a fresh lowercase guid file name in the metadata directory.
                if (!TryGetCachedFile(remoteUrl, out string cacheFile))
                {
                    // new cache entry
                    string file = Guid.NewGuid().ToString().ToLowerInvariant() + ".xml";
                    cacheFile = Path.Combine(cacheDir, file);
                }
                
                // remove namespaces declared "multiple times" (https://stackoverflow.com/q/5268085)
                string xmlContent = xml.ToString(SaveOptions.OmitDuplicateNamespaces);
                File.WriteAllText(cacheFile, xmlContent);

                // The map is updated only after the XML has been written, so a failed write leaves
                // the metadata unchanged.
                AddToMetadata(remoteUrl, cacheFile);
                SaveMetadata();
                
                TraceLog.Debug("INI: Successfully cached '" + remoteUrl + "' at '" + _cachedFiles[remoteUrl] + "'");
            }
            catch (Exception exc)
            {
                TraceLog.Error($"INI: Error while caching xDoc to '{remoteUrl}': {exc}");
            }
        }

        /// <summary>
        /// Synchronized locks on this instance, so saving and ReadMetadata never run at the same
        /// time on one handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SaveMetadata()
        {
            if (_metadataFileInfo == null)
            {
                return;
            }
            try
            {
                if (_metadataFileInfo.Directory?.Exists != true)
                {
                    _metadataFileInfo.Directory?.Create();
                }

                if (!Directory.Exists(_metadataFileInfo.DirectoryName))
                {
                    return;
                }

                // The file holds one value per line: the title, "version" and its value, "entries"
                // and its value, the update time in RFC1123 form and again as a UTC file time,
                // then each entry as its cache path followed by its remote location. ReadMetadata
                // relies on this value-after-key and path-then-URI order.
                using (var stream = File.CreateText(_metadataFileInfo.FullName))
                {
                    stream.WriteLine(FileTitle);
                    stream.WriteLine($"{nameof(Version).ToLowerInvariant()}\r\n{Version}");
                    stream.WriteLine($"{nameof(Entries).ToLowerInvariant()}\r\n{Entries}");
                    UpdatedOn = DateTime.UtcNow;
                    stream.WriteLine($"{UpdatedOn:r}\r\n{UpdatedOn.ToFileTimeUtc()}");
                    foreach (KeyValuePair<string, string> file in _cachedFiles)
                    {
                        stream.WriteLine(file.Value);
                        stream.WriteLine(file.Key);
                    }
                }
            }
            catch (IOException e)
            {
                TraceLog.Error($"INI: Error while saving file {_metadataFileInfo.FullName}: {e}");
            }
        }

        internal void AddToMetadata(string remoteFile, string cacheFile)
        {
            if (string.IsNullOrWhiteSpace(remoteFile))
            {
                throw new ArgumentException(nameof(remoteFile));
            }
            if (string.IsNullOrWhiteSpace(cacheFile))
            {
                throw new ArgumentException(nameof(cacheFile));
            }
            _cachedFiles[remoteFile] = cacheFile;
            Entries = _cachedFiles.Count;
        }

        internal int GetCachedFileCount()
        {
            return _cachedFiles.Count;
        }

        internal static void SetMetadataFile(string filename)
        {
            _cacheMetadataFile = string.IsNullOrWhiteSpace(filename) ? null : filename;
            _instance = null;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void ReadMetadata(FileInfo file)
        {
            // define and read contents from metadata file
            var metadata = File.ReadAllLines(file.FullName)
                               .Select(l => l?.Trim() ?? string.Empty)
                               .ToList();

            if (metadata.Count < 2)
            {
                // less then 2 lines indicate no valid cache
                return;
            }

            // reset metadata variables
            if (TryReadValue(metadata, l => nameof(Version).Equals(l, StringComparison.OrdinalIgnoreCase), out int v))
            {
                Version = v;
            }

            if (TryReadValue(metadata, l => nameof(Entries).Equals(l, StringComparison.OrdinalIgnoreCase), out int e))
            {
                Entries = e;
            }

            // The first line that parses as a number above the threshold is taken as the file time
            // written after the readable date. Small numbers such as the version and the entry
            // count fall below the threshold.
            string dateUpdated = metadata.FirstOrDefault(l =>
                long.TryParse(l, out long t) && t > 125911584000000000); // later than 2000-01-01
            if (!string.IsNullOrEmpty(dateUpdated))
            {
                UpdatedOn = DateTime.FromFileTimeUtc(long.Parse(dateUpdated));
            }

            ExtractCachedFileEntries(metadata);
        }

        private void ExtractCachedFileEntries(IList<string> lines)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                int j = i;
                string current = lines[j];
                if (Uri.TryCreate(current, UriKind.Absolute, out Uri fileUri) && 
                    fileUri.IsFile)
                {
                    // found a file, check whether next entry is an URI
                    if (j < lines.Count - 1 && 
                        Uri.TryCreate(lines[++j], UriKind.Absolute, out Uri _))
                    {
                        _cachedFiles[lines[++i]] = current;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first line matching the key and converts the line after it to T. A key on the
        /// last line or a failed conversion returns false and leaves value at its default.
        /// </summary>
        private static bool TryReadValue<T>(IList<string> lines, Predicate<string> keyEval, out T value)
        {
            value = default(T);
            try
            {
                int idx = lines.IndexOf(lines.FirstOrDefault(l => keyEval(l)) ?? string.Empty);
                if (idx < 0 || lines.Count - 2 < idx)
                {
                    return false;
                }

                string tempValue = lines[idx + 1];
                value = (T)Convert.ChangeType(tempValue, typeof(T));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
