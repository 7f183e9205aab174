/*
 * Saves and restores the list of recently used data sources as an XML file, keeping each entry's
 * connection details so the entry can be rebuilt later. Load opens the file from the app data
 * folder and falls back to user storage. It sends an older root element to a separate
 * deserializer; otherwise it parses the current format through ReadDataSourceInfo and
 * ReadSystemInfo, which fill type-specific fields through ReadBwSystemInfo, ReadHttpSystemInfo and
 * ReadSystemInfoProviderInformation. Persist writes the same element names through WriteBwElements
 * and WriteHttpElements, so each writer and its reader must stay in step. Failures go to the
 * session messenger or the logger instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading.Tasks;
using System.Xml;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.FrameworkExt.Extensions;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    /// <summary>
    /// Used as a single shared instance through Instance, since the constructor is private, so
    /// every caller shares one lock for Persist and one equality predicate.
    /// </summary>
    internal class CoRecentDataSourceListPersistence
    {
        /// <summary>
        /// Built once from RecentListDataSourceInfoComparer and handed to every RecentList this
        /// class creates, so lists loaded from either branch of DeSerializeXmlWithNewFormat compare
        /// entries the same way.
        /// </summary>
        private readonly Func<IDataSourceInfo, IDataSourceInfo, bool> _recentListEqualityPredicate;

        public static CoRecentDataSourceListPersistence Instance { get; } =
            new CoRecentDataSourceListPersistence();

        /// <summary>
        /// Element names shared by the writers and the readers below; renaming one breaks the
        /// reading of files already on disk, because the reader would look for the new name.
        /// </summary>
        const string ServerGroup = "ServerGroup";
        const string MessageServerName = "MessageServerName";
        const string MessageServerService = "MessageServerService";
        const string SapRouter = "SapRouter";
        const string Client = "Client";
        const string SystemNumber = "SystemNumber";
        const string GatewayHost = "GatewayHost";
        const string GatewayServiceNo = "GatewayServiceNo";
        const string SncPartnerName = "SncPartnerName";
        const string SncQuality = "SncQuality";
        const string Origin = "Origin";
        const string Uuid = "Uuid";
        const string SystemId = "SystemId";
        const string SystemName = "SystemName";
        const string SystemTypeStr = "SystemType";
        /// <summary>
        /// BoeId and BoeId2 hold different values: the element named by BoeId carries the string
        /// BoeCuid, and the one named by BoeId2 carries the integer BoeId as text.
        /// </summary>
        const string BoeId = "BoeID";
        const string BoeId2 = "BoeID2";
        const string SsoEnabled = "SsoEnabled";
        const string IsSecureConnection = "IsSecureConnection";
        const string SystemInfo = "SystemInfo";
        const string IsFormulaDriven = "IsFormulaDriven";

        /// <summary>
        /// Element names for HTTP-based system infos, written by WriteHttpElements and read back by
        /// ReadHttpSystemInfo.
        /// </summary>
        const string Scheme = "Scheme";
        const string Hostname = "Hostname";
        const string Port = "Port";
        const string LogonUrl = "LogonUrl";
        const string ApiUrl = "ApiUrl";
        const string IsSecure = "IsSecure";
        const string IgnoreCertIssues = "IgnoreCertIssues";
        const string AuthenticationType = "AuthenticationType";
        const string SystemInfoProvider = "SystemInfoProvider";
        const string Language = "Language";
        const string SessionServiceUrl = "SessionServiceUrl";
        const string Tenant = "Tenant";
        const string IsCloudFoundrySystem = "IsCloudFoundrySystem";
        /// <summary>
        /// The same file name is used for the app data file and the user storage file; Load also
        /// derives the backup name from it by replacing ".xml" with ".bak".
        /// </summary>
        const string RecentDatasourceListFile = "xlsRecentDataSourceList.xml";

        private CoRecentDataSourceListPersistence()
        {
            _recentListEqualityPredicate = new RecentListDataSourceInfoComparer().AsPredicate();
        }

        /// <summary>
        /// load recent data source info list.
        /// </summary>
        /// <returns></returns>
        public RecentList<IDataSourceInfo> Load()
        {
            FileStream recentDatasourceListFileStream = null;
            RecentList<IDataSourceInfo> recentList = null;

            // The app data location is tried first; any failure there is reported and the code
            // goes on to the user storage fallback.
            try
            {
                recentDatasourceListFileStream = CoSettingsService.GetAppDataFileStream(
                    RecentDatasourceListFile,
                    FileMode.OpenOrCreate,
                    FileAccess.Read);
            }
            catch (Exception ex)
            {
                RaiseErrorNotification(105089, ex);
            }

            try
            {
                // The fallback runs only when the app data stream could not be opened, and only
                // security and isolated storage errors are caught here; each is reported under its
                // own message id.
                if (recentDatasourceListFileStream == null)
                {
                    recentDatasourceListFileStream = CoSettingsService.GetUserFileStream(
                        RecentDatasourceListFile,
                        FileMode.OpenOrCreate,
                        FileAccess.Read);
                }
            }
            catch (SecurityException ex)
            {
                RaiseErrorNotification(105089, ex);
            }
            catch (IsolatedStorageException ex)
            {
                RaiseErrorNotification(105090, ex);
            }

            // FileMode.OpenOrCreate creates an empty file on first use, so a zero length means
            // nothing has been saved yet and no parsing is attempted.
            if (recentDatasourceListFileStream == null || recentDatasourceListFileStream.Length <= 0)
            {
                recentDatasourceListFileStream?.Close();
                return null;
            }

            try
            {
                var xmlDoc = new XmlDocument();

                // The stream is read through FortifiedXmlReaderFactory rather than being handed
                // straight to XmlDocument.Load.
                using (var xmlReader = FortifiedXmlReaderFactory.Create(recentDatasourceListFileStream))
                {
                    xmlDoc.Load(xmlReader);
                }

                // Chooses the format by the root element name: Persist writes
                // "RecentDataSourceInfoList", so any other root, including a missing one, goes to
                // the new-format reader.
                if ("CoRecentDataSourceInfoList".Equals(xmlDoc.DocumentElement?.Name))
                {
                    // File content is in old serialization format. Deserialize it and write it back in new format.
                    recentList = DeSerializeXmlWithOldFormat(xmlDoc);

                    // The backup is written to user storage whatever location the original was
                    // read from, and FileMode.Create replaces any earlier backup.
                    using (var writer = new StreamWriter(
                        CoSettingsService.GetUserFileStream(
                            RecentDatasourceListFile.Replace(".xml", ".bak"),
                            FileMode.Create,
                            FileAccess.Write)))
                    {
                        // Backup the old XML file.
                        writer.Write(xmlDoc.InnerXml);
                    }
                }
                else
                {
                    recentList = DeSerializeXmlWithNewFormat(xmlDoc);
                }
            }
            catch (Exception ex)
            {
                // Any parse, deserialize or backup failure is reported here. recentList keeps
                // whatever was assigned before the throw, which is null unless the old-format list
                // had already been built.
                RaiseErrorNotification(105091, ex);
            }
            finally
            {
                // Runs after both success and failure, so the read stream is released before the
                // method returns.
                recentDatasourceListFileStream.Close();
            }

            return recentList;
        }

        /// <summary>
        /// Runs Persist on a thread pool thread; errors are reported inside Persist and are not
        /// thrown to the awaiting caller.
        /// </summary>
        public async Task PersistAsync(RecentList<IDataSourceInfo> list)
        {
            await Task.Run(() => { Persist(list); });
        }

        /// <summary>
        /// Synchronized on an instance method locks on the instance, and because only Instance
        /// exists, concurrent Persist and PersistAsync calls write the file one at a time. Load
        /// takes no lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Persist(RecentList<IDataSourceInfo> list)
        {
            FileStream recentDatasourceListFileStream = null;
            try
            {
                // FileMode.Create truncates the existing file as soon as the stream opens, so the
                // earlier content is gone even if writing fails later.
                recentDatasourceListFileStream = CoSettingsService.GetAppDataFileStream(
                    RecentDatasourceListFile,
                    FileMode.Create,
                    FileAccess.Write);
            }
            catch (Exception ex)
            {
                var exMsg = new CoMessengerConfig(CoeMessageType.Error, 105092) { Exception = ex };
                CoSession.Instance.Messenger.Add(exMsg);
            }

            // Unlike Load, there is no user storage fallback: when the app data stream cannot be
            // opened, the error is reported and nothing is written.
            if (recentDatasourceListFileStream == null)
            {
                return;
            }

            using (recentDatasourceListFileStream)
            {
                // No XML declaration is written, and indentation keeps the file readable; the
                // reader depends only on element names.
                var writerSettings = new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true };
                XmlWriter writer = null;

                try
                {
                    using (writer = XmlWriter.Create(recentDatasourceListFileStream, writerSettings))
                    {
                        writer.WriteStartElement("RecentDataSourceInfoList");

                        // Read back by DeSerializeXmlWithNewFormat to size the loaded list;
                        // entries follow in the list's enumeration order, which the reader
                        // reverses on load.
                        writer.WriteElementString("MaxElements", list.MaxElements.ToString());
                        foreach (var dataSourceInfo in list)
                        {
                            writer.WriteStartElement("DataSourceInfo");
                            writer.WriteElementString(BoeId, dataSourceInfo.BoeCuid);
                            writer.WriteElementString(BoeId2, dataSourceInfo.BoeId.ToString());
                            writer.WriteElementString("Catalog", dataSourceInfo.Catalog);
                            writer.WriteElementString("HasChildren", dataSourceInfo.HasChildren.ToString());
                            writer.WriteElementString("Id", dataSourceInfo.Id);
                            writer.WriteElementString("Name", dataSourceInfo.Name);
                            writer.WriteElementString("DisplayName", dataSourceInfo.DisplayName);
                            writer.WriteElementString("ServiceName", dataSourceInfo.ServiceName);
                            writer.WriteElementString("CdsViewName", dataSourceInfo.CdsViewName);
                            writer.WriteElementString("RefBoeId", dataSourceInfo.RefBoeCuid);
                            writer.WriteElementString("Type", dataSourceInfo.Type);
                            // BpcModel is written only when it has a value; when it is absent,
                            // ReadDataSourceInfo receives whatever GetNodeValueAsString returns
                            // for a missing node.
                            if (!string.IsNullOrEmpty(dataSourceInfo.BpcModel))
                            {
                                writer.WriteElementString("BpcModel", dataSourceInfo.BpcModel);
                            }

                            // An entry without SystemInfo is still written, but ReadDataSourceInfo
                            // drops any entry whose SystemInfo element is missing, so such entries
                            // do not survive a save and load.
                            if (dataSourceInfo.SystemInfo != null)
                            {
                                writer.WriteStartElement(SystemInfo);
                                writer.WriteElementString(BoeId, dataSourceInfo.SystemInfo.BoeCuid);
                                writer.WriteElementString(BoeId2, dataSourceInfo.SystemInfo.BoeId.ToString());
                                writer.WriteElementString(SystemId, dataSourceInfo.SystemInfo.SystemId);
                                writer.WriteElementString(SystemName, dataSourceInfo.SystemInfo.SystemName);
                                writer.WriteElementString(
                                    SystemTypeStr,
                                    dataSourceInfo.SystemInfo.SystemType.ToString());
                                writer.WriteElementString(SsoEnabled, dataSourceInfo.SystemInfo.SsoEnabled.ToString());
                                writer.WriteElementStringIfNotEmpty(
                                    "SystemInfoProviderId",
                                    dataSourceInfo.SystemInfo.SystemInfoProviderId);
                                writer.WriteElementStringIfNotEmpty(
                                    "SystemIdOnSystemInfoProvider",
                                    dataSourceInfo.SystemInfo.SystemIdOnSystemInfoProvider);

                                // The provider is saved only as an absolute logon URL.
                                // ReadSystemInfoProviderInformation later rebuilds a
                                // CoBocHttpSystemInfo from that URL, and no other provider field
                                // is stored.
                                if (dataSourceInfo.SystemInfo.SystemInfoProvider is ICloudSystemInfo cloudSystemInfo &&
                                    Uri.TryCreate(
                                        cloudSystemInfo.LogonUrl,
                                        UriKind.RelativeOrAbsolute,
                                        out var uri) &&
                                    uri.IsAbsoluteUri)
                                {
                                    writer.WriteElementStringIfNotEmpty(
                                        SystemInfoProvider,
                                        uri.AbsoluteUri);
                                }

                                // Both helpers check the runtime type themselves: WriteBwElements
                                // returns unless the info is IBwRfcSystemInfo, and
                                // WriteHttpElements returns when the cast to CoHttpSystemInfo
                                // yields null.
                                WriteBwElements(writer, dataSourceInfo.SystemInfo);
                                WriteHttpElements(writer, dataSourceInfo.SystemInfo as CoHttpSystemInfo);

                                writer.WriteEndElement();
                            }

                            writer.WriteElementString(IsFormulaDriven, dataSourceInfo.IsFormulaDriven.ToString());

                            writer.WriteEndElement();
                        }

                        writer.WriteEndElement();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while writing is reported under this id; by then the file has
                    // already been truncated, so it may hold a partial document.
                    RaiseErrorNotification(105094, ex);
                }
                finally
                {
                    // Called even after the using block has disposed the writer; errors from
                    // closing are reported with the same id as write errors.
                    TryCloseXmlWriter(writer);
                }
            }
        }

        /// <summary>
        /// Mirror of WriteHttpElements: each element it writes is read here with matching defaults,
        /// and null infos are ignored.
        /// </summary>
        public static void ReadHttpSystemInfo(XmlNode node, CoHttpSystemInfo systemInfo)
        {
            if (systemInfo == null)
            {
                return;
            }

            // Missing Language and SessionServiceUrl elements become string.Empty, not null.
            systemInfo.Language = node.TryGetChildNodeValue<string>(Language, out string systemInfoLang) ? systemInfoLang : string.Empty;

            systemInfo.SessionServiceUrl = node.TryGetChildNodeValue<string>(SessionServiceUrl, out var sessionServiceUrl)
                ? sessionServiceUrl
                : string.Empty;

            if (systemInfo is IBwWsSystemInfo bwWsSysInfo)
            {
                bwWsSysInfo.ApiUrl = node.TryGetChildNodeValue<string>(ApiUrl, out var apiUrl) ? apiUrl : null;
                
                // Missing IsSecure defaults to true, while a missing IgnoreCertIssues defaults to
                // false. For example, a node without either element yields IsSecure true and
                // IgnoreCertificateIssues false.
                bwWsSysInfo.IsSecure = !node.TryGetChildNodeValue<string>(IsSecure, out var isSecure) ||
                                  isSecure.ToBool();

                bwWsSysInfo.IgnoreCertificateIssues = node.TryGetChildNodeValue<string>(IgnoreCertIssues, out var ignoreCertIssues) &&
                                         ignoreCertIssues.ToBool();

                bwWsSysInfo.SapRouter = node.TryGetChildNodeValue<string>(SapRouter, out var sapRouter) ? sapRouter : string.Empty;
            }

            // Cloud infos return early, so AuthenticationType, Scheme, Hostname and Port are
            // neither read nor written for them; the early return in WriteHttpElements matches
            // this.
            if (systemInfo is ICloudSystemInfo cloudSystemInfo)
            {
                cloudSystemInfo.LogonUrl =
                    node.TryGetChildNodeValue<string>(LogonUrl, out var logonUrl) ? logonUrl : string.Empty;
                cloudSystemInfo.Tenant = node.TryGetChildNodeValue<string>(Tenant, out var tenant)
                    ? tenant
                    : string.Empty;

                cloudSystemInfo.IsCloudFoundrySystem = node.TryGetChildNodeValue<string>(IsCloudFoundrySystem, out var isCfSystem)
                                                       && isCfSystem.ToBool();
                return;
            }

            // Written through the enum's ToString, so Enum.TryParse accepts the written name; a
            // missing or unknown value leaves AuthenticationType as it was when the object was
            // created.
            if (node.TryGetChildNodeValue<string>(AuthenticationType, out var authTypeStr) &&
                Enum.TryParse(authTypeStr, out SupportedInaAuthTypes authType))
            {
                systemInfo.AuthenticationType = authType;
            }

            systemInfo.Scheme = node.TryGetChildNodeValue<string>(Scheme, out var scheme) ? scheme : string.Empty;
            systemInfo.HostName = node.TryGetChildNodeValue<string>(Hostname, out var hostname) ? hostname : string.Empty;
            systemInfo.Port = node.TryGetChildNodeValue<string>(Port, out var port) ? port : string.Empty;
        }

        /// <summary>
        /// Writes a CoHttpSystemInfo as child elements of the current SystemInfo element; a null
        /// argument writes nothing, which is how non-HTTP infos pass through Persist.
        /// </summary>
        public static void WriteHttpElements(XmlWriter writer, CoHttpSystemInfo systemInfo)
        {
            if (systemInfo == null)
            {
                return;
            }

            writer.WriteElementStringIfNotEmpty(Language, systemInfo.Language);


            writer.WriteElementStringIfNotEmpty(SessionServiceUrl, systemInfo.SessionServiceUrl);

            // IsSecure and IgnoreCertIssues are always written here, so the true and false
            // defaults in ReadHttpSystemInfo apply only to files without them.
            if (systemInfo is IBwWsSystemInfo)
            {
                writer.WriteElementStringIfNotEmpty(ApiUrl, ((IBwWsSystemInfo)systemInfo).ApiUrl);
                writer.WriteElementString(IsSecure, ((IBwWsSystemInfo)systemInfo).IsSecure.ToString());
                writer.WriteElementString(IgnoreCertIssues, ((IBwWsSystemInfo)systemInfo).IgnoreCertificateIssues.ToString());
                writer.WriteElementStringIfNotEmpty(SapRouter, ((IBwWsSystemInfo)systemInfo).SapRouter);
            }

            // A cloud info may also be an IBwWsSystemInfo, and then both blocks run before the
            // return.
            if (systemInfo is ICloudSystemInfo cloudSystemInfo)
            {
                writer.WriteElementStringIfNotEmpty(LogonUrl, cloudSystemInfo.LogonUrl);
                writer.WriteElementStringIfNotEmpty(Tenant, cloudSystemInfo.Tenant);
                writer.WriteElementString(IsCloudFoundrySystem, cloudSystemInfo.IsCloudFoundrySystem.ToString());
                return;
            }

            writer.WriteElementStringIfNotEmpty(AuthenticationType, systemInfo.AuthenticationType.ToString());
            writer.WriteElementStringIfNotEmpty(Scheme, systemInfo.Scheme);
            writer.WriteElementStringIfNotEmpty(Hostname, systemInfo.HostName);
            writer.WriteElementStringIfNotEmpty(Port, systemInfo.Port);
        }

        /// <summary>
        /// Writes nothing unless the info is IBwRfcSystemInfo; a null writer also returns early
        /// instead of throwing.
        /// </summary>
        public static void WriteBwElements(XmlWriter writer, ISystemInfo systemInfo)
        {
            if (writer == null || systemInfo is IBwRfcSystemInfo == false)
            {
                return;
            }

            writer.WriteElementStringIfNotEmpty(ServerGroup, ((IBwRfcSystemInfo)systemInfo).ServerGroup);
            writer.WriteElementStringIfNotEmpty(MessageServerName, ((IBwRfcSystemInfo)systemInfo).MessageServerName);
            writer.WriteElementStringIfNotEmpty(
                MessageServerService,
                ((IBwRfcSystemInfo)systemInfo).MessageServerService);
            writer.WriteElementStringIfNotEmpty(SystemNumber, ((IBwRfcSystemInfo)systemInfo).SystemNumber);
            writer.WriteElementStringIfNotEmpty(GatewayHost, ((IBwRfcSystemInfo)systemInfo).GatewayHost);
            writer.WriteElementStringIfNotEmpty(GatewayServiceNo, ((IBwRfcSystemInfo)systemInfo).GatewayServiceNo);
            // Both this method and WriteHttpElements use the SapRouter element name.
            writer.WriteElementStringIfNotEmpty(SapRouter, ((IBwRfcSystemInfo)systemInfo).SapRouter);
            writer.WriteElementStringIfNotEmpty(Client, ((IBwRfcSystemInfo)systemInfo).Client);
            writer.WriteElementStringIfNotEmpty(SncPartnerName, ((IBwRfcSystemInfo)systemInfo).SncPartnerName);
            writer.WriteElementStringIfNotEmpty(SncQuality, ((IBwRfcSystemInfo)systemInfo).SncQuality);
            writer.WriteElementStringIfNotEmpty(Origin, ((IBwRfcSystemInfo)systemInfo).Origin);
            writer.WriteElementStringIfNotEmpty(Uuid, ((IBwRfcSystemInfo)systemInfo).Uuid);
        }

        /// <summary>
        /// Mirror of WriteBwElements; each missing element becomes string.Empty, so after a load
        /// these fields are never null.
        /// </summary>
        public static void ReadBwSystemInfo(XmlNode node, IBwRfcSystemInfo bwSysInfo)
        {
            if (node == null || bwSysInfo == null)
            {
                return;
            }

            bwSysInfo.ServerGroup = node.TryGetChildNodeValue<string>(ServerGroup, out var serverGroup) ? serverGroup : string.Empty;

            bwSysInfo.MessageServerName = node.TryGetChildNodeValue<string>(MessageServerName, out var name) ? name : string.Empty;

            bwSysInfo.MessageServerService = node.TryGetChildNodeValue<string>(MessageServerService, out var service) ? service : string.Empty;

            bwSysInfo.SapRouter = node.TryGetChildNodeValue<string>(SapRouter, out var router) ? router : string.Empty;

            bwSysInfo.Client = node.TryGetChildNodeValue<string>(Client, out var client) ? client : string.Empty;

            bwSysInfo.SystemNumber = node.TryGetChildNodeValue<string>(SystemNumber, out var number) ? number : string.Empty;

            bwSysInfo.GatewayHost = node.TryGetChildNodeValue<string>(GatewayHost, out var gatewayHost) ? gatewayHost : string.Empty;

            bwSysInfo.GatewayServiceNo = node.TryGetChildNodeValue<string>(GatewayServiceNo, out var gatewayService) ? gatewayService : string.Empty;

            bwSysInfo.SncPartnerName = node.TryGetChildNodeValue<string>(SncPartnerName, out var snc) ? snc : string.Empty;

            bwSysInfo.SncQuality = node.TryGetChildNodeValue<string>(SncQuality, out var sncQuality) ? sncQuality : string.Empty;

            bwSysInfo.Origin = node.TryGetChildNodeValue<string>(Origin, out var origin) ? origin : string.Empty;

            // Uuid is set only when the element exists, through SetUuid; otherwise the value the
            // new object already had is kept.
            if (node.TryGetChildNodeValue<string>(Uuid, out var uuid))
            {
                bwSysInfo.SetUuid(uuid);
            }
        }

        /// <summary>
        /// Restores the provider identifiers and, when a SystemInfoProvider URL was saved, builds a
        /// fresh CoBocHttpSystemInfo from it with the URL's host as its description.
        /// </summary>
        private static void ReadSystemInfoProviderInformation(XmlNode node, ISystemInfo systemInfo)
        {
            if (node == null || systemInfo == null)
            {
                return;
            }

            systemInfo.SystemIdOnSystemInfoProvider = node.TryGetChildNodeValue<string>(
                "SystemIdOnSystemInfoProvider",
                out var systemIdOnSysInfoProvider)
                ? systemIdOnSysInfoProvider
                : string.Empty;

            systemInfo.SystemInfoProviderId = node.TryGetChildNodeValue<string>(
                "SystemInfoProviderId",
                out var systemInfoProviderId)
                ? systemInfoProviderId
                : string.Empty;

            // Uri.TryCreate with RelativeOrAbsolute accepts any parseable string.
            if (node.TryGetChildNodeValue<string>(SystemInfoProvider, out var uriString)
                && Uri.TryCreate(uriString, UriKind.RelativeOrAbsolute, out var uri))
            {
                systemInfo.SystemInfoProvider = new CoBocHttpSystemInfo(uri.AbsoluteUri, false)
                {
                    SystemId = systemInfo.SystemInfoProviderId ?? uri.AbsoluteUri,
                    SystemDescription = uri.Host
                };
            }
        }

        /// <summary>
        /// Reports the error to the session messenger and returns, so callers carry on after a
        /// failure instead of unwinding.
        /// </summary>
        private static void RaiseErrorNotification(int notificationId, Exception ex)
        {
            var exMsg = new CoMessengerConfig(CoeMessageType.Error, notificationId) { Exception = ex };
            CoSession.Instance.Messenger.Add(exMsg);
        }

        private static void TryCloseXmlWriter(XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            try
            {
                writer.Close();
                writer.Dispose();
            }
            catch (Exception ex)
            {
                var exMsg = new CoMessengerConfig(CoeMessageType.Error, 105094) { Exception = ex };
                CoSession.Instance.Messenger.Add(exMsg);
            }
        }

        /// <summary>
        /// Builds the list from the current format. MaxElements sets the capacity, and the default
        /// size is used when the element is missing or not an integer, for example "ten".
        /// </summary>
        internal RecentList<IDataSourceInfo> DeSerializeXmlWithNewFormat(XmlDocument xmlDoc)
        {
            RecentList<IDataSourceInfo> recentList;

            var maxElementsNode = xmlDoc.DocumentElement.GetChildNode("MaxElements");

            if (maxElementsNode == null)
            {
                recentList = new RecentList<IDataSourceInfo>(CoDataSourceUtil.GetDefaultRecentListSize(), _recentListEqualityPredicate);
            }
            else
            {
                recentList = maxElementsNode.GetValueNodeAsInt(out var maxElements) ?
                    new RecentList<IDataSourceInfo>(maxElements, _recentListEqualityPredicate) :
                    new RecentList<IDataSourceInfo>(CoDataSourceUtil.GetDefaultRecentListSize(), _recentListEqualityPredicate);
            }

            var dataSourceInfoList = new List<IDataSourceInfo>();
            XmlNodeList dataSourceInfoNodeList = null;
            try
            {
                // A failure while selecting nodes is only logged, and the method goes on to return
                // an empty list of the chosen size.
                dataSourceInfoNodeList = xmlDoc.DocumentElement?.SelectNodes("DataSourceInfo");
            }
            catch (Exception exception)
            {
                Logging.CoLogger.Write(exception, Logging.CoLogger.Severity.Error);
            }

            if (dataSourceInfoNodeList != null)
            {
                // Entries that ReadDataSourceInfo rejects come back as null and are removed here,
                // so one bad entry does not discard the rest.
                var serializedDataSources = dataSourceInfoNodeList
                        .OfType<XmlNode>()
                        .Select(ReadDataSourceInfo)
                        .Where(n => n != null);

                dataSourceInfoList.AddRange(serializedDataSources);
            }

            //because the xmlRecentConnectionInfoNodes were written in a LIFO order
            //deserialization in FILO order is required to retain the original recent list
            for (var i = dataSourceInfoList.Count - 1; i > -1; i--)
            {
                recentList.Add(dataSourceInfoList[i]);
            }

            return recentList;
        }

        /// <summary>
        /// Returns null when Id or Type is empty or the SystemInfo element is missing or
        /// unreadable; the caller filters these out.
        /// </summary>
        private IDataSourceInfo ReadDataSourceInfo(XmlNode dataSourceInfoNode)
        {
            var boeId = 0;
            IDataSourceInfo dataSourceInfo = null;
            var isValidData = true;

            var id = dataSourceInfoNode.GetNodeValueAsString("Id");
            var type = dataSourceInfoNode.GetNodeValueAsString("Type");

            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(type))
            {
                isValidData = false;
            }

            var boeIdStr = dataSourceInfoNode.GetNodeValueAsString(BoeId);
            var boeIdStr2 = dataSourceInfoNode.GetNodeValueAsString(BoeId2);

            // int.TryParse sets boeId to 0 on failure, so a value such as "x1" yields 0, the same
            // as a missing BoeID2 element.
            if (boeIdStr2 != null)
            {
                int.TryParse(boeIdStr2, out boeId);
            }

            var catalog = dataSourceInfoNode.GetNodeValueAsString("Catalog");

            // The return values of GetValueNodeAsBoolean are ignored; only the out values are
            // used.
            dataSourceInfoNode.GetValueNodeAsBoolean("HasChildren", out var hasChildren);

            var name = dataSourceInfoNode.GetNodeValueAsString("Name");

            var displayName = dataSourceInfoNode.GetNodeValueAsString("DisplayName");

            var serviceName = dataSourceInfoNode.GetNodeValueAsString("ServiceName");

            var cdsViewName = dataSourceInfoNode.GetNodeValueAsString("CdsViewName");

            var refBoeId = dataSourceInfoNode.GetNodeValueAsString("RefBoeId");

            var bpcModel = dataSourceInfoNode.GetNodeValueAsString("BpcModel");

            dataSourceInfoNode.GetValueNodeAsBoolean(IsFormulaDriven, out var isFormulaDriven);

            var sysInfoNode = dataSourceInfoNode.GetChildNode(SystemInfo);

            dataSourceInfoNode.GetValueNodeAsBoolean(IsSecureConnection, out var isSecureConnection);

            // SystemInfo is needed for a valid entry: ReadSystemInfo returns null for a missing id
            // or type, or an unknown type, and then the whole data source is dropped.
            var sysInfo = sysInfoNode != null ? ReadSystemInfo(sysInfoNode) : null;

            if (sysInfo == null)
            {
                isValidData = false;
            }

            if (isValidData)
            {
                dataSourceInfo = new CoDataSourceInfo(id)
                {
                    BoeCuid = boeIdStr,
                    BoeId = boeId,
                    Catalog = catalog,
                    HasChildren = hasChildren,
                    Name = name,
                    DisplayName = displayName,
                    ServiceName = serviceName,
                    CdsViewName = cdsViewName,
                    RefBoeCuid = refBoeId,
                    SystemInfo = sysInfo,
                    Type = type,
                    BpcModel = bpcModel,
                    IsFormulaDriven = isFormulaDriven
                };
            }

            return dataSourceInfo;
        }

        /// <summary>
        /// SystemInfoCreator picks the concrete type from the SystemType text, and the
        /// type-specific readers then fill the fields that apply to that type.
        /// </summary>
        private static ISystemInfo ReadSystemInfo(XmlNode sysInfoNode)
        {
            ISystemInfo systemInfo = null;
            var systemId = sysInfoNode.GetNodeValueAsString(SystemId);
            var systemName = sysInfoNode.GetNodeValueAsString(SystemName);
            var systemType = sysInfoNode.GetNodeValueAsString(SystemTypeStr);
            var boeId = sysInfoNode.GetNodeValueAsString(BoeId);
            var ssoEnabled = sysInfoNode.GetNodeValueAsString(SsoEnabled);
            var boeId2 = sysInfoNode.GetNodeValueAsString(BoeId2);
            var isSecureConnectionValue = sysInfoNode.GetNodeValueAsString(IsSecureConnection);

            // An entry missing SystemId or SystemType returns null before any object is created.
            if (string.IsNullOrEmpty(systemId) || string.IsNullOrEmpty(systemType))
            {
                return null;
            }

            try
            {
                systemInfo = SystemInfoCreator.GetSystemInfoByType(systemType);

                if (systemInfo == null)
                {
                    return null;
                }

                systemInfo.SystemId = systemId;
                systemInfo.SystemName = systemName;
                systemInfo.BoeCuid = boeId;
                // BoeID2 is parsed as an integer, and a missing or non-numeric value becomes 0.
                systemInfo.BoeId = int.TryParse(boeId2, out var id) ? id : 0;
                systemInfo.SsoEnabled = ssoEnabled.ToBool();
                // A missing or non-boolean IsSecureConnection value gives false, because
                // bool.TryParse fails and the && short-circuits.
                systemInfo.SetSerializedConnectionSecurityState(
                    bool.TryParse(isSecureConnectionValue, out var isSecureConnection) && isSecureConnection);

                // Each reader receives the result of an as-cast and returns early on null, so only
                // the readers matching the created type change anything.
                ReadBwSystemInfo(sysInfoNode, systemInfo as IBwRfcSystemInfo);
                ReadHttpSystemInfo(sysInfoNode, systemInfo as CoHttpSystemInfo);
                ReadSystemInfoProviderInformation(sysInfoNode, systemInfo);
            }
            catch (Exception ex)
            {
                // After an exception the object is still returned with whatever fields were set
                // before the throw, so the entry is kept, not dropped.
                Logging.CoLogger.Write(ex, Logging.CoLogger.Severity.Error);
            }

            return systemInfo;
        }

        /// <summary>
        /// Handles files whose root is "CoRecentDataSourceInfoList"; the separate
        /// DataSourceInfoListDeserializer does the work, and this class only creates the backup
        /// afterwards.
        /// </summary>
        private static RecentList<IDataSourceInfo> DeSerializeXmlWithOldFormat(XmlDocument xmlDoc)
        {
            return new DataSourceInfoListDeserializer { XmlDoc = xmlDoc }.Deserialize();
        }
    }
}
