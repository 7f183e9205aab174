using DrameVel.Cof.Interfaces.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.common.Configuration
{
    /// <summary>
    /// Settings of the logon to cloud systems through an external browser: the OAuth clients, the
    /// local server that receives the browser's redirect, and the endpoints of the cloud system.
    /// </summary>
    [Configuration]
    public class ExternalBrowserConfiguration
    {
        private const string ScopeOfResponsibility = "Ao";

        /// <summary>
        /// Provides exclusive access to the singleton instance.
        /// </summary>
        public static ExternalBrowserConfiguration Instance { get; } = new ExternalBrowserConfiguration();

        /// <summary>
        /// Logs on to analytics cloud systems in the external browser instead of the embedded one.
        /// </summary>
        public ITypedSetting<bool> UseExternalBrowserForSacLogon =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("UseExternalBrowserForSacLogon", false, ScopeOfResponsibility, true, ConfigurationLevel.Roaming);

        /// <summary>
        /// Logs on to data warehouse cloud systems in the external browser instead of the embedded one.
        /// </summary>
        public ITypedSetting<bool> UseExternalBrowserForDwcLogon =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("UseExternalBrowserForDwcLogon", false, ScopeOfResponsibility, true, ConfigurationLevel.Roaming);

        /// <summary>
        /// The browser program to start; empty starts the system's default browser.
        /// </summary>
        public ITypedSetting<string> ExternalBrowserExecutable =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("ExternalBrowserExecutable", string.Empty, ScopeOfResponsibility, true, ConfigurationLevel.Machine);

        /// <summary>
        /// Host name of the local server that receives the browser's redirect.
        /// </summary>
        public ITypedSetting<string> EmbeddedServerHostName =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("EmbeddedServerHostName", "localhost", ScopeOfResponsibility, true, ConfigurationLevel.Machine);

        /// <summary>
        /// Seconds after which the page shown at the end of the logon logs off from the browser
        /// session; 0 keeps the browser session.
        /// </summary>
        public ITypedSetting<int> AutomaticLogoffInSeconds =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("AutomaticLogoffInSeconds", 0, ScopeOfResponsibility, true, ConfigurationLevel.Machine);

        /// <summary>
        /// Path, relative to the system's address, of the endpoint that lists the OAuth addresses.
        /// </summary>
        public ITypedSetting<string> OauthEndpointSac =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("OauthEndpointSac", string.Empty, ScopeOfResponsibility, true, ConfigurationLevel.Machine);

        /// <summary>
        /// Path, relative to the system's address, of the endpoint that hands out the CSRF token.
        /// </summary>
        public ITypedSetting<string> ApiXcsrfEndpointSac =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("ApiXcsrfEndpointSac", string.Empty, ScopeOfResponsibility, true, ConfigurationLevel.Machine);

        /// <summary>
        /// The OAuth client ids, separated by commas, tried one after the other.
        /// </summary>
        public ITypedSetting<string> ClientIdsSac =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("ClientIdsSac", string.Empty, ScopeOfResponsibility, true, ConfigurationLevel.Machine);

        /// <summary>
        /// The ports of the local server, separated by commas, one for each client id in the same order.
        /// </summary>
        public ITypedSetting<string> ServerPortsSac =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("ServerPortsSac", string.Empty, ScopeOfResponsibility, true, ConfigurationLevel.Machine);

        /// <summary>
        /// The client secrets, separated by commas, one for each client id in the same order.
        /// </summary>
        public ITypedSetting<string> ClientSecretsSac =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("ClientSecretsSac", string.Empty, ScopeOfResponsibility, true, ConfigurationLevel.Machine);

        /// <summary>
        /// Path of the logoff page of the system.
        /// </summary>
        public ITypedSetting<string> LogOffUrlSac =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("LogOffUrlSac", string.Empty, ScopeOfResponsibility, true, ConfigurationLevel.Machine);

        /// <summary>
        /// Path of the logoff page of a system on Cloud Foundry.
        /// </summary>
        public ITypedSetting<string> LogOffUrlSacCloudFoundry =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("LogOffUrlSacCloudFoundry", string.Empty, ScopeOfResponsibility, true, ConfigurationLevel.Machine);

        public List<string> GetClientIdsSac()
        {
            return Split(ClientIdsSac.Value);
        }

        /// <summary>
        /// The port configured for the client id; 0 lets the system choose a free port.
        /// </summary>
        public int GetServerPortSac(string clientId)
        {
            int port;
            return int.TryParse(ValueForClient(ServerPortsSac.Value, clientId), out port) ? port : 0;
        }

        public string GetClientSecretSac(string clientId)
        {
            return ValueForClient(ClientSecretsSac.Value, clientId) ?? string.Empty;
        }

        public string GetLogOffUrlSac(bool isCloudFoundry)
        {
            return isCloudFoundry ? LogOffUrlSacCloudFoundry.Value : LogOffUrlSac.Value;
        }

        private string ValueForClient(string values, string clientId)
        {
            int index = GetClientIdsSac().IndexOf(clientId);
            List<string> list = Split(values);
            return index >= 0 && index < list.Count ? list[index] : null;
        }

        private static List<string> Split(string values)
        {
            return (values ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(v => v.Trim()).Where(v => v.Length > 0).ToList();
        }
    }
}
