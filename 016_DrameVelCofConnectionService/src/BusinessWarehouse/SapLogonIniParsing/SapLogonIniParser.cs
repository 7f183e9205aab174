using System.Collections.Generic;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Rfc;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.SapLogonIniParsing
{
    /// <summary>
    /// Reads and interprets the parsed saplogon.ini
    /// </summary>
    internal class SapLogonIniParser : SapLogonIniParserBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a sap logon ini parser with file content loader for saplogon.ini
        /// </summary>
        /// <param name="fileContentLoader">file content loader</param>
        public SapLogonIniParser(IFileContentLoader fileContentLoader)
            : base(fileContentLoader)
        {
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Parses the ini file retrieved by the file content loader
        /// </summary>
        /// <returns>A list of <see cref="RfcDestination"/></returns>
        public List<RfcDestination> ParseIniFile()
        {
            // The steps must run in this order. The dictionary must exist before parsing, and the
            // list is built from the parsed keys.
            InitMasterDictionary();
            PerformParsing();
            return CreateSystemInfoList();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Fills a list of <see cref="RfcDestination"/> with the parsed saplogon.ini parameters
        /// </summary>
        private List<RfcDestination> CreateSystemInfoList()
        {
            var lSystemInfo = new List<RfcDestination>();
            // One destination is built per system key. A key with no values still yields a
            // destination with only defaults.
            foreach (string id in _singleSystemKeys)
            {
                var tmpSI = new RfcDestination();
                // Each setter runs only for non-null values, so missing ini keys keep the
                // RfcDestination defaults rather than being overwritten with null.
                string value = GetIniValue(id, "MSSysName");
                if (value != null)
                {
                    tmpSI.SystemId = value;
                }

                value = GetIniValue(id, "Server");
                if (value != null)
                {
                    tmpSI.ServerGroup = value;
                }

                value = GetIniValue(id, "MSSrvName");
                if (value != null)
                {
                    tmpSI.MessageServerName = value;
                }

                // The ini key "Database" holds the system number.
                value = GetIniValue(id, "Database"); //system number
                if (value != null)
                {
                    tmpSI.SystemNumber = value;
                }

                value = GetIniValue(id, "Origin");
                if (value != null)
                {
                    tmpSI.Origin = value;
                }

                value = GetIniValue(id, "SncName");
                if (value != null)
                {
                    tmpSI.SncPartnerName = value;
                }

                value = GetIniValue(id, "SncChoice");
                if (value != null)
                {
                    tmpSI.SncQuality = value;
                }

                value = GetIniValue(id, "Description");
                if (value != null)
                {
                    tmpSI.Description = value;
                }

                value = GetIniValue(id, "SncNoSSO");
                if (value != null)
                {
                    tmpSI.SncNoSso = value;
                }

                value = GetIniValue(id, "Router");
                if (value != null)
                {
                    tmpSI.SapRouter = value;
                }

                value = GetIniValue(id, "MSSrvPort");
                if (value != null)
                {
                    tmpSI.MessageServerService = value;
                }

                // Workaround:
                // supplement missing data, because parsing of sapsysinf.ini does not work proper.
                tmpSI.Name = tmpSI.Description;
                lSystemInfo.Add(tmpSI);
            }
            return lSystemInfo;
        }
        #endregion
    }
}
