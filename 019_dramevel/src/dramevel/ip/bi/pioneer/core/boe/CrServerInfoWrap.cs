namespace dramevel.ip.bi.pioneer.core.boe
{
    using System;
    using BusinessObjects.DSWS.Session;

    /// <summary>
    /// CR Server Info Wrapper class.
    /// </summary>
    public class CrServerInfoWrap : ICrServerInfoWrap
    {
        /// <summary>
        /// The server info
        /// </summary>
        private readonly ServerInfo _serverInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrServerInfoWrap"/> class.
        /// </summary>
        /// <param name="serverInfo">The server info.</param>
        public CrServerInfoWrap(ServerInfo serverInfo)
        {
            // Null is accepted; every getter below then falls back to null or false instead of
            // throwing.
            _serverInfo = serverInfo;
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        public string Version
        {
            // Null when no server info was supplied.
            get { return _serverInfo == null ? null : _serverInfo.Version; }
        }

        /// <summary>
        /// Gets a value indicating whether clustered.
        /// </summary>
        public Boolean Clustered
        {
            // A missing server info reads as not clustered rather than throwing.
            get { return _serverInfo != null && _serverInfo.Clustered; }
        }

        /// <summary>
        /// Gets the available authentications.
        /// </summary>
        public string[] AvailableAuthentications
        {
            // Null when no server info was supplied; callers iterating the result must guard
            // against it.
            get { return _serverInfo == null ? null : _serverInfo.AvailableAuthentications; }
        }

        /// <summary>
        /// Converts to BOE Server Info.
        /// </summary>
        /// <returns>
        /// Converted Object.
        /// </returns>
        public virtual object ToBoe()
        {
            // Returns the underlying object, or null if none was given; virtual so the details
            // wrapper can return its own field.
            return _serverInfo;
        }
    }
}
