/*
 * Cloud connection for DWC systems that hands BICS an INA connection implementation through
 * landscape properties. A cached static flag decides whether logon goes through an external
 * browser. The static constructor reads the flag once, and a ValueChanged handler keeps it
 * current. LandscapeProperties creates the connection implementation lazily, and ConnectionObject
 * returns that same instance. Clone copies session, token and culture state into a new instance
 * built from the same system info.
 */
using System.Windows;
using java.util;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices;
using dramevel.ip.bi.bics.service.generic;
using DrameVel.Cof.Interfaces.Configuration;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    public class DwcConnection : CloudConnection, IDwcConnection
    {
        private IHttpConnection _bicsHttpConnectionImplementation;
        /// <summary>
        /// Shared by all DWC connections. The constructor reads it to choose a CloudLogonWorkflow
        /// at creation time, while UseExternalBrowser reads its current value on each call.
        /// </summary>
        private static bool _useExtBrowserForDwc;

        static DwcConnection()
        {
            _useExtBrowserForDwc = ExternalBrowserConfiguration.Instance.UseExternalBrowserForDwcLogon.Value;
            // Updates the cached flag whenever the setting changes. Instances that already exist
            // keep the workflow they were given at construction.
            WeakEventManager<ITypedSetting<bool>, ValueChangedEventArgs<bool>>.AddHandler(
                ExternalBrowserConfiguration.Instance.UseExternalBrowserForDwcLogon, "ValueChanged",
                (s, e) => _useExtBrowserForDwc = e.NewValue);
        }

        public DwcConnection(IDwcSystemInfo systemInfo)
                   : base(systemInfo, _useExtBrowserForDwc ? new CloudLogonWorkflow() : null)
        {
            CoLogger.Write($"Created a DWC connection using system info: {systemInfo}", CoLogger.Severity.Information,
                AoPluginLogCategory.Connection);
        }

        protected override bool UseExternalBrowser => _useExtBrowserForDwc;

        /// <summary>
        /// Session pings call the HANA server info URL instead of the base class's models URL.
        /// </summary>
        protected override string SessionPingUrl => HanaServerInfoUrl;

        public override Properties LandscapeProperties
        {
            get
            {
                Properties properties = new Properties();
                properties.put(ConnectionParameter.CONNECTION_TYPE.getName(), "DWC");

                if (!string.IsNullOrEmpty(DwcSystemInfo.Tenant))
                {
                    properties.put(ConnectionParameter.TENANT.getName(), DwcSystemInfo.Tenant);
                }
                // Created on the first read and reused afterwards, so every properties object and
                // ConnectionObject share one implementation that wraps this connection.
                if (_bicsHttpConnectionImplementation == null)
                {
                    _bicsHttpConnectionImplementation = new CrInaConnectionImplementation(IHttpConnection.SystemType.DWC) { HttpConnection = this };
                }
                properties.put(ConnectionParameter.HTTP_CONNECTION.getName(), _bicsHttpConnectionImplementation);
                properties.put(ConnectionParameter.PROPERTY_SAC_OBJECT_SERVICES_METHOD.getName(), ObjectServicesProvider.JAVA.ToString());
                return properties;
            }
        }

        public IDwcSystemInfo DwcSystemInfo => (IDwcSystemInfo)SystemInfo;
        /// <summary>
        /// Unlike the base getter, this creates nothing and returns null until LandscapeProperties
        /// has been read.
        /// </summary>
        public override object ConnectionObject => _bicsHttpConnectionImplementation;

        public override ICloneableConnection CloneAndReplaceSystemInfo(ISystemInfo systemInfo)
        {
            return CloneAndReplaceSystemInfo<IDwcSystemInfo>(systemInfo);
        }

        protected override CloudConnection Clone()
        {
            // Assigning CsrfToken and ApiAccessTokenInfo here runs their setters, which may start
            // background writes to the credential store.
            return new DwcConnection(DwcSystemInfo)
            {
                SessionCookies = SessionCookies,
                User = User,
                CsrfToken = CsrfToken,
                SessionPing = SessionPing.Clone(),
                Language = Language,
                ApiAccessTokenInfo = ApiAccessTokenInfo,
                XCsrfJavaToken = XCsrfJavaToken,
                DataAccessCulture = DataAccessCulture,
                LogonCulture = LogonCulture,
                IsConnected = IsConnected
            };
        }
    }
}
