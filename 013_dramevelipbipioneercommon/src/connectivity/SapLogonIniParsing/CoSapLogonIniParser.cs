/*
 * Turns the parsed logon INI content into a list of system-info objects. ParseIniFile runs the
 * base class steps in a fixed order: it prepares the dictionary, parses the content, then reads
 * each single-system section. Each section becomes one CoBwRfcSystemInfo built from its INI
 * values.
 */
using DrameVel.Cof.ConnectionService.BusinessWarehouse.SapLogonIniParsing;
using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.common.Connectivity.SapLogonIniParsing
{
    public class CoSapLogonIniParser : SapLogonIniParserBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoSapLogonIniParser"/> class.
        /// </summary>
        /// <param name="fileContentLoader">The file content loader.</param>
        public CoSapLogonIniParser(IFileContentLoader fileContentLoader) : base(fileContentLoader)
        {
        }

        /// <summary>
        /// The order matters: CreateSystemInfoList reads values that exist only after
        /// InitMasterDictionary and PerformParsing have run.
        /// </summary>
        public List<IBwRfcSystemInfo> ParseIniFile()
        {
            InitMasterDictionary();
            PerformParsing();

            return CreateSystemInfoList();
        }

        private List<IBwRfcSystemInfo> CreateSystemInfoList()
        {
            var systemInfoList = new List<IBwRfcSystemInfo>();

            // The list holds one entry per section key, in key order, even when none of the
            // section's values are present.
            foreach (var iniSectionKey in _singleSystemKeys)
            {
                var systemInformation = new global::dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBwRfcSystemInfo();

                var value = GetIniValue(iniSectionKey, "MSSysName");
                // A missing INI value returns null and leaves that property at its default. The
                // same pattern repeats for every key below.
                if (value != null)
                    systemInformation.SystemId = value;

                value = GetIniValue(iniSectionKey, "Server");
                if (value != null)
                    systemInformation.ServerGroup = value;

                value = GetIniValue(iniSectionKey, "MSSrvName");
                if (value != null)
                    systemInformation.MessageServerName = value;
                
                // The "Database" entry supplies the system number, and "Server" above supplies the
                // server group.
                value = GetIniValue(iniSectionKey, "Database");
                if (value != null)
                    systemInformation.SystemNumber = value;

                value = GetIniValue(iniSectionKey, "Origin");
                if (value != null)
                    systemInformation.Origin = value;
                
                value = GetIniValue(iniSectionKey, "SncName");
                if (value != null)
                    systemInformation.SncPartnerName = value;
                
                value = GetIniValue(iniSectionKey, "SncChoice");
                if (value != null)
                    systemInformation.SncQuality = value;
                
                value = GetIniValue(iniSectionKey, "Description");
                if (value != null)
                    systemInformation.SystemDescription =
                        value; 
                
                value = GetIniValue(iniSectionKey, "SncNoSSO");
                if (value != null)
                    systemInformation.SncNoSso =
                        value.ToBool();

                value = GetIniValue(iniSectionKey, "Router");
                if (value != null)
                    systemInformation.SapRouter = value;

                value = GetIniValue(iniSectionKey, "MSSrvPort");
                if (value != null)
                    systemInformation.MessageServerService = value;


                // workaround to make BIDS and BMs work as before.
                systemInformation.SystemName = systemInformation.SystemDescription;
                

                systemInfoList.Add(systemInformation);
            }
            return systemInfoList;
        }
    }
}
