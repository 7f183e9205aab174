using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Connection;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// Central instantiation class for BOE functionality.
    /// <para>This class loads the corresponding core assembly depending on the BOE package version.</para>
    /// </summary>
    public class CrBoeService
    {
        /// <summary>
        /// A single static lock guards both the lazy singleton and writes to mUrlVersionDic, so
        /// those two paths serialize against each other.
        /// </summary>
        private static readonly object _padlock = new object();

        /// <summary>
        /// Defines the currently supported minimal BOE version.<br/>
        /// Please remember to also adapt the installer or at least its template conditions.
        /// </summary>
        public static readonly string MinimalSupportedBoeVersion = "12.1.0";

        /// <summary>
        /// Defines the currently supported maximal BOE version.<br/>
        /// Please remember to also adapt the installer or at least its template conditions.
        /// </summary>
        public static readonly string MaximalSupportedBoeVersion = "14.99.99";
		
		#region misc
        /// <summary>
        /// Volatile lets a path cached by one thread be seen by others. Two threads may still
        /// compute it at the same time, which is harmless because both produce the same value.
        /// </summary>
        private static volatile string _assemblyBasePath;

        /// <summary>
        /// The single instance of the <see cref="CrBoeService" /> class.
        /// </summary>
        private static CrBoeService _instance;

        /// <summary>
        /// Gets the current instance of the <see cref="CrBoeService" /> class.
        /// </summary>
        public static CrBoeService Instance
        {
            get
            {
                // Double-checked locking avoids taking the lock on every access once the instance
                // exists.
                if (_instance == null)
                {
                    lock (_padlock)
                    {
                        // This second check is needed because another thread may have created the
                        // instance while this one waited for the lock.
                        if (_instance == null)
                        {
                            // The constructor loads an assembly from disk, so the first access to
                            // Instance can throw if that file is missing.
                            _instance = new CrBoeService();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

        private Assembly m4_1Assembly;
        private CrBoeInternalService mInternalService4_1;

        /// <summary>
        /// This is a plain Dictionary, so every access has to go through _padlock.
        /// </summary>
        private Dictionary<string, DswsVersion> mUrlVersionDic = new Dictionary<string, DswsVersion>();

        private CrBoeService()
        {
            // The handler is registered before the core assembly loads so that DSWS assemblies the
            // core assembly depends on can already be resolved from the DSWS_41 subfolder.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            // Any failure here, such as a missing file or a failed cast, escapes the constructor
            // and leaves _instance null. The next access to Instance will then try again.
            Load4_1_Dlls();
        }

        /// <summary>
        /// Gets the service url from the given boe system info.
        /// </summary>
        /// <param name="boeSystemInfo">The BOE system information. <see cref="CoBoeSystemInfo"/></param>
        /// <returns>The Service url or null if something fails (And log with warning)</returns>
        public static string GetServiceUrlFromBoeSystemInfo(CoBoeSystemInfo boeSystemInfo)
        {
            // A null system info and a blank host both lead here and return null instead of
            // throwing.
            if (string.IsNullOrWhiteSpace(boeSystemInfo?.Hostname))
            {
                CoLogger.Write($"Provided empty host name to get the service url for BOE system '{boeSystemInfo?.Alias}'.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                return null;
            }

            try
            {
                // The input fields are trimmed before parsing, so surrounding whitespace never
                // reaches the URI.
                var host = boeSystemInfo.Hostname.Trim();
                var port = boeSystemInfo.Port?.Trim();

                // Partially-Parse host name to extract port
                var hostParseResult = Regex.Match(host, @"(?<Host>.*)\:(?<Port>\d+)");
                // The regex is greedy, so the last ":digits" wins. For example, "srv:8080" gives
                // host "srv" and port "8080". A bare ":8080" leaves the host empty, so it is
                // ignored.
                if (hostParseResult.Success && !string.IsNullOrWhiteSpace(hostParseResult.Groups["Host"].Value))
                {
                    host = hostParseResult.Groups["Host"].Value.Trim();
                    // An explicit Port setting takes precedence over a port embedded in the host
                    // name.
                    if (string.IsNullOrWhiteSpace(port) && !string.IsNullOrWhiteSpace(hostParseResult.Groups["Port"].Value))
                    {
                        // Only use the extracted port if there is not already a port defined
                        port = hostParseResult.Groups["Port"].Value.Trim();
                    }
                }

                // Parse Scheme
                boeSystemInfo.Scheme = boeSystemInfo.Scheme?.Trim() ?? Uri.UriSchemeHttp;
                // This check covers a scheme that was non-null but became empty after trimming.
                // The line above only handles null. The normalized scheme is written back into
                // boeSystemInfo.
                if (string.IsNullOrWhiteSpace(boeSystemInfo.Scheme))
                {
                    boeSystemInfo.Scheme = Uri.UriSchemeHttp;
                }

                // Parse Port
                var portNr = 0;
                // A null or empty port fails parsing and leaves portNr at 0. The warning is then
                // logged even when no port was given at all.
                var portParsingSuccess = int.TryParse(port, out portNr);
                if (!portParsingSuccess)
                {
                    CoLogger.Write($"Provided an invalid port number '{boeSystemInfo.Port}', so we use the default {boeSystemInfo.Scheme} port.", CoLogger.Severity.Warning);
                }

                // Zero or negative ports fall back to the scheme's default port. For example, a
                // missing port with "https" gives port 443.
                var urlbuilder = portNr > 0
                                     ? new UriBuilder(boeSystemInfo.Scheme, host, portNr)
                                     : new UriBuilder(boeSystemInfo.Scheme, host);

                // A configured session service path replaces the default path completely.
                var sessionServiceUrl = string.IsNullOrWhiteSpace(boeSystemInfo.SessionServiceUrl) ? @"/dswsbobje/services/Session" : boeSystemInfo.SessionServiceUrl.Trim();
                urlbuilder.Path = sessionServiceUrl;

                return urlbuilder.Uri.AbsoluteUri;
            }
            catch (Exception e)
            {
                // UriBuilder rejects malformed hosts or schemes by throwing. Those errors are
                // logged here, and the method then returns null.
                CoLogger.Write($"There was an error while parsing the given CoBoeSystemInfo {boeSystemInfo} for BIP URL: {e}");
            }

            return null;
        }

        /// <summary>
        /// Checks if a specific url is the url to a BOEsystem.
        /// If the URL is a BOE system, the URL is parsed because the BOE-SystemUrl is important
        /// to fetch the BIplatform service etc.
        /// </summary>
        /// <param name="systemInfo">Info for the location of the BOE</param>
        /// <param name="urlValidateResult">Will be generated via DSWS call</param>
        /// <param name="errorMessage"> gives information why a specified connection is not valid. </param>
        /// <returns>true if it is a boe version.</returns>
        /// <remarks>If the connection fails because of timeouts, there might be false results.</remarks>
        public bool CheckBoeSystem(CoBoeSystemInfo systemInfo, ref ICrUrlValidatedResult urlValidateResult, out string errorMessage)
        {
            // The version starts at the standard value, so the finally block always has a value to
            // write back even if the check throws.
            var version = BoeVersionHelper.StandardDswsVersion;
            errorMessage = null;
            try
            {
                var internalService = GetInternalServer4_1();
                // If no internal service could be loaded, the check reports false instead of
                // throwing.
                bool result = internalService?.CheckBoeSystem(systemInfo, ref urlValidateResult, ref version, out errorMessage) ?? false;

                // The version is cached only for successful checks that have a URL that can be
                // built. Later checks for the same URL overwrite the cached version.
                var url = GetServiceUrlFromBoeSystemInfo(systemInfo);
                if (result && !string.IsNullOrWhiteSpace(url))
                {
                    SetVersionInDictionary(version, url);
                }

                return result;
            }
            finally
            {
                // This runs on both success and exception, so systemInfo.BoeVersion is always
                // overwritten, even with the default version.
                systemInfo.BoeVersion = version.ToString();
            }
        }

        /// <summary>
        /// Creates a new BOE session service.
        /// <remarks>NOTE: This instance must be closed after use by calling <see cref="CrBoeSessionServiceAbstract.Close" />!</remarks>
        /// </summary>
        /// <param name="iSystemInfo">BOE URL to be used for the connection</param>
        /// <returns>The BOE session service</returns>
        public CrBoeSessionServiceAbstract GetSessionService(CoBoeSystemInfo iSystemInfo)
        {
            // There is no null guard here, unlike CheckBoeSystem, so a missing internal service
            // surfaces as a NullReferenceException.
            return GetInternalServer4_1().GetSessionService(iSystemInfo);
        }

        /// <summary>
        /// Workaround for .net problem: DotNet is not able to find satelite assemblies in a sub directory!
        /// So this code will be called when .net can't find a satelite-assembly
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="args">event args</param>
        /// <returns>The Assembly if it exists in the correct subfolder. Otherwise null</returns>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (_assemblyBasePath == null)
            {
                // The path comes from CodeBase rather than Location so that it still points to the
                // install directory when assemblies are shadow-copied.
                _assemblyBasePath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            }

            Assembly returnAsm = null;

            AssemblyName toFind = null;
            try
            {
                toFind = new AssemblyName(args.Name);
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
            }

            // Names that cannot be parsed are left to other resolvers.
            if (toFind == null)
            {
                return null;
            }

            string path = string.Empty;
            // Only assemblies whose names start with BusinessObjects.DSWS are redirected. Any
            // other name returns null so that normal resolution can continue.
            if (toFind.Name.StartsWith("BusinessObjects.DSWS", StringComparison.OrdinalIgnoreCase))
            {
                // For example, "BusinessObjects.DSWS.Session" resolves to
                // "<base>\DSWS_41\BusinessObjects.DSWS.Session.dll".
                path = _assemblyBasePath + @"\DSWS_41\" + toFind.Name + ".dll";
            }

            if (string.IsNullOrWhiteSpace(path))
            {
                return null;
            }

            CoLogger.Write("Looking for " + args.Name + " in path '" + _assemblyBasePath + "'", CoLogger.Severity.Verbose);
            try
            {
                if (!File.Exists(path))
                {
                    CoLogger.Write("Assembly '" + Path.GetFileName(path) + "' could not be loaded.", CoLogger.Severity.Warning);
                    return null;
                }

                // LoadFrom is used because the file lives outside the application's probing paths.
                returnAsm = Assembly.LoadFrom(path);
                CoLogger.Write("Successfully loaded assembly '" + path + "'", CoLogger.Severity.Information);
            }
            catch (Exception e)
            {
                // A load failure is logged and null is returned, so the runtime reports its own
                // load error to the caller.
                CoLogger.Write("Loading assembly exception: '" + path + "'", e);
            }

            return returnAsm;
        }

        private void Load4_1_Dlls()
        {
            var coreAssemblyPath = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "BiDSWS_41.dll");
            // This throws if BiDSWS_41.dll is missing next to the executing assembly.
            m4_1Assembly = Assembly.LoadFrom(coreAssemblyPath);

            // CreateInstance returns null if the type is not found, and then GetInternalServer4_1
            // keeps retrying the load. The direct cast throws if the type does not derive from
            // CrBoeInternalService.
            mInternalService4_1 = (CrBoeInternalService)m4_1Assembly.CreateInstance("dramevel.ip.bi.pioneer.core.boe.CrBoeInternalService4_1");
        }

        private void SetVersionInDictionary(DswsVersion lVersion, string lUrl)
        {
            lock (_padlock)
            {
                // The same URL always ends up mapped to the latest version, whether it is added or
                // updated.
                if (!mUrlVersionDic.ContainsKey(lUrl))
                {
                    mUrlVersionDic.Add(lUrl, lVersion);
                }
                else
                {
                    mUrlVersionDic[lUrl] = lVersion;
                }
            }
        }

        private CrBoeInternalService GetInternalServer4_1()
        {
            // This retries the load on each call while the service is null. The retry is not done
            // under a lock.
            if (mInternalService4_1 == null)
            {
                Load4_1_Dlls();
            }

            return mInternalService4_1;
        }

        internal Version GetDllVersion(CoBoeSystemInfo boeSystemInfo)
        {
            // A missing host returns null without loading anything or contacting the server.
            if (string.IsNullOrWhiteSpace(boeSystemInfo?.Hostname)) return null;
            return GetInternalServer4_1().GetDllVersion(boeSystemInfo);
        }
    }
}
