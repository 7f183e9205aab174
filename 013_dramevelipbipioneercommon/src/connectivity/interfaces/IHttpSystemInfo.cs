using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;


namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    #region IHttpSystemInfo

    /// <summary>
    /// Summary description for IHttpSystemInfo.
    /// </summary>
    public interface IHttpSystemInfo : ISystemInfo
    {
        #region Standard read/write properties ...

        /// <summary>
        /// This AuthenticationType is an enum, while IBwRfcSystemInfo has a string property of the
        /// same name; a class implementing both needs explicit implementation.
        /// </summary>
        SupportedInaAuthTypes AuthenticationType
        {
            get;
            set;
        }

        string ProxyServer
        {
            get;
            set;
        }

        /// <summary>
        /// The port is kept as a string, not a number.
        /// </summary>
        string ProxyServerPort
        {
            get;
            set;
        }

        string ProxyServerUser
        {
            get;
            set;
        }

        string ProxyServerPassword
        {
            get;
            set;
        }

        /// <summary>
        /// When true, certificate problems are ignored for this system.
        /// </summary>
        bool IgnoreCertificateIssues
        {
            get;
            set;
        }

        string HostName
        {
            get;
            set;
        }

        /// <summary>
        /// Port is a string, so "" or non-numeric text is not caught here.
        /// </summary>
        string Port
        {
            get;
            set;
        }

        string Scheme
        {
            get;
            set;
        }

        string SessionServiceUrl
        {
            get;
            set;
        }

        // Standard read/write properties ...
        #endregion

        string RelativeLogonUrl
        {
            // Read-only, relative to the server URL.
            get;
        }

        #region Methods ...

        /// <summary>
        /// This method returns the Url of the server defined by members ... 
        /// <see cref="Scheme">.
        /// <see cref="HostName">.
        /// <see cref="Port">.
        /// </summary>
        /// <returns>Returns the Url consisting of the protocol scheme the host name and the port </returns>
        string GetServerUrl();
        
        /// <summary>
        /// The method implements provides the implementation for <see cref="IHttpSystemInfo.CreateSystemId()"/>, which is not part of <see cref="ISystemInfo"/>.
        /// </summary>
        new void CreateSystemId();

        /// <summary>
        /// entry point for http serialization ( client / server independent )
        /// </summary>
        new void Serialize(System.Xml.XmlWriter writer, bool serializeBaseMembers);

        #endregion
    }

    #endregion
}
