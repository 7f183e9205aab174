/*
 * Keeps the locally stored lists of system definitions and applies add, edit and delete requests
 * to them. Cloud system-info types are routed through a static map from system-info interface to
 * an ILocalSystemProvider, which reads, serializes and saves its own file. INA HTTP systems are
 * read from and written to an XML file in the isolated settings folder directly by this class,
 * with file access guarded by a lock. BW INA systems are not stored; they are built on demand from
 * the connection service's HTTP destinations. Every change reads the whole list, checks membership
 * with Contains, changes it in memory and rewrites the complete file.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using DrameVel.Cof.ConnectionService;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.SystemInfoProvider;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.Connections
{
    /// <summary>
    ///     Helper class for working with systems (BO, HANA, INA and BW via INA destinations).
    /// </summary>
    /// <remarks>
    ///     This class is implements singleton pattern.
    ///     All popups related to system management (edit system, create system, system overview) should use this helper class to add/update/delete systems.
    /// </remarks>
    public class CrDataSourceHelper : LegacyDataSourceHelper, ICloudDataSourceHelper
    {
        #region Static Members

        /// <summary>
        /// The single shared instance is created when the type is initialized; the constructor is
        /// private, so all callers go through this property.
        /// </summary>
        public static CrDataSourceHelper Instance { get; } = new CrDataSourceHelper();

        /// <summary>
        /// Only InaSystemsFileName is read and written by this class; the other names are handed to
        /// the providers in TypeProviderMap.
        /// </summary>
        private const string SacSystemsFileName = "BocSystems.xml";
        private const string DwcSystemsFileName = "DwcSystems.xml";
        private const string InaSystemsFileName = "InaSystems.xml";
        private const string S4SystemsFileName = "S4HCSystems.xml";

        /// <summary>
        /// Static, so it is shared by all callers. Lookups pick the first entry whose key interface
        /// is assignable from the requested type, so a class implementing more than one key
        /// interface resolves to whichever matching entry enumerates first. The ISacSystemInfo
        /// entry can be replaced through SetSacSystemProvider.
        /// </summary>
        private static readonly IDictionary<Type, ILocalSystemProvider> TypeProviderMap =
            new ConcurrentDictionary<Type, ILocalSystemProvider>
            {
                [typeof(ISacSystemInfo)] = new SacSystemProvider(SacSystemsFileName, null),
                [typeof(IDwcSystemInfo)] = new DwcSystemProvider(DwcSystemsFileName, null),
                [typeof(IBwWsSystemInfo)] = new S4HcSystemProvider(S4SystemsFileName, null)
        };

        /// <summary>
        /// Serializes this process's reads, creation and rewrites of the INA systems file; the
        /// class has one instance, so in practice there is one lock.
        /// </summary>
        private readonly object _fileLock = new object();
        private readonly Type _cloudSysInfoType = typeof(ICloudSystemInfo);

        #endregion

        #region Constructors

        /// <summary>
        ///     Private constructor of the singleton.
        /// </summary>
        private CrDataSourceHelper()
        {
        }

        #endregion

        /// <summary>
        /// Returns an empty list when the file did not exist (it is created on the way), and null
        /// when its XML could not be parsed.
        /// </summary>
        public List<ISystemInfo> GetLocalInaSystems()
        {
            return GetInaSystemsFromAppData(InaSystemsFileName);
        }

        /// <summary>
        /// Callers must tell the results apart: an empty list means no destinations or mode
        /// Initial, and null means the connection service or its HTTP destination provider was
        /// unavailable.
        /// </summary>
        public List<ISystemInfo> GetBwInaSystems()
        {
            var bwInaSystemInfos = new List<ISystemInfo>();

            // Don't try to retrieve BW systems in SAP Logon Load Balancing mode.
            if (CrSession.Instance.SapLogonIniHelper.SapLogonMode == DrameVel.Cof.ConnectionService.SAPUILandscape.SapLogonMode.Initial)
            {
                return bwInaSystemInfos;
            }

            var connectionService = CrCofGlobals.CofApplication?.ConnectionService;
            if (connectionService == null)
            {
                CoLogger.Write("COF Connection Service not available. Couldn't generate list of BW INA systems.", CoLogger.Severity.Warning);
                return null;
            }

            var httpDestinationProvider = connectionService.GetDestinationProviders().FirstOrDefault(provider => provider is INwHttpDestinationProvider) as INwHttpDestinationProvider;
            if (httpDestinationProvider == null)
            {
                CoLogger.Write("HTTP Destination Provider not available. Couldn't generate list of BW INA systems.", CoLogger.Severity.Warning);
                return null;
            }

            foreach (IHttpDestination httpDest in httpDestinationProvider.Destinations)
            {
                // Each HTTP destination yields one system info; when it has no SystemName, the
                // destination's Name is used instead.
                var systemInfo = new CoBwInaSystemInfo(httpDest);
                systemInfo.CreateSystemId();
                if (string.IsNullOrEmpty(systemInfo.SystemName))
                {
                    systemInfo.SystemName = httpDest.Name;
                }

                bwInaSystemInfos.Add(systemInfo);
            }

            return bwInaSystemInfos;
        }

        public bool AddHttpConnectionToInaSystems(IHttpSystemInfo hanaHttpSystemInfo)
        {
            bool res = false;

            List<ISystemInfo> currentConnectionsList = GetLocalInaSystems();
            // A null list means the file could not be parsed, so nothing is saved and the
            // unreadable file is not overwritten. An entry already in the list also returns false
            // without saving.
            if (currentConnectionsList != null && !currentConnectionsList.Contains(hanaHttpSystemInfo)) // Don't allow multiple connections with the same alias
            {
                currentConnectionsList.Add(hanaHttpSystemInfo);
                res = SaveInaSystemsToAppData(currentConnectionsList);
            }
            return res;
        }

        public bool DeleteHttpConnectionFromInaSystems(IHttpSystemInfo hanaHttpSystemInfo)
        {
            bool res = false;

            List<ISystemInfo> currentConnectionsList = GetLocalInaSystems();
            // Returns false when the list is unreadable or does not contain the entry; otherwise
            // the reduced list replaces the whole file.
            if (currentConnectionsList != null && currentConnectionsList.Contains(hanaHttpSystemInfo))
            {
                currentConnectionsList.Remove(hanaHttpSystemInfo);
                res = SaveInaSystemsToAppData(currentConnectionsList);
            }
            return res;
        }

        /// <summary>
        /// Gets the locally stored SAC system infos.
        /// </summary>
        public IEnumerable<ISystemInfo> GetSystemInfosOfPotentialSystemInfoProviders()
        {
            return GetCloudSystems<ISacSystemInfo>();
        }

        /// <summary>
        /// Gets the Systeminfos for the given <see cref="SystemType"/>
        /// </summary>
        /// <param name="systemType">system type</param>
        /// <exception cref="ArgumentException">If the given <see cref="SystemType"/> is not supported here.</exception>
        public IList<ISystemInfo> GetCloudSystems(SystemType systemType)
        {
            // BW_SYSTEM resolves to the provider registered under IBwWsSystemInfo, which was built
            // with S4SystemsFileName.
            switch (systemType)
            {
                case SystemType.BOC:
                    return GetSystemProvider<ISacSystemInfo>().GetSystemInfos();
                case SystemType.DWC:
                    return GetSystemProvider<IDwcSystemInfo>().GetSystemInfos();
                case SystemType.BW_SYSTEM:
                    return GetSystemProvider<IBwWsSystemInfo>().GetSystemInfos();
                default:
                    throw new ArgumentException($"Invalid system type: {systemType}", nameof(systemType));
            }
        }

        /// <summary>
        /// Gets the system infos of the provider registered for the given system info type.
        /// </summary>
        public List<ISystemInfo> GetCloudSystems<T>()
        {
            // T has no compile-time constraint here, so a T that does not implement
            // ICloudSystemInfo, or is ICloudSystemInfo itself, fails at runtime with
            // ArgumentException.
            return GetSystemProvider<T>().GetSystemInfos();
        }

        public async Task<bool> UpdateLocalSystemAsync<T>(T cloudSystemInfo) where T : ICloudSystemInfo
        {

            if (cloudSystemInfo == null)
            {
                throw new ArgumentNullException(nameof(cloudSystemInfo));
            }

            // The provider is chosen from the runtime type of the object, not from T.
            return await GetSystemProvider(cloudSystemInfo).UpdateLocalSystemAsync(cloudSystemInfo).ConfigureAwait(false);
        }

        public bool AddConnection<T>(T cloudSystemInfo) where T : ICloudSystemInfo
        {
            bool res = false;

            List<ISystemInfo> currentConnectionsList = GetSystemProvider(cloudSystemInfo).GetSystemInfos();
            if (currentConnectionsList != null && !currentConnectionsList.Contains(cloudSystemInfo))
            {
                currentConnectionsList.Add(cloudSystemInfo);
                // The list has at least one entry at this point, so SaveCloudSystemsToAppData can
                // take its provider from the first element.
                res = SaveCloudSystemsToAppData(currentConnectionsList);
            }
            return res;
        }

        public bool EditConnection<T>(T newHttpSystemInfo, T oldHttpSystemInfo) where T : IHttpSystemInfo
        {
            bool res = false;

            // Cloud systems go to their provider's file and all other HTTP systems to the INA
            // file. In the cloud branch a missing old entry aborts with false, while the INA
            // branch still adds the new entry.
            if (oldHttpSystemInfo is ICloudSystemInfo)
            {
                List<ISystemInfo> currentConnectionsList = GetSystemProvider(oldHttpSystemInfo).GetSystemInfos();
                if (!currentConnectionsList.Contains(oldHttpSystemInfo))
                {
                    return false;
                }
                currentConnectionsList.Remove(oldHttpSystemInfo);
                // When an equal entry is still in the list after the old one is removed, nothing
                // is saved and false is returned, so the removal exists only in memory.
                if (!currentConnectionsList.Contains(newHttpSystemInfo))
                {
                    currentConnectionsList.Add(newHttpSystemInfo);
                    res = SaveCloudSystemsToAppData(currentConnectionsList);
                }
            }
            else
            {
                List<ISystemInfo> currentConnectionsList = GetLocalInaSystems();
                if (currentConnectionsList == null)
                {
                    return false;
                }
                if (currentConnectionsList.Contains(oldHttpSystemInfo))
                {
                    currentConnectionsList.Remove(oldHttpSystemInfo);
                }
                if (!currentConnectionsList.Contains(newHttpSystemInfo))
                {
                    currentConnectionsList.Add(newHttpSystemInfo);
                    res = SaveInaSystemsToAppData(currentConnectionsList);
                }
            }

            return res;
        }

        public bool DeleteConnection<T>(T cloudSystemInfo) where T : ICloudSystemInfo
        {
            bool res = false;

            List<ISystemInfo> currentConnectionsList = GetSystemProvider(cloudSystemInfo).GetSystemInfos();
            if (currentConnectionsList.Contains(cloudSystemInfo))
            {
                currentConnectionsList.Remove(cloudSystemInfo);
                // The provider is passed explicitly because removing the last entry leaves an
                // empty list, and SaveCloudSystemsToAppData would otherwise call First() on it.
                res = SaveCloudSystemsToAppData(currentConnectionsList, GetSystemProvider(cloudSystemInfo));
            }
            return res;
        }

        internal void SetSacSystemProvider(ILocalSystemProvider sacSystemProvider)
        {
            // Replaces the static map entry, so the new provider applies to every later call on
            // every caller; null is rejected before the map is touched.
            TypeProviderMap[typeof(ISacSystemInfo)] = sacSystemProvider ?? throw new ArgumentNullException(nameof(sacSystemProvider));
        }

        private ILocalSystemProvider GetSystemProvider<T>()
        {
            return GetSystemProviderInner(typeof(T));
        }

        private ILocalSystemProvider GetSystemProvider(ISystemInfo sysInfoObject)
        {
            return GetSystemProviderInner(sysInfoObject.GetType());
        }

        /// <summary>
        /// Accepts only strict subtypes of ICloudSystemInfo. A cloud type that matches none of the
        /// keys makes First() throw InvalidOperationException.
        /// </summary>
        private ILocalSystemProvider GetSystemProviderInner(Type type)
        {
            // the base interface itself is not allowed and is considered as programming error, so Check explicitly
            if (!_cloudSysInfoType.IsAssignableFrom(type) || type == _cloudSysInfoType)
            {
                throw new ArgumentException("Type (template) parameter shall implement ICloudSystemInfo");
            }

            return TypeProviderMap.First(kvp => kvp.Key.IsAssignableFrom(type)).Value;
        }

        private bool SaveCloudSystemsToAppData(IEnumerable<ISystemInfo> cloudSystems, ILocalSystemProvider systemProvider = null)
        {
            var systems = cloudSystems as ISystemInfo[] ?? cloudSystems.ToArray();
            // An empty list serializes to an empty string; otherwise the provider of the first
            // element serializes all of them, so the list is expected to hold one kind of system.
            var serializedSystems = systems.Length < 1 ? string.Empty : GetSystemProvider(systems.First()).SerializeSystems(systems);

            // Counts cloud systems whose InitFromSecureUrl is false and shows a localized message
            // with that count, for example "2 system(s) have been converted" when two entries were
            // not built from a secure URL. The message is only shown here; this method does not
            // change the entries.
            int numHttpsConnsForced = systems.OfType<ICloudSystemInfo>().Count(s => s.InitFromSecureUrl == false);
            if (numHttpsConnsForced > 0)
            {
                string txtMsg = CoLanguageOptions.GetLocalizedText("msg.sac.https.upgrade.warn", "SAC system connections are possible over HTTPS only. Therefore, {0} system(s) have been converted to HTTPS.", numHttpsConnsForced);

                var msgConfig = new CoMessengerConfig(common.commands.CoeMessageType.Success, txtMsg);
                CrSession.Instance?.Messenger?.Add(msgConfig);
            }

            // Without an explicit provider the list must not be empty, or First() throws.
            if (systemProvider == null)
            {
                systemProvider = GetSystemProvider(systems.First());
            }

            return systemProvider.SaveToAppData(serializedSystems);
        }

        private bool SaveInaSystemsToAppData(List<ISystemInfo> inaSystems)
        {
            // SerializeInaSystems returns null on failure; for a null or empty result nothing is
            // written and the method still returns true.
            string serializedSystems = SerializeInaSystems(inaSystems);

            try
            {
                if (!string.IsNullOrEmpty(serializedSystems))
                {
                    string isolatedStorageFile = Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), InaSystemsFileName);
                    // The file is created on the first read by GetInaSystemsFromAppData; if it is
                    // missing here, an error is logged and nothing is created.
                    if (!System.IO.File.Exists(isolatedStorageFile))
                    {
                        CoLogger.Write("Could not save Ina systems to local non-existing file " + isolatedStorageFile, CoLogger.Severity.Error);
                        return false;
                    }

                    // Inside the lock the read-only flag is cleared so that the delete can
                    // succeed, and the file is recreated. A failed delete is only logged, and the
                    // write then goes ahead.
                    lock (_fileLock)
                    {
                        if (System.IO.File.Exists(isolatedStorageFile))
                        {
                            var file = new FileInfo(isolatedStorageFile);
                            try
                            {
                                file.IsReadOnly = false;
                                file.Delete();
                            }
                            catch (Exception ex)
                            {
                                CoLogger.Write("Error when attempting to delete InaSystems.xml file", CoLogger.Severity.Warning);
                                CoLogger.Write(ex, CoLogger.Severity.Warning);
                            }
                        }

                        using (var fileStream = new FileStream(isolatedStorageFile, FileMode.OpenOrCreate, FileAccess.Write))
                        using (var sw = new StreamWriter(fileStream, Encoding.UTF8))
                        {
                            sw.Write(serializedSystems);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while checking or writing the file is logged and reported as
                // false.
                CoLogger.Write("Error while saving Ina systems to local file", ex, CoLogger.Severity.Error, null, false);
                return false;
            }

            return true;
        }

        private List<ISystemInfo> GetInaSystemsFromAppData(string inaSystemsFileName)
        {
            string absIsolatedStoragePath = Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), inaSystemsFileName);

            string serializedSystems;
            // The existence check and the later read take the lock in two separate steps. A
            // missing file yields an empty, newly created file and an empty list, even when
            // creating it fails.
            lock (_fileLock)
            {
                if (!System.IO.File.Exists(absIsolatedStoragePath))
                {
                    CoLogger.Write("INA systems definition " + inaSystemsFileName + " file does not exist. Try to create a new one");
                    try
                    {
                        using (var sw = new StreamWriter(System.IO.File.Open(absIsolatedStoragePath, FileMode.CreateNew), Encoding.UTF8))
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write("Exception when trying to create INA systems definition file " + inaSystemsFileName, ex, CoLogger.Severity.Error, null, false);
                    }

                    return new List<ISystemInfo>();
                }
            }

            lock (_fileLock)
            {
                using (var fileStream = System.IO.File.OpenRead(absIsolatedStoragePath))
                using (var bufferedStream = new BufferedStream(fileStream))
                using (var sr = new StreamReader(bufferedStream, Encoding.UTF8))
                {
                    serializedSystems = sr.ReadToEnd();
                }
            }

            // Parsing runs outside the lock, on the text already read.
            return GetInaSystemsFromString(serializedSystems);
        }

        private static List<ISystemInfo> GetInaSystemsFromString(string iSerializedInaSystems)
        {
            var systemInfos = new List<ISystemInfo>();

            // A newly created empty file gives an empty list instead of an XML parse error.
            if (string.IsNullOrEmpty(iSerializedInaSystems))
            {
                return systemInfos;
            }

            try
            {
                var xmlDoc = new XmlDocument();
                using (XmlReader reader = FortifiedXmlReaderFactory.Create(new StringReader(iSerializedInaSystems)))
                {
                    xmlDoc.Load(reader);
                }

                // Collects every element named SystemInfo at any depth of the document, not only
                // direct children of the root.
                var systemInfoNodes = xmlDoc.GetElementsByTagName("SystemInfo");

                foreach (XmlNode systemInfoNode in systemInfoNodes)
                {
                    var systemInfo = new CoHttpSystemInfo();
                    systemInfo.Deserialize(systemInfoNode);
                    // The id is built after deserializing, so it can serve as the fallback name
                    // when SystemName is empty.
                    systemInfo.CreateSystemId();

                    if (string.IsNullOrEmpty(systemInfo.SystemName))
                    {
                        systemInfo.SystemName = systemInfo.SystemId;
                    }

                    systemInfos.Add(systemInfo);

                    // Each read registers a runtime id for every loaded system with the connection
                    // manager, including reads made only to add or delete an entry.
                    CrSession.Instance.GetConnectionManager().SetSystemRuntimeId(systemInfo);
                }
            }
            catch (Exception ex)
            {
                // Any failure discards the systems parsed so far and returns null, which the add,
                // edit and delete methods treat as "do not save".
                systemInfos = null;
                CoLogger.Write("Error while reading Hana systems from local trace dir", ex, CoLogger.Severity.Error, null, false);
            }

            return systemInfos;
        }

        private static string SerializeInaSystems(List<ISystemInfo> inaSystems)
        {
            string serializedString = null;
            try
            {
                var settings = new XmlWriterSettings
                {
                    Indent = true
                };
                // Without a byte-order mark, the string decoded from the stream's bytes does not
                // start with an invisible preamble character.
                var utf8Encoding = new UTF8Encoding(false); // encode without Byte-Order-Mark
                settings.Encoding = utf8Encoding;
                using (var stream = new MemoryStream())
                {
                    using (XmlWriter xw = XmlWriter.Create(stream, settings))
                    {
                        xw.WriteStartElement("InaSystems");

                        // Only entries implementing IHttpSystemInfo are written; other system
                        // infos in the list are left out of the file without a warning.
                        var httpSystemInfos = inaSystems.OfType<IHttpSystemInfo>();
                        foreach (IHttpSystemInfo inaSystemInfo in httpSystemInfos)
                        {
                            inaSystemInfo.Serialize(xw);
                        }

                        xw.WriteEndElement();
                        // Flushing before ToArray() makes sure the buffered XML, including the
                        // closed root element, is in the memory stream when it is decoded.
                        xw.Flush();

                        serializedString = utf8Encoding.GetString(stream.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure null is returned, so the caller skips writing and the existing file
                // keeps its content.
                CoLogger.Write("Error while serializing Ina systems to local file", ex, CoLogger.Severity.Error, null, false);
            }

            return serializedString;
        }
    }
}
