using System;
using System.Collections.Concurrent;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Connectivity;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// Represents the internal BOE service of the BOE core assembly.
    /// </summary>
    /// <remarks>
    /// This class must be implemented in any core assembly that should be loaded by the <see cref="CrBoeService" /> class.
    /// </remarks>
    public abstract class CrBoeInternalService
    {
        /// <summary>
        /// Dictionary with all server infos for all created sessions (cached)
        /// </summary>
        protected readonly ConcurrentDictionary<CoBoeSystemInfo, ICrServerInfoWrap> _serverInfos = new ConcurrentDictionary<CoBoeSystemInfo, ICrServerInfoWrap>();

        /// <summary>
        /// Dictionary with all server info details for all created sessions (cached)
        /// </summary>
        protected readonly ConcurrentDictionary<CoBoeSystemInfo, ICrServerInfoDetailsWrap> _serverInfoDetails = new ConcurrentDictionary<CoBoeSystemInfo, ICrServerInfoDetailsWrap>();

        /// <summary>
        /// Checks if a specific url is the url of a BOE system.
        /// If the URL is a BOE system, the URL is parsed because the BOE-SystemUrl is important
        /// to fetch the BIplatform service etc.
        /// </summary>
        /// <param name="systemInfo">Info for the location of the BOE</param>
        /// <param name="urlValidateResult">Will be generated via DSWS call</param>
        /// <param name="version">returns if DSWS 12, DSWS 14 or Error.</param>
        /// <param name="errorMessage"> gives information why a specified connection is not valid. </param>
        /// <returns>true if it is a BOE-version.</returns>
        /// <remarks>If the connection fails because of timeouts, there might be false results.</remarks>
        public abstract bool CheckBoeSystem(CoBoeSystemInfo systemInfo, ref ICrUrlValidatedResult urlValidateResult, ref DswsVersion version, out string errorMessage);

        /// <summary>
        /// Creates a new BOE session service.
        /// <para>NOTE: This instance must be closed after use by calling <see cref="CrBoeSessionServiceAbstract.Close" />!</para>
        /// </summary>
        /// <param name="systemInfo">BOE URL to be used for the connection</param>
        /// <returns>The BOE session service</returns>
        public abstract CrBoeSessionServiceAbstract GetSessionService(CoBoeSystemInfo systemInfo);

        /// <summary>
        /// Gets the DLL version for the given BOE system.
        /// </summary>
        /// <param name="systemInfo">BOE URL to be used for the connection</param>
        /// <returns>The DLL version of the loaded BOE stack.</returns>
        public abstract Version GetDllVersion(CoBoeSystemInfo systemInfo);
    }
}
