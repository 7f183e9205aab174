/*
 * Specializes CloudConnection for system info of type ISacSystemInfo. LandscapeProperties builds a
 * property set whose HTTP connection entry is one lazily created BicsHttpConnection per instance.
 * After Connect, or after cloning, the connection can fetch the remote connections list over REST.
 * CreateSystemInfosForSacRemoteConnections turns each direct entry of a supported type into a
 * system info on SacSystemInfo.RemoteSystems. A static flag, kept in step with a configuration
 * setting, chooses the logon workflow at construction and backs UseExternalBrowser.
 * CrLogonException attaches a LogonErrorType to logon failures.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Http.Rest;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC;

using bicsImpl = dramevel.ip.bi.pioneer.core.Connections.Http.Bics;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.core.models.SAC.Systems;

using DrameVel.Cof.Interfaces.Configuration;

using System.Windows;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    public class SacConnection : CloudConnection, Interfaces.ISacConnection
    {
        private bicsImpl.BicsHttpConnection _bicsHttpConnectionImplementation;
        /// <summary>
        /// Static, so it is shared by all instances. The static constructor sets it, and the
        /// setting's ValueChanged event updates it.
        /// </summary>
        private static bool _useExtBrowserForSac;

        protected override bool UseExternalBrowser => _useExtBrowserForSac;

        /// <summary>
        /// A new Properties object is built on every read. The HTTP_CONNECTION entry always holds
        /// the same wrapper instance for this connection.
        /// </summary>
        public override java.util.Properties LandscapeProperties
        {
            get
            {
                var properties = new java.util.Properties();
                properties.put(dramevel.ip.bi.@base.service.connection.ConnectionParameter.CONNECTION_TYPE.getName(), "SAC");

                // The tenant entry is added only when the tenant is non-empty.
                if (!string.IsNullOrEmpty(this.SacSystemInfo.Tenant))
                {
                    properties.put(dramevel.ip.bi.@base.service.connection.ConnectionParameter.TENANT.getName(), this.SacSystemInfo.Tenant);
                }

                if (_bicsHttpConnectionImplementation == null)
                {
                    _bicsHttpConnectionImplementation = new bicsImpl.BicsHttpConnection(this);
                }

                properties.put(dramevel.ip.bi.@base.service.connection.ConnectionParameter.HTTP_CONNECTION.getName(), _bicsHttpConnectionImplementation);
                properties.put(dramevel.ip.bi.@base.service.connection.ConnectionParameter.PROPERTY_SAC_OBJECT_SERVICES_METHOD.getName(), bics.dataaccess.resource.impl.ina.objectservices.ObjectServicesProvider.JAVA.ToString());

                return properties;
            }
        }


        /// <summary>
        /// This is a plain cast, so it throws InvalidCastException if SystemInfo is not an
        /// ISacSystemInfo.
        /// </summary>
        public ISacSystemInfo SacSystemInfo
        {
            get
            {
                return (ISacSystemInfo)this.SystemInfo;
            }
        }

        /// <summary>
        /// Stays null until a remote-connections fetch succeeds. It is also null when the fetch
        /// returns no object.
        /// </summary>
        public List<RemoteConnection> RemoteSystems { get; private set; }

        public string EpmUser { get; set; }

        /// <summary>
        /// Runs once per process. Later changes to the setting update the flag, which
        /// UseExternalBrowser reads live. Instances that were already constructed keep the logon
        /// workflow they were given.
        /// </summary>
        static SacConnection()
        {
            _useExtBrowserForSac = ExternalBrowserConfiguration.Instance.UseExternalBrowserForSacLogon.Value;
            WeakEventManager<ITypedSetting<bool>, ValueChangedEventArgs<bool>>.AddHandler(
                ExternalBrowserConfiguration.Instance.UseExternalBrowserForSacLogon,
                "ValueChanged",
                (s, e) =>
                {
                    _useExtBrowserForSac = e.NewValue;
                });
        }

        /// <summary>
        /// A CloudLogonWorkflow is passed only while the external-browser flag is on. Otherwise the
        /// base class receives null.
        /// </summary>
        public SacConnection(ISacSystemInfo systemInfo) : base(systemInfo, _useExtBrowserForSac ? new OpenAuthorization.Cloud.CloudLogonWorkflow() : null)
        {
        }

        /// <summary>
        /// Tokens and EpmUser are copied only when friend is itself a SacConnection. Any other
        /// HttpConnection gets only what the base constructor takes from it.
        /// </summary>
        public SacConnection(ISacSystemInfo systemInfo, HttpConnection friend) : base(systemInfo, friend, _useExtBrowserForSac ? new OpenAuthorization.Cloud.CloudLogonWorkflow() : null)
        {
            if (!(friend is SacConnection dwcFriend))
            {
                return;
            }

            this.ApiAccessTokenInfo = dwcFriend.ApiAccessTokenInfo;
            this.XCsrfJavaToken = dwcFriend.XCsrfJavaToken;
            this.EpmUser = dwcFriend.EpmUser;
        }

        /// <summary>
        /// Remote systems are fetched after the base connect finishes, and only when live data
        /// connections are enabled. A failed fetch is logged, not thrown, so Connect still
        /// completes.
        /// </summary>
        public override async Task Connect(string user, string password, string ticket)
        {
            await base.Connect(user, password, ticket).ConfigureAwait(false);

            if (this.SacSystemInfo.EnabledForLiveDataConnections)
            {
                await this.GetRemoteSystemsFromSacAsync();
            }
        }

        /// <summary>
        /// Uses the blocking fetch on the clone. The check reads this instance's system info, not
        /// the clone's.
        /// </summary>
        public override ICloneableConnection CloneAndReplaceSystemInfo(ISystemInfo systemInfo)
        {
            var clone = this.CloneAndReplaceSystemInfo<ISacSystemInfo>(systemInfo);

            if (this.SacSystemInfo.EnabledForLiveDataConnections)
            {
                ((SacConnection)clone).GetRemoteSystemsFromSac();
            }

            return clone;
        }

        public void RefreshRemoteSystemInfos()
        {
            this.GetRemoteSystemsFromSac();
        }

        /// <summary>
        /// Rebuilds SacSystemInfo.RemoteSystems from RemoteSystems. If RemoteSystems is null, it
        /// returns before touching the existing list. Otherwise it clears the list in place and
        /// refills it, creating the list if it is missing.
        /// </summary>
        private void CreateSystemInfosForSacRemoteConnections()
        {
            ISacSystemInfo sacSystemInfo = this.SacSystemInfo;

            if (this.RemoteSystems == null)
            {
                return;
            }

            string logonLanguage = CloudConnectionDefaultLanguageProvider.GetDefaultLogonLanguage(this);

            if (sacSystemInfo.RemoteSystems == null)
            {
                sacSystemInfo.RemoteSystems = new List<ISystemInfo>();
            }

            sacSystemInfo.RemoteSystems.Clear();

            // For a live-data container, provider ids come from its SystemInfoProvider, which must
            // be an ICloudSystemInfo or this throws. Otherwise the connection's own system info
            // acts as the provider.
            var providerSystemInfo = sacSystemInfo.IsLiveDataConnectionsContainer
                ? sacSystemInfo.SystemInfoProvider as ICloudSystemInfo ??
                  throw new InvalidOperationException("Null system info provider")
                : sacSystemInfo;

            foreach (var remoteSystem in this.RemoteSystems)
            {
                // The type is upper-cased so the switch matches regardless of case. A null type
                // matches no case and is skipped.
                var systemTye = remoteSystem.SystemType?.ToUpperInvariant();
                var connectionType = remoteSystem.ConnectionType;

                // Only entries whose connection type is "DIRECT", compared ignoring case, are
                // turned into system infos.
                if (!string.Equals(connectionType,"DIRECT",StringComparison.OrdinalIgnoreCase))
                {
                    // we don't yet support cloud publisher, just remote connections
                    continue;
                }

                CoHttpSystemInfo httpSi;

                switch (systemTye)
                {
                    case "HANA":
                        // The display name appends the type. For example, Name "Prod" becomes
                        // "Prod (HANA)". The description falls back to Id when empty.
                        httpSi = new CoHttpSystemInfo
                        {
                            SystemInfoProviderId = providerSystemInfo.SystemId,
                            SystemInfoProvider = providerSystemInfo,
                            SystemIdOnSystemInfoProvider = remoteSystem.Id,
                            SystemName = remoteSystem.Name + " (" + systemTye + ")",
                            SystemId = remoteSystem.Id,
                            SystemDescription = string.IsNullOrEmpty(remoteSystem.Description) ? remoteSystem.Id : remoteSystem.Description,
                            Scheme = remoteSystem.Protocol
                        };

                        // An entry without both host and port is dropped, even though the object
                        // was built.
                        if (!String.IsNullOrEmpty(remoteSystem.Host) && remoteSystem.Port != null)
                        {
                            httpSi.HostName = remoteSystem.Host;
                            httpSi.Port = remoteSystem.Port.Value.ToString();
                            httpSi.AuthenticationType = dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.SupportedInaAuthTypes.Saml;
                            httpSi.Language =
                                string.IsNullOrWhiteSpace(remoteSystem.Language)
                                    ? logonLanguage
                                    : remoteSystem.Language;
                            sacSystemInfo.RemoteSystems.Add(httpSi);
                        }

                        break;
                    case "BW":
                    case "BPCE":
                    case "S/4 HANA":
                        // The scheme is Https only when the protocol equals "HTTPS" ignoring case;
                        // null or any other value gives Http. A missing port defaults to 443.
                        dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBwInaSystemInfo coBwInaSystemInfo =
                            new common.connectivity.sytemInfos.CoBwInaSystemInfo(new DrameVel.Cof.ConnectionService.Http.HttpDestination(String.Empty)
                            {
                                Name = remoteSystem.Name,
                                Description = string.IsNullOrEmpty(remoteSystem.Description) ? remoteSystem.Id : remoteSystem.Description,
                                Scheme = remoteSystem.Protocol?.ToUpperInvariant() == "HTTPS" ? DrameVel.Cof.Interfaces.Connection.Destination.HttpScheme.Https : DrameVel.Cof.Interfaces.Connection.Destination.HttpScheme.Http,
                                Host = remoteSystem.Host,
                                Port = remoteSystem.Port != null ? (int)remoteSystem.Port : 443
                            })
                            {
                                // The id combines remote id and host. For example, Id "X1" on Host
                                // "h1" gives "X1 [h1]".
                                SystemId = remoteSystem.Id + " [" + remoteSystem.Host + "]",
                                SystemInfoProviderId = providerSystemInfo.SystemId,
                                SystemInfoProvider = providerSystemInfo,
                                SystemName = remoteSystem.Name,
                                SystemIdOnSystemInfoProvider = remoteSystem.Id,
                                Client = remoteSystem.Client,
                                Language = string.IsNullOrWhiteSpace(remoteSystem.Language) ? logonLanguage : remoteSystem.Language
                            };

                        // An empty name is replaced by the destination's name plus the upper-cased
                        // type in parentheses.
                        if (String.IsNullOrEmpty(coBwInaSystemInfo.SystemName))
                        {
                            coBwInaSystemInfo.SystemName = coBwInaSystemInfo.CofNwHttpDestination.Name + " (" + systemTye + ")";
                        }

                        coBwInaSystemInfo.AuthenticationType = dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.SupportedInaAuthTypes.Saml;
                        coBwInaSystemInfo.BwInaRelativeLogonUrl = "/sap/bw/analysis";

                        // The BW-style info is wrapped in HttpToBwRfcSystemInfo before it is
                        // stored.
                        sacSystemInfo.RemoteSystems.Add(new common.connectivity.sytemInfos.HttpToBwRfcSystemInfo(coBwInaSystemInfo));
                        break;
                }
            }
        }

        /// <summary>
        /// Blocking fetch used by cloning and refresh. Any exception is logged, and if the failure
        /// comes before the assignment, the previous RemoteSystems and system infos stay as they
        /// were.
        /// </summary>
        private void GetRemoteSystemsFromSac()
        {
            try
            {
                ISacSystemInfo sacSystemInfo = this.SacSystemInfo;
                RestConnection restConnection = new RestConnection(sacSystemInfo, this);
                RemoteConnections returnObject =
                    ConnectionsApiHelper.GetRemoteConnections(restConnection, sacSystemInfo.Tenant, "v1");
                this.RemoteSystems = returnObject?.Connections;
                this.CreateSystemInfosForSacRemoteConnections();
            }
            catch (Exception exc)
            {
                CoLogger.Write("Couldn't get SAC Remote Systems", exc, CoLogger.Severity.Error);
            }
        }

        /// <summary>
        /// Asynchronous counterpart of GetRemoteSystemsFromSac with the same error handling, used
        /// by Connect.
        /// </summary>
        private async Task GetRemoteSystemsFromSacAsync()
        {
            try
            {
                ISacSystemInfo sacSystemInfo = this.SacSystemInfo;
                RestConnection restConnection = new RestConnection(sacSystemInfo, this);
                RemoteConnections returnObject = await
                    ConnectionsApiHelper
                        .GetRemoteConnectionsAsync(
                            restConnection, sacSystemInfo.Tenant, "v1").ConfigureAwait(false);
                this.RemoteSystems = returnObject?.Connections;
                this.CreateSystemInfosForSacRemoteConnections();
            }
            catch (Exception exc)
            {
                CoLogger.Write("Couldn't get SAC Remote Systems", exc, CoLogger.Severity.Error);
            }
        }

        /// <summary>
        /// Copies session state into a new instance that shares the same SacSystemInfo object.
        /// RemoteSystems is the same list reference. SessionPing is cloned rather than shared.
        /// </summary>
        protected override CloudConnection Clone()
        {
            return new SacConnection(this.SacSystemInfo)
            {
                SessionCookies = this.SessionCookies,
                User = this.User,
                CsrfToken = this.CsrfToken,
                SessionPing = this.SessionPing?.Clone(),
                Language = this.Language,

                ApiAccessTokenInfo = this.ApiAccessTokenInfo,
                XCsrfJavaToken = this.XCsrfJavaToken,

                RemoteSystems = this.RemoteSystems,
                DataAccessCulture = this.DataAccessCulture,
                LogonCulture = this.LogonCulture,
                EpmUser = this.EpmUser,
                IsConnected = this.IsConnected
            };
        }
    }

    public class CrLogonException : Exception
    {
        public LogonErrorType LogonError { get; }

        /// <summary>
        /// Prefixes the error type. For example, LogonError X with message "bad" reads "[X] bad".
        /// </summary>
        public override string Message => $"[{LogonError}] {base.Message}";

        public bool IsPublished { get; set; }

        /// <summary>
        /// No message is given, so base.Message is the default exception text, still with the error
        /// prefix added.
        /// </summary>
        public CrLogonException(LogonErrorType error)
        {
            LogonError = error;
        }

        public CrLogonException(LogonErrorType error, string message) : base(message)
        {
            LogonError = error;
        }

        public CrLogonException(LogonErrorType error, string message, Exception innerException)
            : base(message, innerException)
        {
            LogonError = error;
        }

        public override string ToString()
        {
            // The first line names the exception type and error. The base ToString follows after a
            // CRLF and repeats the prefixed Message.
            return $"{GetType().Name} [{LogonError}]:\r\n{base.ToString()}";
        }
    }

}
