/*
 * Logs on to the backend system behind a workbook data source from a worksheet function. Execute
 * validates the alias and gathers client, credentials and language into a dictionary keyed by
 * connection parameter names. It can optionally swap the data source's system info for the one
 * looked up by system ID. CreateConnectionInfo then turns the dictionary into a connection info
 * for the connection manager. Validation errors and logon or connection failures set a last error
 * and return false, while other exceptions reach the caller.
 */
using System;

using System.Collections.Generic;
using System.Windows;

using dramevel.ip.bi.bics;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.core.services;
using dramevel.ip.bi.pioneer.core.utils;

using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

using crEx = dramevel.ip.bi.pioneer.core.exceptions.CrExceptionHelper.ApiErrorNumber;

namespace BiExcelBase.formulas
{
    public class SapLogon : SapVbaBase
    {        

        /// <summary>
        /// Returns the connection manager's Connect result on success and false otherwise. Empty
        /// arguments are simply left out of the parameter dictionary.
        /// </summary>
        public static object Execute(string commandName, string dataProvider, string client, string user, string password, string language, string authenticationType, string sid)
        {
            
            // Check existence to return error if not existing
            if (string.IsNullOrEmpty(dataProvider))
            {
                SetLastError(commandName, crEx.ErrMissingParam, "Data Source Alias");
                return false;
            }
            ICrDataProvider dp = EaSession.Instance.ActiveWbApplication.DataProviderManager.GetDataProvider(dataProvider);
            // The provider must exist and carry system info, because the logon needs the system to
            // connect to.
            if (dp?.DataSourceInfo?.SystemInfo == null)
            {
                SetLastError(commandName, crEx.ErrDSInvalid, dataProvider);
                return false;
            }
            
            // Create parameter map for connection info
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            // Client
            if (!string.IsNullOrEmpty(client))
            {
                parameters.Add("CLIENT", client);
            }

            // Authentication type
            if (string.IsNullOrEmpty(authenticationType))
            {
                authenticationType = "basic";
            }
            // An empty type means basic authentication. The switch compares lower-cased text, so
            // "Ticket" and "TICKET" both take the ticket branch.
            switch (authenticationType.ToLower())
            {
                case "ticket":
                    if (!string.IsNullOrEmpty(user))
                    {
                        parameters.Add("USER", user);
                    }
                    // For ticket logon the password argument carries the SSO ticket and is stored
                    // under the ticket key, not as a password.
                    if (!string.IsNullOrEmpty(password))
                    {
                        parameters.Add("MYSAPSSO2", password);
                    }
                    break;
                // These types add no user or password, so only the system info, client and
                // language reach the connection.
                case "clientsidesso":
                    // Parameter only is key which must exist
                    break;
                case "kerberos":
                    // Parameter only is key which must exist
                    break;
                case "certificate":
                    // Parameter only is key which must exist
                    break;
                    // Default is basic authentication
                default:
                // Any unrecognised type also lands here, so a misspelled type logs on with user
                // and password as basic authentication.
                case "basic":
                    if (!string.IsNullOrEmpty(user))
                    {
                        parameters.Add("USER", user);
                    }
                    if (!string.IsNullOrEmpty(password))
                    {
                        parameters.Add("PASSWD", password);
                    }
                    break;
            }

            // Language
            if (!string.IsNullOrEmpty(language))
            {
                // The language only takes effect for BW RFC system infos, where
                // CreateConnectionInfo copies it.
                parameters.Add("LANG", language);
            }

            // Update system info with SID if specified to support SID instead of server, TRE-1946380
            ISystemInfo systemInfo = dp.DataSourceInfo.SystemInfo;
            if (!string.IsNullOrEmpty(sid))
            {
                // The system ID is written onto the data source's current system info before the
                // detail lookup, so it stays set there even if the lookup returns null.
                systemInfo.SystemId = sid;
                systemInfo = CrSession.Instance.ConnectionManager.GetSystemInfoDetail(systemInfo);
                if (systemInfo != null)
                {
                    // A found detail replaces the data source's system info and is what the
                    // connection is built from.
                    dp.DataSourceInfo.SystemInfo = systemInfo;
                }
                else
                {
                    // An unknown SID stops the logon before any connection attempt.
                    SetLastError(commandName, crEx.ErrInvalidParam, "SID", sid);
                    return false;
                }
            }

            // Logon
            CoConnectionInfo connectionInfo = CreateConnectionInfo(systemInfo, parameters);
            if (connectionInfo != null)
            {
                try
                {
                    // The logon is made for the session's active application, and Connect's return
                    // value becomes the function result.
                    return CrSession.Instance.ConnectionManager.Connect(connectionInfo, CrSession.Instance.ActiveApplication);
                }
                catch (CoLogonException le)
                {
                    // Both failure kinds are logged as errors and reported to the worksheet as a
                    // failed logon, with result false.
                    CoLogger.Write(le, CoLogger.Severity.Error, null);
                    SetLastError(commandName, crEx.ErrLogonFailed);
                    return false;
                }
                catch (CoConnectionException ce)
                {
                    CoLogger.Write(ce, CoLogger.Severity.Error, null);
                    SetLastError(commandName, crEx.ErrLogonFailed);
                    return false;
                }
                // Do not catch all exceptions here because a CoNoNetworkException exception should interrupt the execution immediately
            }

            return false;
        }
        /// <summary>
        /// The connection info creation.
        /// </summary>
        /// <param name="systemInfo">The system info.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>The connection info.</returns>
        private static CoConnectionInfo CreateConnectionInfo(ISystemInfo systemInfo, IDictionary<string, string> parameters)
        {
            // User, password and SSO ticket are set on the connection info itself. The remaining
            // keys only apply to BW RFC system infos.
            CoConnectionInfo connectionInfo = new CoConnectionInfo(systemInfo);

            // User, password
            if (parameters.ContainsKey("USER"))
            {
                connectionInfo.User = parameters["USER"];
            }
            if (parameters.ContainsKey("PASSWD"))
            {
                connectionInfo.Password = parameters["PASSWD"];
            }
            if (parameters.ContainsKey("MYSAPSSO2"))
            {
                connectionInfo.SsoTicket = parameters["MYSAPSSO2"];
            }
            if (parameters.ContainsKey("REDEFINE"))
            {
                // Convert.ToBoolean accepts only "True" or "False" text, ignoring case, and throws
                // FormatException for anything else.
                connectionInfo.IsRedefined = Convert.ToBoolean(parameters["REDEFINE"]);
            }

            IBwRfcSystemInfo bwSystemInfo;
            // These writes change the system info object passed in. Each present key overrides the
            // value already on it, and absent keys leave its values untouched.
            if ((bwSystemInfo = systemInfo as IBwRfcSystemInfo) != null)
            {
                // Message server logon
                if (parameters.ContainsKey("SERVER_GROUP"))
                {
                    bwSystemInfo.ServerGroup = parameters["SERVER_GROUP"];
                }
                // Client ID
                if (parameters.ContainsKey("CLIENT"))
                {
                    bwSystemInfo.Client = parameters["CLIENT"];
                }

                // GatewayHost - override the systemInfo info
                if (parameters.ContainsKey("GATEWAY_HOST"))
                {
                    bwSystemInfo.GatewayHost = parameters["GATEWAY_HOST"];
                }
                // Language
                if (parameters.ContainsKey("LANG"))
                {
                    bwSystemInfo.Language = parameters["LANG"];
                }
                // GatewayServiceNo - override the systemInfo info
                if (parameters.ContainsKey("GATEWAY_SERVICE_NO"))
                {
                    bwSystemInfo.GatewayServiceNo = parameters["GATEWAY_SERVICE_NO"];
                }
                // MessageServerName - override the systemInfo info
                if (parameters.ContainsKey("MESSAGE_SERVER_NAME"))
                {
                    bwSystemInfo.MessageServerName = parameters["MESSAGE_SERVER_NAME"];
                }
                // SapRouter - override the systemInfo info
                if (parameters.ContainsKey("SAP_ROUTER"))
                {
                    bwSystemInfo.SapRouter = parameters["SAP_ROUTER"];
                }
                // SncPartnerName - override the systemInfo info
                if (parameters.ContainsKey("SNC_PARTNER_NAME"))
                {
                    bwSystemInfo.SncPartnerName = parameters["SNC_PARTNER_NAME"];
                }
                // SNC_Level_of_Protection - override the systemInfo info
                if (parameters.ContainsKey("SNC_QUALITY"))
                {
                    bwSystemInfo.SncQuality = parameters["SNC_QUALITY"];
                }

                // VANAME/SYSTEM_NUMBER - override the values in the systemInfo
                if (parameters.ContainsKey("SYSTEM_NUMBER"))
                {
                    bwSystemInfo.SystemNumber = parameters["SYSTEM_NUMBER"];
                }
            }

            return connectionInfo;
        }

    }

}
