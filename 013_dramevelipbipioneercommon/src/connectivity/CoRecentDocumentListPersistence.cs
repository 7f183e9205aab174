/*
 * Saves a RecentList of CoRecentDocumentInfo to an XML file in the application data folder and
 * rebuilds it from that file. Persist writes a RecentDocumentsInfoList root holding MaxElements
 * and one DocumentInfo element per entry, with a nested SystemInfo and, for BOE systems, a
 * BoeInfo. Load opens the file, falling back to a user file stream, parses it and hands it to
 * DeserializeXml. DeserializeXml reads each entry through ReadDocumentInfo, which builds the
 * system info with ReadSystemInfo, the shared BW and HTTP readers of
 * CoRecentDataSourceListPersistence, and ReadBipSystemInfo. Most failures are logged rather than
 * thrown, and an entry that cannot be fully read is dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security;
using System.Xml;

using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    /// <summary>
    /// Provides methods to save and get the recently used documents to / from a xml file
    /// </summary>
    public class CoRecentDocumentListPersistence
    {
        /// <summary>
        /// Built once per instance and given to every RecentList created here, so those lists use
        /// RecentListDocumentInfoComparer to decide when two entries are the same document.
        /// </summary>
        private readonly Func<CoRecentDocumentInfo, CoRecentDocumentInfo, bool> _recentListEqualityPredicate = new RecentListDocumentInfoComparer().AsPredicate();

        private readonly string _fileName;

        /// <summary>
        /// Constructor. Use it to store more than one list (in different files)
        /// </summary>
        /// <param name="fileName">A name for the file to use in the App Data Directory</param>
        /// <exception cref="ArgumentNullException">File name was null or empty</exception>
        public CoRecentDocumentListPersistence(string fileName)
        {
            // The name is what GetAppDataFileStream opens, so a null or empty name is rejected
            // before any read or write can use it.
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException(fileName, "Recent Document file name must be set.");
            }

            _fileName = fileName;
        }

        /// <summary>
        /// Trys to close the xml writer. If an exception will be throwen we only log this for analysis.
        /// </summary>
        /// <param name="xmlWriter">Xml writer to close</param>
        private static void TryCloseXmlWriter(XmlWriter xmlWriter)
        {
            // A null writer means XmlWriter.Create was never reached, so there is nothing to
            // close. A failure on close is logged and swallowed so the caller's finally block can
            // still close the file stream.
            if (xmlWriter == null)
            {
                return;
            }

            try
            {
                xmlWriter.Close();
            }
            catch (Exception caught)
            {
                CoLogger.Write("Could not close xml writer on recent documents persistence", caught, CoLogger.Severity.Error);
            }
        }

        /// <summary>
        /// Parses a given xml document to a list of RecentDocumentInfo.
        /// </summary>
        /// <param name="xmlDoc">"Xml document to parse"</param>
        private RecentList<CoRecentDocumentInfo> DeserializeXml(XmlDocument xmlDoc)
        {
            RecentList<CoRecentDocumentInfo> documentInfoList;

            // MaxElements sets the list capacity. A missing node, or a value GetValueNodeAsInt
            // cannot read as an integer, falls back to GetDefaultRecentListSize, so a file saved
            // without it still loads.
            XmlNode maxElementsNode = CoUtils.GetNode("MaxElements", xmlDoc.DocumentElement);
            if (maxElementsNode == null)
            {
                documentInfoList = new RecentList<CoRecentDocumentInfo>(CoRecentDocumentUtil.GetDefaultRecentListSize(), _recentListEqualityPredicate);
            }
            else if (maxElementsNode.GetValueNodeAsInt(out int maxElements))
            {
                documentInfoList = new RecentList<CoRecentDocumentInfo>(maxElements, _recentListEqualityPredicate);
            }
            else
            {
                documentInfoList = new RecentList<CoRecentDocumentInfo>(CoRecentDocumentUtil.GetDefaultRecentListSize(), _recentListEqualityPredicate);
            }

            var resultList = new List<CoRecentDocumentInfo>();
            XmlNodeList nodeList = null;
            try
            {
                // A failure selecting the DocumentInfo nodes is logged and leaves nodeList null.
                // The method then returns an empty list that still has its capacity.
                nodeList = xmlDoc.DocumentElement.SelectNodes("DocumentInfo");
            }

            catch (Exception caught)
            {
                CoLogger.Write(caught, CoLogger.Severity.Error);
            }

            if (nodeList != null)
            {
                foreach (XmlNode documentInfoNode in nodeList)
                {
                    // Entries that ReadDocumentInfo rejects come back null and are skipped, so one
                    // bad entry does not stop the rest from loading.
                    var documentInfo = ReadDocumentInfo(documentInfoNode);
                    if (documentInfo != null)
                    {
                        resultList.Add(documentInfo);
                    }
                }
            }

            // Entries are handed to the list from last to first: file order A, B, C is added as C,
            // B, A. Where each one ends up is decided by RecentList.Add.
            for (int i = (resultList.Count - 1); i > -1; i--)
            {
                documentInfoList.Add(resultList[i]);
            }

            return documentInfoList;
        }

        /// <summary>
        /// Reads a RecentDocumentInfo from an xml node.
        /// </summary>
        /// <param name="documentInfoNode">Xml node containing document info</param>
        /// <returns>RecentDocumentInfo object filled with data that was pre-filled in the given xml node.</returns>
        private static CoRecentDocumentInfo ReadDocumentInfo(XmlNode documentInfoNode)
        {
            // All four values are read before the check, but only DocumentId must be non-blank.
            // Name, browsing type and extension may be absent.
            string documentId = documentInfoNode.GetNodeValueAsString("DocumentId");
            string documentName = documentInfoNode.GetNodeValueAsString("DocumentName");
            string browsingType = documentInfoNode.GetNodeValueAsString("BrowsingType");
            string documentExtension = documentInfoNode.GetNodeValueAsString("DocumentExtension");
            if (string.IsNullOrWhiteSpace(documentId))
            {
                return null;
            }

            // The system info is built in stages. ReadSystemInfo creates it and fills the common
            // fields. The BW and HTTP readers fill their extra fields and get null from the as
            // cast when the type does not match. A BOE system must also pass ReadBipSystemInfo,
            // and a null result from it drops the whole entry.
            XmlNode systemInfoNode = CoUtils.GetNode("SystemInfo", documentInfoNode);
            ISystemInfo systemInfo = ReadSystemInfo(systemInfoNode);
            CoRecentDataSourceListPersistence.ReadBwSystemInfo(systemInfoNode, systemInfo as IBwRfcSystemInfo);
            CoRecentDataSourceListPersistence.ReadHttpSystemInfo(systemInfoNode, systemInfo as CoHttpSystemInfo);
            if (systemInfo is CoBoeSystemInfo bipSystemInfo)
            {
                systemInfo = ReadBipSystemInfo(CoUtils.GetNode("BoeInfo", systemInfoNode), bipSystemInfo);
            }

            // A missing or incomplete SystemInfo or BoeInfo ends here, so an entry is only
            // returned with a system attached.
            if (systemInfo == null)
            {
                return null;
            }

            CoRecentDocumentInfo documentInfo = new CoRecentDocumentInfo(documentId, documentName, documentExtension, systemInfo);
            if (!string.IsNullOrWhiteSpace(browsingType))
            {
                documentInfo.BrowsingType = browsingType; // just assign if we have a value in the file, otherwise let it initialized with ""
            }

            return documentInfo;
        }

        /// <summary>
        /// Reads the BIP system info from an xml node.
        /// </summary>
        /// <param name="bipInfoNode">Xml node containing bip info</param>
        /// <param name="systemInfo">Contains the base system infos</param>
        /// <returns>BipSystemInfo object filled with data that was pre-filled in the given xml node.</returns>
        private static CoBoeSystemInfo ReadBipSystemInfo(XmlNode bipInfoNode, CoBoeSystemInfo systemInfo)
        {
            // Without a BoeInfo node the BOE details cannot be rebuilt, and the null result makes
            // ReadDocumentInfo drop the document.
            if (bipInfoNode == null)
            {
                return null;
            }

            string port = bipInfoNode.GetNodeValueAsString("Port");
            string hostname = bipInfoNode.GetNodeValueAsString("Hostname");
            string supportsSso = bipInfoNode.GetNodeValueAsString("SupportsSso");
            string useSso = bipInfoNode.GetNodeValueAsString("UseSso");
            string scheme = bipInfoNode.GetNodeValueAsString("Scheme");
            string authentication = bipInfoNode.GetNodeValueAsString("LastUsedAuthentication"); // note this has the old name LastUsedAuthentication
            string sessionServiceUrl = bipInfoNode.GetNodeValueAsString("SessionServiceUrl");
            XmlNode cmsChild = bipInfoNode.GetChildNode("CMSNames");
            IList<string> cmsList = cmsChild == null ? null : cmsChild.GetChildNodeValuesAsList<string>();

            // Every field except Port and CMSNames must be present and non-blank. If any is
            // missing, the system is rejected as a whole rather than partly filled.
            if (!string.IsNullOrWhiteSpace(hostname) &&
                !string.IsNullOrWhiteSpace(supportsSso) &&
                !string.IsNullOrWhiteSpace(useSso) &&
                !string.IsNullOrWhiteSpace(scheme) &&
                !string.IsNullOrWhiteSpace(authentication) &&
                !string.IsNullOrWhiteSpace(sessionServiceUrl)
                )
            {
                // bool.Parse accepts only "True" or "False", ignoring case and surrounding white
                // space, which matches what bool.ToString writes in Persist. Any other text
                // throws, is logged, and yields null; fields assigned before the failing line stay
                // set on the object, but it is not returned.
                try
                {
                    systemInfo.Port = port;
                    systemInfo.Hostname = hostname;
                    systemInfo.SupportsSso = bool.Parse(supportsSso);
                    systemInfo.UseSso = bool.Parse(useSso);
                    systemInfo.Scheme = scheme;
                    systemInfo.SessionServiceUrl = sessionServiceUrl;
                    systemInfo.LastUsedAuthentication = authentication;
                    // Names are added only when CMSNames had at least one child value. A missing
                    // or empty node leaves the system's CMS list as it was.
                    if (cmsList != null && cmsList.Count > 0)
                    {
                        systemInfo.AddCmsSystems(cmsList);
                    }
                }
                catch (Exception caught)
                {
                    CoLogger.Write("Exception in ReadBipSystemInfo", caught, CoLogger.Severity.Error);
                    return null;
                }
            }
            else
            {
                return null;
            }

            return systemInfo;
        }

        /// <summary>
        /// Reads the system info from an xml node.
        /// </summary>
        /// <param name="systemInfoNode">Xml node containing system info</param>
        /// <returns>ISystemInfo object filled with data that was pre-filled in the given xml node.</returns>
        private static ISystemInfo ReadSystemInfo(XmlNode systemInfoNode)
        {
            if (systemInfoNode == null)
            {
                return null;
            }

            // SystemType holds the enum name that Persist writes with ToString. It is handed to
            // SystemInfoCreator to create the object the fields below are written into.
            ISystemInfo systemInfo = SystemInfoCreator.GetSystemInfoByType(systemInfoNode.GetNodeValueAsString("SystemType"));
            var systemId = systemInfoNode.GetNodeValueAsString("SystemId");
            var systemName = systemInfoNode.GetNodeValueAsString("SystemName");
            var runtimeId = systemInfoNode.GetNodeValueAsString("RuntimeId");
            var ssoEnabled = systemInfoNode.GetNodeValueAsString("SsoEnabled");
            var isBoeDataSource = systemInfoNode.GetNodeValueAsString("IsBoeDataSource");
            var boeId = systemInfoNode.GetNodeValueAsString("BoeID");
            var boeId2 = systemInfoNode.GetNodeValueAsString("BoeID2");
            // SystemId, RuntimeId, SsoEnabled and IsBoeDataSource are required; SystemName and
            // both BOE ids are optional. A missing or non-numeric BoeID2 becomes BoeId 0. Any
            // exception while assigning is logged and turns into a null result.
            if (!string.IsNullOrWhiteSpace(systemId) &&
                !string.IsNullOrWhiteSpace(runtimeId) &&
                !string.IsNullOrWhiteSpace(ssoEnabled) &&
                !string.IsNullOrWhiteSpace(isBoeDataSource))
            {
                try
                {
                    systemInfo.SystemId = systemId;
                    systemInfo.SystemName = systemName;
                    systemInfo.RuntimeId = runtimeId;
                    systemInfo.SsoEnabled = ssoEnabled.ToBool();
                    systemInfo.IsBoeDataSource = isBoeDataSource.ToBool();
                    systemInfo.BoeCuid = boeId;
                    systemInfo.BoeId = int.TryParse(boeId2, out int id) ? id : 0;

                    // BW RFC systems get their extra fields read from this same SystemInfo node.
                    if (systemInfo is IBwRfcSystemInfo bwSystemInfo)
                    {
                        CoRecentDataSourceListPersistence.ReadBwSystemInfo(systemInfoNode, bwSystemInfo);
                    }
                }
                catch (Exception caught)
                {
                    CoLogger.Write("Exception in ReadSystemInfo", caught, CoLogger.Severity.Error);
                    return null;
                }
            }
            else
            {
                return null;
            }

            return systemInfo;
        }

        /// <summary>
        /// Writes recent document list to the xml file
        /// </summary>
        /// <param name="recentDocList">Recent document list to be saved</param>
        public void Persist(RecentList<CoRecentDocumentInfo> recentDocList)
        {
            // FileMode.Create replaces any existing file, so each call rewrites the whole list
            // rather than appending. If the stream cannot be opened, the error is logged and
            // nothing is written.
            FileStream fileStream = null;
            try
            {
                fileStream = CoSettingsService.GetAppDataFileStream(_fileName, FileMode.Create, FileAccess.Write);
            }

            catch (Exception caught)
            {
                CoLogger.Write("Could not open App Data File Stream for recent documents (Persist)", caught, CoLogger.Severity.Error);
            }

            if (fileStream is null)
            {
                return;
            }

            XmlWriter xmlWriter = null;
            try
            {
                var xmlFormattingOptions = new XmlWriterSettings
                {
                    OmitXmlDeclaration = true,
                    Indent = true
                };

                // By default a writer from XmlWriter.Create leaves the underlying stream open when
                // it closes, which is why the finally block closes the writer and then the stream.
                xmlWriter = XmlWriter.Create(fileStream, xmlFormattingOptions);

                xmlWriter.WriteStartElement("RecentDocumentsInfoList");
                // MaxElements comes first so DeserializeXml can size the list before reading
                // entries. Every element name written here has to match the name the Read methods
                // look up.
                xmlWriter.WriteElementString("MaxElements", recentDocList.MaxElements.ToString());
                foreach (CoRecentDocumentInfo documentInfo in recentDocList)
                {
                    xmlWriter.WriteStartElement("DocumentInfo");
                    xmlWriter.WriteElementString("DocumentId", documentInfo.DocumentId);
                    xmlWriter.WriteElementString("DocumentName", documentInfo.DocumentName);
                    // Optional values are written only when present. On load, a missing
                    // BrowsingType leaves the empty-string default set by the CoRecentDocumentInfo
                    // constructor.
                    xmlWriter.WriteElementStringIfNotEmpty("DocumentExtension", documentInfo.DocumentExtension);

                    // just write browsing type if not empty
                    if (!string.IsNullOrEmpty(documentInfo.BrowsingType))
                    {
                        xmlWriter.WriteElementString("BrowsingType", documentInfo.BrowsingType);
                    }

                    // An entry without SystemInfo gets no SystemInfo element, and ReadDocumentInfo
                    // keeps an entry only when it can build a system for it.
                    if (documentInfo.SystemInfo != null)
                    {
                        xmlWriter.WriteStartElement("SystemInfo");
                        xmlWriter.WriteElementString("SystemId", documentInfo.SystemInfo.SystemId);
                        xmlWriter.WriteElementString("SystemName", documentInfo.SystemInfo.SystemName);
                        // SystemType is stored as the enum name so ReadSystemInfo can recreate the
                        // same kind of system info. Booleans and BoeId are stored with ToString
                        // and parsed back on load.
                        xmlWriter.WriteElementString("SystemType", documentInfo.SystemInfo.SystemType.ToString());
                        xmlWriter.WriteElementString("RuntimeId", documentInfo.SystemInfo.RuntimeId);
                        xmlWriter.WriteElementString("SsoEnabled", documentInfo.SystemInfo.SsoEnabled.ToString());
                        xmlWriter.WriteElementString("IsBoeDataSource", documentInfo.SystemInfo.IsBoeDataSource.ToString());
                        xmlWriter.WriteElementString("BoeID", documentInfo.SystemInfo.BoeCuid);
                        xmlWriter.WriteElementString("BoeID2", documentInfo.SystemInfo.BoeId.ToString());
                        ISystemInfo systemInfo = documentInfo.SystemInfo;
                        // WriteBwElements receives every system info, while WriteHttpElements
                        // receives null unless the system is a CoHttpSystemInfo. These mirror the
                        // two readers called in ReadDocumentInfo.
                        CoRecentDataSourceListPersistence.WriteBwElements(xmlWriter, systemInfo);
                        CoRecentDataSourceListPersistence.WriteHttpElements(xmlWriter, systemInfo as CoHttpSystemInfo);
                        if (systemInfo is CoBoeSystemInfo bipSysInfo)
                        {
                            xmlWriter.WriteStartElement("BoeInfo");
                            xmlWriter.WriteElementString("Port", bipSysInfo.Port);
                            xmlWriter.WriteElementString("Hostname", bipSysInfo.Hostname);
                            xmlWriter.WriteElementString("Scheme", bipSysInfo.Scheme);
                            xmlWriter.WriteElementString("SessionServiceUrl", bipSysInfo.SessionServiceUrl);

                            // Note we keep LastUsedAuthentication naming here to make it directly compatible with 1.2.0
                            xmlWriter.WriteElementString("LastUsedAuthentication", bipSysInfo.LastUsedAuthentication);

                            xmlWriter.WriteElementString("SupportsSso", bipSysInfo.SupportsSso.ToString());
                            xmlWriter.WriteElementString("UseSso", bipSysInfo.UseSso.ToString());
                            // CMSNames is written for every BOE system, empty when there are no
                            // names, with one "string" child element per name. ReadBipSystemInfo
                            // reads those children back as a list.
                            xmlWriter.WriteStartElement("CMSNames");
                            if (bipSysInfo.CMSNames != null)
                            {
                                foreach (string cmsName in bipSysInfo.CMSNames)
                                {
                                    xmlWriter.WriteElementString("string", cmsName);
                                }
                            }

                            // The end calls close elements in reverse order: CMSNames, then
                            // BoeInfo, then SystemInfo, then DocumentInfo, and the root after the
                            // loop.
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteEndElement();
                        }

                        xmlWriter.WriteEndElement();
                    }

                    xmlWriter.WriteEndElement();
                }

                xmlWriter.WriteEndElement();
            }
            catch (Exception caught)
            {
                // A failure while writing is logged and not rethrown. The finally block still
                // closes the writer before the stream so buffered XML reaches the file first.
                CoLogger.Write("Could not persist recent documents", caught, CoLogger.Severity.Error);
            }
            finally
            {
                TryCloseXmlWriter(xmlWriter);
                fileStream?.Close();
            }
        }

        /// <summary>
        /// Reads data from a persisted file.
        /// </summary>
        /// <returns>List with RecentDocumentInfo objects.</returns>
        public RecentList<CoRecentDocumentInfo> Load()
        {
            // Open file
            FileStream loadFileStream = null;
            RecentList<CoRecentDocumentInfo> recentList = null;

            try
            {
                // OpenOrCreate leaves an empty file when none existed. Such a file has length zero
                // and is not parsed, so Load returns null for it.
                loadFileStream = CoSettingsService.GetAppDataFileStream(_fileName, FileMode.OpenOrCreate, FileAccess.Read);
            }

            catch (Exception caught)
            {
                CoLogger.Write("Could not open App Data File Stream for recent documents", caught, CoLogger.Severity.Error);
            }

            if (loadFileStream is null)
            {
                // The user file stream is tried only when the app data stream could not be opened.
                // Only SecurityException and IsolatedStorageException are caught here; any other
                // exception leaves Load.
                try
                {
                    loadFileStream = CoSettingsService.GetUserFileStream(_fileName, FileMode.OpenOrCreate, FileAccess.Read);
                }
                catch (SecurityException caught)
                {
                    CoLogger.Write("Could not open User File Stream for recent documents", caught, CoLogger.Severity.Error);
                }
                catch (IsolatedStorageException caught)
                {
                    CoLogger.Write("Exception on recent documents persistence", caught, CoLogger.Severity.Error);
                }
            }

            // With no stream at all the caller gets null, the same result as for an empty or
            // unreadable file.
            if (loadFileStream is null)
            {
                return null;
            }

            try
            {
                // An empty file is skipped rather than parsed, since XmlDocument.Load throws on a
                // document with no root element.
                if (loadFileStream.Length > 0)
                {
                    var loadXmlDoc = new XmlDocument();
                    // The reader comes from FortifiedXmlReaderFactory and is disposed as soon as
                    // the document is loaded. The stream itself is closed in the finally block.
                    using (XmlReader xmlReader = FortifiedXmlReaderFactory.Create(loadFileStream))
                    {
                        loadXmlDoc.Load(xmlReader);
                    }

                    recentList = DeserializeXml(loadXmlDoc);
                }
            }
            catch (Exception caught)
            {
                // Parse and deserialize errors are logged and leave recentList null, so a corrupt
                // file behaves like a missing one.
                CoLogger.Write("Could not load / deserialize recent documents", caught, CoLogger.Severity.Error);
            }
            finally
            {
                loadFileStream.Close();
            }

            return recentList;
        }
    }
}
