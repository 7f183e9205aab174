/*
 * Wraps an HttpConnection so that it can act as a JSON query channel. The postRequest overloads
 * either send JSON to a fixed service path, or build a GET or POST from a RequestUrl plus a
 * tenant, and they return the response text. The server-info response is fetched once and cached
 * in _serverInfoResponse. supportsServerCapability calls InitSession, which parses that cached
 * response into _serverCapabilities a single time. Replacing HttpConnection clears the cache and
 * the parsed flag. Every request failure goes through HandleException, which logs it and throws.
 */
using System;
using System.Collections.Generic;

using java.lang;

using dramevel.ip.bi.bics.json.api;

using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants;

using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Profiling;
using dramevel.ip.bi.pioneer.core.Connections.Json.Bics;
using dramevel.ip.bi.pioneer.core.main;

using RequestUrl = dramevel.ip.bi.bics.service.generic.RequestUrl;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using String = System.String;
using Exception = System.Exception;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    public class CrInaConnectionImplementation : IHttpConnectionDebug
    {
        /// <summary>
        /// Capabilities the server reports for known service types. Only ParseServerInfoJson fills
        /// this list, and supportsServerCapability reads it.
        /// </summary>
        private readonly List<INAServerCapability> _serverCapabilities = new List<INAServerCapability>();
        /// <summary>
        /// Cached GetServerInfo response text. It stays null until getRequest succeeds, and the
        /// HttpConnection setter resets it.
        /// </summary>
        private string _serverInfoResponse;
        private bool _serverInfoParsed;
        private HttpConnection _httpConnection;

        private readonly IHttpConnection.SystemType _systemType;

        public CrInaConnectionImplementation(IHttpConnection.SystemType systemType = null)
        {
            // A null argument gives CLASSIC, so getSystemType never returns null.
            _systemType = systemType ?? IHttpConnection.SystemType.CLASSIC;
        }

        public HttpConnection HttpConnection
        {
            get => _httpConnection;
            // Clearing the cache and the flag makes the next getRequest or
            // supportsServerCapability query the new connection instead of returning the old
            // server's data.
            set
            {
                _httpConnection = value;
                _serverInfoResponse = null;
                _serverInfoParsed = false;
            }
        }

        /// <summary>
        /// Posts to the fixed service path with no purpose and returns the response as a string.
        /// Any exception is logged and rethrown by HandleException.
        /// </summary>
        public string postRequest(string json)
        {
            try
            {
                CrHttpResponseParts<string> r = HttpConnection.PostJson("/sap/bc/ina/service/v2/GetResponse", json, null);

                return r.ToString();
            }
            catch (System.Exception ex)
            {
                HandleException(ex);
            }

            return null;
        }

        /// <summary>
        /// Same as the one-argument overload, except that the purpose is passed on to PostJson.
        /// </summary>
        public string postRequest(String json, String purpose)
        {
            try
            {
                
                CrHttpResponseParts<string> r = HttpConnection.PostJson("/sap/bc/ina/service/v2/GetResponse", json, purpose);

                return r.ToString();
            }
            catch (System.Exception ex)
            {
                HandleException(ex);
            }

            return null;
        }

        public string postRequest(RequestUrl requestUrl, string json)
        {
            return postRequest(requestUrl, json, null);
        }

        /// <summary>
        /// Dispatches on the request method. GET ignores json and fetches the URL. Any other method
        /// posts json to it. In both cases the URL comes from requestUrl.getUrl with the tenant
        /// from GetTenant, which can be null.
        /// </summary>
        public string postRequest(RequestUrl requestUrl, string json, string purpose)
        {
            try
            {
                if (object.Equals(requestUrl.getMethod(), IHttpConnection.HttpMethod.GET))
                {
                    CrHttpResponseParts<string> r = HttpConnection.Get(requestUrl.getUrl(GetTenant()), purpose);

                    return r.ToString();
                }

                CrHttpResponseParts<string> result = HttpConnection.PostJson(requestUrl.getUrl(GetTenant()), json, purpose);
                string resultstring = result.ToString();


                return resultstring;
            }
            catch (System.Exception ex)
            {
                HandleException(ex);
            }

            return null;
        }

        public bool closeConnection()
        {
            this.HttpConnection.Close();

            return true;
        }

        /// <summary>
        /// The first call triggers the server-info fetch and parse. Later calls only do a list
        /// lookup, which relies on INAServerCapability equality.
        /// </summary>
        public bool supportsServerCapability(INAServerCapability capability)
        {
            InitSession();

            return _serverCapabilities.Contains(capability);
        }

        /// <summary>
        /// Returns the cached text when present. If the fetch throws, HandleException rethrows
        /// before anything is cached, so the next call tries again.
        /// </summary>
        public string getRequest()
        {
            if (_serverInfoResponse != null)
            {
                return _serverInfoResponse;
            }

            try
            {
                CrHttpResponseParts<string> r = HttpConnection.Get("/sap/bc/ina/service/v2/GetServerInfo", "GET_SERVER_INFO");

                _serverInfoResponse = r.ToString();
            }
            catch (System.Exception ex)
            {
                HandleException(ex);
            }

            return _serverInfoResponse;
        }

        public string getServer()
        {
            return this.HttpConnection.GetServerUrl();
        }

        public string getLanguage()
        {
            return this.HttpConnection.Language;
        }

        public IHttpConnection.SystemType getSystemType()
        {
            return _systemType;
        }

        public void setConnectionContainer(dramevel.ip.bi.@base.service.connection.IConnectionContainer icc)
        {
            return;
        }

        public void setServerPath(IHttpConnection.HttpMethod ihchm, string s)
        {
            return;
        }

        /// <summary>
        /// Picks the tenant by the runtime type of the system info. An ISacSystemInfo supplies its
        /// own Tenant, an IDwcSystemInfo always maps to "dwaas-core", and anything else gives null.
        /// The ISacSystemInfo check runs first, so it wins if both interfaces apply.
        /// </summary>
        private string GetTenant()
        {
     
            if (_httpConnection.HttpSystemInfo is ISacSystemInfo sacSi)
            {
                return sacSi.Tenant;
            }
            else if (_httpConnection.HttpSystemInfo is IDwcSystemInfo dwcSi)
            {
                return "dwaas-core";
            }

            return null;
        }

        private void HandleException(System.Exception ex)
        {
            CoLogger.Write(ex, CoLogger.Severity.Error);

            // The error is logged and thrown again as a java.lang.Exception that carries only the
            // message, so the original exception type and stack are lost.
            throw new java.lang.Exception(ex.Message);
        }
        #region ================ IHttpConnectionDebug ================

        public void traceServerPerformanceStatistics(IJsonObject iPerformanceData)
        {
            CrSupaStatisticsWriter.Instance.WriteStatistics(iPerformanceData);
        }

        public bool serverPerformanceStatisticsEnabled()
        {
            // Gives false when no profiling service is registered.
            return CrCofGlobals.ProfilingService?.ClientProfilingSetting.Value ?? false;
        }
        #endregion


        private void InitSession()
        {
            // Once the server info is parsed, parsing is skipped; this also means setting a new
            // connection through the HttpConnection setter would parse again and add capabilities a
            // second time.
            if (_serverInfoParsed)
            {
                return;
            }

            string r = getRequest();
            // With statistics enabled, everything before the first '{' is cut off so that only the
            // JSON object reaches BicsJsonObject. If the text has no '{', IndexOf returns -1 and
            // Substring throws ArgumentOutOfRangeException.
            if (serverPerformanceStatisticsEnabled())
            {
                r = r.Substring(r.IndexOf('{'));
            }

            ParseServerInfoJson(new BicsJsonObject(r));
            // The flag is set only after a successful parse, so a parse that throws is retried on
            // the next capability check.
            _serverInfoParsed = true;
        }

        /// <summary>
        /// For every INAServiceType, this finds the "Services" entry whose "Service" equals the
        /// type's name and reads its "Capabilities" array. It then maps each "Capability" string
        /// through INAServerCapability.get. Names that map to null are skipped. For example,
        /// capabilities ["A","B"] where only A is known add just A.
        /// </summary>
        private void ParseServerInfoJson(IJsonObject json)
        {
            IJsonArray services = json.getJSONArray("Services");

            foreach (INAServiceType serviceType in bics.dataaccess.resource.impl.ina.constants.INAServiceType.values())
            {
                IJsonArray capabilities =
                    getExistingJSONObjectWithEntry(services, "Service", serviceType.getName()).getJSONArray(
                        "Capabilities");

                for (int j = 0; j < capabilities.length(); j++)
                {
                    string capabilityName = ((IJsonObject)capabilities.get(j)).getString("Capability");
                    INAServerCapability inaCapability = INAServerCapability.get(serviceType, capabilityName);

                    if (inaCapability != null)
                    {
                        _serverCapabilities.Add(inaCapability);
                    }
                }
            }
        }

        private IJsonObject getExistingJSONObjectWithEntry(IJsonArray jsonArray, String key, String value)
        {
            IJsonObject jsonObject = jsonArray.getJSONObjectWithEntry(key, value);

            return jsonObject;
        }
    }
}
