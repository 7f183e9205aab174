using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DrameVel.Cof.Framework.Utilities;
using Microsoft.Win32;
using System.IO;

using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;

namespace dramevel.ip.bi.pioneer.core.Connections
{
    public class LegacyDataSourceHelper
    {
        private const string FILE_SYSTEMS_FILE_NAME = "FileSystems.xml";

        #region public methods

        /// <summary>
        /// This returns a list of local HANA ODBC systems in the registry.
        /// </summary>
        /// <returns>A list of ISystemInfo of local HANA ODBC systems.</returns>
        public List<ISystemInfo> GetLocalOdbcHanaSystems()
        {
            List<ISystemInfo> result = GetLocalHanaSystemsFromRegistry();

            return result;
        }

        /// <summary>
        /// This returns true if the HANA ODBC driver is installed on the machine. Else false.
        /// </summary>
        /// <returns>A boolean - true if HANA driver is installed. Else false.</returns>
        public static bool IsHanaDriverInstalled()
        {
            bool result = false;
            string hanaDriverName, hanaDriverFilePath;
            GetHanaDriverNameAndPath(out hanaDriverName, out hanaDriverFilePath);

            // An installed driver needs a named ODBCINST.INI entry, a "Driver" string value, and
            // that file present on disk; a missing or non-string value counts as not installed.
            if (!string.IsNullOrEmpty(hanaDriverName) && !string.IsNullOrEmpty(hanaDriverFilePath) && System.IO.File.Exists(hanaDriverFilePath))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// This method compares 2 local registry HANA ODBC system info objects and returns whether they are equal or not.
        /// </summary>
        /// <param name="iSysInfo1">The system info whose properties are checked against iSysInfo2.</param>
        /// <param name="iSysInfo2">The system info whose properties are used to compare against iSysInfo1.</param>
        /// <returns>true if both of the input system infos have the same name, description, server node, SSO flag and user specific flag, else false.</returns>
        public static bool HaveEqualProperties(IDeprecatedHanaOdbcSystemInfo iSysInfo1, IDeprecatedHanaOdbcSystemInfo iSysInfo2)
        {
            if (iSysInfo1 == null || iSysInfo2 == null)
            {
                return false;
            }
            else
            {
                // Null names, descriptions or server nodes on the first argument make the result
                // false even when both sides are null, so two entries lacking a field never
                // compare equal.
                return iSysInfo1.SystemName != null && iSysInfo1.SystemName.Equals(iSysInfo2.SystemName) 
                    && iSysInfo1.SystemDescription != null && iSysInfo1.SystemDescription.Equals(iSysInfo2.SystemDescription)
                    && iSysInfo1.ServerNode != null && iSysInfo1.ServerNode.Equals(iSysInfo2.ServerNode)
                    && iSysInfo1.SsoClientEnabled == iSysInfo2.SsoClientEnabled
                    && iSysInfo1.IsCurrentUserSpecific == iSysInfo2.IsCurrentUserSpecific;
            }
        }

        #endregion

        #region private methods

        private static void GetHanaDriverNameAndPath(out string oName, out string oPath)
        {
            oName = null;
            oPath = null;
            RegistryKey localMachineRegKey = Registry.LocalMachine;
            RegistryKey odbcinstiniRegKey = localMachineRegKey.OpenSubKey("Software\\ODBC\\ODBCINST.INI");

            if (odbcinstiniRegKey != null)
            {
                string[] odbcinstiniRegKeySubKeyNames = odbcinstiniRegKey.GetSubKeyNames();

                foreach (string subKeyName in odbcinstiniRegKeySubKeyNames)
                {
                    // The first driver entry whose name contains "hdbodbc" in any case wins; later
                    // matches are ignored.
                    if (subKeyName.ToLower().Contains("hdbodbc"))
                    {
                        oName = subKeyName;
                        break;
                    }
                }
            }

            if (!string.IsNullOrEmpty(oName))
            {
                // Reached only when a driver name was found, which implies odbcinstiniRegKey was
                // opened, so it is not null here.
                RegistryKey driverRegKey = odbcinstiniRegKey.OpenSubKey(oName);
                if (driverRegKey != null)
                {
                    oPath = driverRegKey.GetValue("Driver") as string;
                }
            }
        }

        private List<ISystemInfo> GetLocalHanaSystemsFromRegistry()
        {
            List<ISystemInfo> result = new List<ISystemInfo>();
            RegistryKey regKey = Registry.LocalMachine;
            // Machine-wide DSNs come first, then per-user ones flagged as user specific; a name
            // present in both hives yields two entries.
            result.AddRange(GetLocalHanaDsns(regKey, false));
            // also access the current user specific ODBC location
            regKey = Registry.CurrentUser;
            result.AddRange(GetLocalHanaDsns(regKey, true));

            return result;
        }

        private IDeprecatedHanaOdbcSystemInfo[] GetLocalHanaDsns(RegistryKey iRegBase, bool iFlagAsCurrentUserSpecific)
        {
            List<IDeprecatedHanaOdbcSystemInfo> hanaOdbcystemInfos = new List<IDeprecatedHanaOdbcSystemInfo>();

            RegistryKey dsnRegKey = iRegBase.OpenSubKey("Software\\ODBC\\ODBC.INI\\ODBC Data Sources");

            if (dsnRegKey != null)
            {
                string[] dsVals = dsnRegKey.GetValueNames();
                foreach (string dsName in dsVals)
                {
                    // A value whose data is null would throw here; every value name under "ODBC
                    // Data Sources" is expected to carry the driver name as its data, matched
                    // case-insensitively on "hdbodbc".
                    if (dsnRegKey.GetValue(dsName).ToString().ToLower().Contains("hdbodbc"))
                    {
                        RegistryKey dsRegKey = iRegBase.OpenSubKey("Software\\ODBC\\ODBC.INI\\" + dsName);
                        if (dsRegKey != null)
                        {
                            IDeprecatedHanaOdbcSystemInfo hanaOdbcystemInfo = new CoHanaOdbcSystemInfo();

                            hanaOdbcystemInfo.SystemName = dsName;
                            // Defaults the description to the DSN name so it stays non-null when
                            // no "Description" value exists.
                            hanaOdbcystemInfo.SystemDescription = dsName;

                            //Take the system id from server node
                            if (dsRegKey.GetValue("ServerNode") != null)
                            {
                                hanaOdbcystemInfo.ServerNode = dsRegKey.GetValue("ServerNode").ToString();
                                // The server node doubles as the system id, so two DSNs pointing
                                // at the same node share an id.
                                hanaOdbcystemInfo.SystemId = hanaOdbcystemInfo.ServerNode;
                            }
                            else
                            {
                                // One matching DSN without a ServerNode aborts the whole scan, so
                                // no systems from this hive or the remaining hives are returned.
                                throw new ArgumentNullException("No ServerNode entry found in ODBC datasource " + dsName);
                            }

                            // As Description is not required we do not read it separately
                            if (dsRegKey.GetValue("Description") != null)
                            {
                                hanaOdbcystemInfo.SystemDescription = dsRegKey.GetValue("Description").ToString();
                            }

                            // 1) To Check whether SSO is enabled we check for "SSO" key 
                            // 2) Only string values will be considered as consistent to the R layer implementation and the undocumented behaviour
                            // 3) The undocumented behaviour considers that the values used are only "1" and "0" as "SQLGetPrivateProfileString" checks {TRUE} and
                            //		{FALSE}, which are comparable to 1 and 0
                            // 4) Thus only "1" and "0" will be considered as valid bool values
                            bool ssoClientEnabled = false;
                            var ssoSettingValue = dsRegKey.GetValue("SSO");

                            // Only REG_SZ-style string values count; a DWORD 1 under "SSO" leaves
                            // SSO disabled. "1" enables it, "true"/"True" also enable it through
                            // bool.TryParse, and anything else, including "0", leaves it false.
                            if (ssoSettingValue is string)
                            {
                                string ssoString = ((string)ssoSettingValue).Trim();
                                if (ssoString == "1")
                                {
                                    ssoClientEnabled = true;
                                }
                                else
                                {
                                    bool.TryParse(ssoString, out ssoClientEnabled);
                                }
                            }

                            hanaOdbcystemInfo.SsoClientEnabled = ssoClientEnabled;
                            if (iFlagAsCurrentUserSpecific)
                            {
                                hanaOdbcystemInfo.IsCurrentUserSpecific = true;
                            }                            

                            hanaOdbcystemInfos.Add(hanaOdbcystemInfo);
                        }
                    }
                }
            }
            try
            {
                // Runs even when the "ODBC Data Sources" key is missing; then dsnRegKey is null,
                // the call throws and the empty catch swallows it, leaving an empty array as the
                // result.
                dsnRegKey.Close();//just kind of a workaround for a lock which a multithreaded application at clientserver connection probably causes
            }
            catch { }//could not close - nevermind

            return hanaOdbcystemInfos.ToArray();
        }

        public List<ISystemInfo> GetLocalFileCSVSystems()
        {
            List<IFileCsvSystemInfo> fileSystemInfos = null;

            string configFilePath = Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), FILE_SYSTEMS_FILE_NAME);

            // File.OpenText throws when the settings file is absent; callers can check
            // GetFileNodeEnablement first.
            string fileSystemCfgData = GetXmlContentFromDefinitionFile(configFilePath);

            fileSystemInfos = GetFileCSVSystemsFromString(fileSystemCfgData);

            IFileCsvSystemInfo csvCurrentWorkbookSystemInfo = new CoFileCsvSystemInfo("CurrentWorkbook");
            csvCurrentWorkbookSystemInfo.SystemDescription = "Current Workbook";
            csvCurrentWorkbookSystemInfo.SystemId = "CURRENTWORKBOOK";
            csvCurrentWorkbookSystemInfo.SystemName = "CURRENTWORKBOOK";
            csvCurrentWorkbookSystemInfo.isCurrentWorkbook = true;
            // The runtime id is assigned before the list is checked, so it is set even when the
            // list is null and the entry is discarded.
            CrSession.Instance.GetConnectionManager().SetSystemRuntimeId(csvCurrentWorkbookSystemInfo);
            // A null list means the settings file failed to parse; the workbook entry is added
            // only to a successfully read list, so parse failures return null rather than a
            // workbook-only list.
            if (fileSystemInfos != null)
            {
                fileSystemInfos.Add(csvCurrentWorkbookSystemInfo);//ensure that this system can be found later on when importing/updating
            }

            if (fileSystemInfos != null)
            {
                return fileSystemInfos.ConvertAll(x => (ISystemInfo)x);
            }
            else
                return null;
        }

        public bool GetFileNodeEnablement()
        {
            string configFilePath = Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), FILE_SYSTEMS_FILE_NAME);
            return System.IO.File.Exists(configFilePath);
        }

        private string GetXmlContentFromDefinitionFile(string iConfigFileFullName)
        {
            string xmlData = "";
            using (StreamReader sr = System.IO.File.OpenText(iConfigFileFullName))
            {
                xmlData = sr.ReadToEnd();
            }
            return xmlData;
        }

        private List<IFileCsvSystemInfo> GetFileCSVSystemsFromString(string iSerializedFileSystems)
        {
            List<IFileCsvSystemInfo> fileCSVSystems = new List<IFileCsvSystemInfo>();

            // An empty settings file gives an empty list rather than null, so the workbook entry
            // is still added by the caller.
            if (String.IsNullOrEmpty(iSerializedFileSystems))
            {
                return fileCSVSystems;
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                using (XmlReader reader = FortifiedXmlReaderFactory.Create(new StringReader(iSerializedFileSystems)))
                {
                    doc.Load(reader);
                }

                XmlNodeList nodeList = doc.GetElementsByTagName("SystemInfo");
                foreach (XmlNode node in nodeList)
                {
                    IFileCsvSystemInfo fileCsvSystemInfo = new CoFileCsvSystemInfo();
                    fileCsvSystemInfo.Deserialize(node);
                    fileCSVSystems.Add(fileCsvSystemInfo);
                    // The id is assigned after Deserialize so it reflects the loaded properties.
                    CrSession.Instance.GetConnectionManager().SetSystemRuntimeId(fileCsvSystemInfo);
                }
            }
            catch (Exception ex)
            {
                // Any parse or deserialize error discards entries already read and signals failure
                // with null instead of a partial list.
                fileCSVSystems = null;
                CoLogger.Write("Error while reading File systems from directory", ex, CoLogger.Severity.Error, null, false);
            }
            return fileCSVSystems;
        }

        #endregion
    }
}
