namespace dramevel.ip.bi.pioneer.core.boe
{
    using System;

    /// <summary>
    /// Version, clustering and authentications reported by the server.
    /// </summary>
    public interface ICrServerInfoWrap
    {
        string Version { get; }

        bool Clustered { get; }

        /// <summary>
        /// Returns the available authentications of the server.
        /// </summary>
        string[] AvailableAuthentications { get; }
    }
}
