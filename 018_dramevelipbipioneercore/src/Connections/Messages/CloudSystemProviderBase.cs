/*
 * Keeps a list of cloud systems in a local XML file and turns it into system info objects, with
 * derived classes supplying the root element name and an empty system info to fill. Reads return a
 * cached copy of the file text guarded by a one-slot semaphore. Writes replace the whole file
 * under a separate lock and drop the cache, so the next read loads the file again.
 * SerializeSystems produces the text that SaveToAppData writes, and GetSystemInfos parses it back
 * into one object per SystemInfo element.
 */
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.Framework.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace dramevel.ip.bi.pioneer.core.Connections.Messages
{
    internal abstract class CloudSystemProviderBase : ILocalSystemProvider
    {
        /// <summary>
        /// Environment variables in the file name are expanded, and a blank folder falls back to
        /// the isolated settings path. If an existing file's attributes can't be changed, saving is
        /// disabled for this instance, though reading still works.
        /// </summary>
        internal CloudSystemProviderBase(string fileName, string folder = null)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentException("fileName");
            }

            if (string.IsNullOrWhiteSpace(folder))
            {
                folder = CoSettingsService.GetIsolatedSettingsPath();
            }

            _filePath = Path.Combine(folder, Environment.ExpandEnvironmentVariables(fileName));

            if (!TrySetAttributes())
            {
                _isDisabled = true;
            }
        }

        /// <summary>
        /// Overwrites the file with the text as UTF-8, since FileMode.Create truncates it. Returns
        /// false when disabled or on a logged write error. Every call that reaches the try clears
        /// the cache, so even a failed write makes the next read go to disk.
        /// </summary>
        public bool SaveToAppData(string serializedSystems)
        {
            if (_isDisabled)
                return false;
            try
            {
                lock (_fileLock)
                {
                    using (var writer = new FileStream(_filePath, FileMode.Create, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(writer, System.Text.Encoding.UTF8))
                        {
                            sw.Write(serializedSystems);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write("Error while saving systems to local file", e,
                    CoLogger.Severity.Error);
                return false;
            }
            finally
            {
                ClearCache();
            }
            return true;
        }

        public string ReadSystemXml()
        {
            string systems = ReadSystemXmlAsync().Result;
            return systems;
        }

        /// <summary>
        /// The cache is used only when non-empty, so an empty file is re-read on every call. A
        /// missing file is created empty, with a failure only logged, and an empty string is
        /// returned without caching.
        /// </summary>
        public async Task<string> ReadSystemXmlAsync()
        {
            await _fileLockSemaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                if (!String.IsNullOrEmpty(_systemsXmlCache))
                {
                    return _systemsXmlCache;
                }

                if (!System.IO.File.Exists(_filePath))
                {
                    CoLogger.Write("Systems definition " + _filePath +
                                   " file does not exist. Try to create a new one",
                        CoLogger.Severity.Warning);
                    try
                    {
                        using (new StreamWriter(System.IO.File.Open(_filePath, FileMode.CreateNew), System.Text.Encoding.UTF8))
                        {
                            // don't do anything, just close
                        }
                    }
                    catch (Exception e)
                    {
                        CoLogger.Write(
                            "Exception when trying to create systems definition file " + _filePath,
                            e, CoLogger.Severity.Error);
                    }

                    return string.Empty;
                }

                using (var localSystemsReaderStream = new FileStream(_filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var localSystemsReader = new StreamReader(localSystemsReaderStream, System.Text.Encoding.UTF8))
                {
                    var systemsXml = await localSystemsReader.ReadToEndAsync().ConfigureAwait(false);
                    _systemsXmlCache = systemsXml;
                    return _systemsXmlCache;
                }
            }
            finally
            {
                _fileLockSemaphore.Release();
            }
        }

        protected abstract string XmlRoot { get; }

        /// <summary>
        /// Parses the text on every call, though the text may come from the cache. Yields null if
        /// parsing fails and an empty list when the file is empty or missing.
        /// </summary>
        public List<ISystemInfo> GetSystemInfos()
        {
            string systemXml = ReadSystemXml();
            return GetSystemsFromString(systemXml);
        }

        public void ClearCache()
        {
            _systemsXmlCache = null;
        }

        /// <summary>
        /// Rewrites LogonUrl entries of systems with the given description, storing the ToHttps
        /// form without a trailing slash when it equals the server URL, ignoring case and trailing
        /// slash. ReadSystemXmlAsync takes and releases the semaphore itself, so it is taken again
        /// only afterwards. A blank file gives false without writing.
        /// </summary>
        public async Task<bool> UpdateLocalSystemAsync(IHttpSystemInfo httpSystemInfo)
        {
            if (httpSystemInfo == null)
            {
                throw new ArgumentNullException(nameof(httpSystemInfo));
            }

            var systemXml = await ReadSystemXmlAsync();
            if (String.IsNullOrWhiteSpace(systemXml))
            {
                CoLogger.Write("Could not read any system from file " + _filePath, CoLogger.Severity.Error);
                return false;
            }

            await _fileLockSemaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(systemXml);
                // Selects LogonUrl siblings after a SystemDescription whose text equals the
                // description; ToXPathLiteral keeps quotes inside it from breaking the expression.
                var xPath = "//SystemInfo/SystemDescription[text() = " + ToXPathLiteral(httpSystemInfo.SystemDescription) + "]/following-sibling::LogonUrl";
                var nodes = doc.SelectNodes(xPath);
                if (nodes != null)
                {
                    nodes.OfType<XmlNode>().ToList().ForEach(n =>
                    {
                        var url = n.InnerText.ToHttps().TrimEnd('/');
                        if (String.Equals(httpSystemInfo.GetServerUrl().TrimEnd('/'), url,
                            StringComparison.OrdinalIgnoreCase))
                        {
                            n.InnerText = url;
                        }
                    });
                }

                // Round-trips through XDocument so the saved text is indented; XDocument.ToString
                // leaves out the XML declaration.
                var fixedXmlString = XDocument.Parse(doc.OuterXml).ToString();

                return SaveToAppData(fixedXmlString);
            }
            finally
            {
                _fileLockSemaphore.Release();
                // Clearing after release also covers the path where LoadXml throws before
                // SaveToAppData runs.
                this.ClearCache();
            }
        }

        /// <summary>
        /// Writes one root element named by XmlRoot holding each ICloudSystemInfo; other
        /// ISystemInfo kinds are skipped. Returns null, after logging, if writing throws.
        /// </summary>
        public string SerializeSystems(IEnumerable<ISystemInfo> cloudSystems)
        {
            string systemsXml = null;
            try
            {
                using (var stream = new MemoryStream())
                {
                    var xmlSettings = new XmlWriterSettings { Indent = true };
                    // Without a byte order mark the decoded string does not start with one.
                    var encoding = new System.Text.UTF8Encoding(false);
                    xmlSettings.Encoding = encoding;
                    using (XmlWriter writer = XmlWriter.Create(stream, xmlSettings))
                    {
                        writer.WriteStartElement(XmlRoot);
                        foreach (var cloudSystem in cloudSystems.OfType<ICloudSystemInfo>())
                        {
                            cloudSystem.Serialize(writer, false);
                        }

                        writer.WriteEndElement();
                        // The writer buffers output and is disposed only after the string is
                        // taken, so it must be flushed before ToArray.
                        writer.Flush();

                        systemsXml = encoding.GetString(stream.ToArray());
                    }
                }
            }
            catch (Exception e)
            {
                CoLogger.Write("Error while serializing BOC systems to local file", e,
                    CoLogger.Severity.Error);
            }

            return systemsXml;
        }

        private List<ISystemInfo> GetSystemsFromString(string serializedSystems)
        {
            var result = new List<ISystemInfo>();
            if (String.IsNullOrEmpty(serializedSystems))
            {
                return result;
            }

            try
            {
                var doc = new XmlDocument();
                using (var reader = FortifiedXmlReaderFactory.Create(new StringReader(serializedSystems)))
                {
                    doc.Load(reader);
                }

                // Matches SystemInfo elements at any depth, not only children of the root.
                var systems = doc.GetElementsByTagName("SystemInfo");
                foreach (XmlNode systemInfoXmlNode in systems)
                {
                    var cloudSystemInfo = GetEmptySystemInfo();
                    cloudSystemInfo.Deserialize(systemInfoXmlNode, false);
                    // SystemId is created before the name check so it can serve as the fallback
                    // name.
                    cloudSystemInfo.CreateSystemId();
                    if (string.IsNullOrEmpty(cloudSystemInfo.SystemName))
                    {
                        cloudSystemInfo.SystemName = cloudSystemInfo.SystemId;
                    }
                    CrSession.Instance.GetConnectionManager().SetSystemRuntimeId(cloudSystemInfo);
                    result.Add(cloudSystemInfo);
                }
            }
            catch (Exception e)
            {
                // Any failure discards the systems parsed so far and returns null, unlike empty
                // input, which returns an empty list.
                result = null;
                CoLogger.Write("Error while reading Cloud systems from local trace dir", e,
                    CoLogger.Severity.Error);
            }
            return result;
        }

        /// <summary>
        /// XPath has no escape for quotes, so: no single quote gives 'abc', only single quotes
        /// gives "O'Brien", and both are joined with concat, e.g. a'b"c becomes concat('a', "'",
        /// 'b"c'). Null becomes an empty literal.
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null)
                return "''";
            if (!value.Contains("'"))
                return "'" + value + "'";
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }

        /// <summary>
        /// If the file exists, try set the attribute "Read-only" to false, and remove "Hidden" attribute from the file, 
        /// else, nothing to set on non existing file.
        /// </summary>
        private bool TrySetAttributes()
        {
            var fileInfo = new FileInfo(_filePath);
            if (!fileInfo.Exists) 
                return true;
            try
            {
                fileInfo.IsReadOnly = false;
                FileAttributes originalAttributes = fileInfo.Attributes;

                if (originalAttributes.HasFlag(FileAttributes.Hidden))
                {
                    System.IO.File.SetAttributes(_filePath, (originalAttributes & ~FileAttributes.Hidden));
                }

                return true;
            }
            catch (Exception e)
            {
                // A failure here is logged as critical and makes the constructor disable saving.
                CoLogger.Write($"Error when attempting to set attributes to file {Path.GetFileName(_filePath)}: {e}", CoLogger.Severity.Critical);
            }
            return false;
        }
        private readonly string _filePath;
        private readonly bool _isDisabled;
        /// <summary>
        /// Volatile so a cleared or refreshed cache is seen across threads; null or empty means the
        /// next read goes to the file.
        /// </summary>
        private volatile string _systemsXmlCache;
        /// <summary>
        /// One holder at a time; it guards cached reads and the update path, while the monitor lock
        /// below guards only SaveToAppData's write.
        /// </summary>
        private readonly SemaphoreSlim _fileLockSemaphore = new SemaphoreSlim(1, 1);
        private readonly object _fileLock = new object();
        protected abstract CoHttpSystemInfo GetEmptySystemInfo();
    }

}
