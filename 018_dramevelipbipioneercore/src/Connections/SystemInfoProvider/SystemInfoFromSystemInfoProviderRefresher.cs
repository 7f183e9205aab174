/*
 * Replaces a system info that is supplied by a system info provider with a fresh copy taken from
 * that provider. GetUpdatedDataProviderFromSystemInfoProvider does the work. It resolves the
 * provider by matching known providers or by building an HTTPS system info from the provider id.
 * It makes sure a provider connection is open through the connection manager, then finds the
 * matching remote system and returns a clone of it.
 * TryGetUpdatedDataProviderFromSystemInfoProvider wraps that call and turns any exception into
 * false. UpdateDataSourceInfoFromSystemInfoProvider stores the clone; it turns three known
 * failures into messenger errors and a false result, and reports then rethrows any other
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.Connectivity.Comparison;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Utilities;
using dramevel.ip.bi.pioneer.core.Exceptions.RemoteSystemExceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.Connections.SystemInfoProvider
{
    public static class SystemInfoFromSystemInfoProviderRefresher
    {
        /// <summary>
        /// Replace SystemInfo of DataProvider with an up-to-date SystemInfo from SystemInfoProvider if SystemInfo is from BOC
        /// </summary>
        public static bool UpdateDataProviderInfoFromSystemInfoProvider(this ICrDataProvider dataProvider)
        {
            if (dataProvider == null) { throw new ArgumentNullException("dataProvider"); }
            // The provider's description with key becomes the identifier used in messenger errors
            // instead of the bare data source id.
            return dataProvider.DataSourceInfo.UpdateDataSourceInfoFromSystemInfoProvider(dataProvider.ModelApplication, dataProvider.GetDescriptionWithKey());
        }

        /// <summary>
        /// Replace SystemInfo of DataSourceInfo with an up-to-date SystemInfo from SystemInfoProvider if SystemInfo is from BOC
        /// </summary>
        public static bool UpdateDataSourceInfoFromSystemInfoProvider(this IDataSourceInfo dataSourceInfo, CrModelApplication modelApplication, string identifier = null)
        {
            if (dataSourceInfo == null) { throw new ArgumentNullException("dataSourceInfo"); }
            if (modelApplication == null) { throw new ArgumentNullException("modelApplication"); }

            try
            {
                // A null result is turned into an exception, so it reaches the general handler
                // below, which reports it and rethrows it.
                var freshSystemInfo = dataSourceInfo.SystemInfo.GetUpdatedDataProviderFromSystemInfoProvider(modelApplication);
                if (freshSystemInfo == null) { throw new InvalidOperationException("Updated SystemInfo is null"); }
                // The data source keeps its old system info whenever fetching throws, because the
                // assignment comes only after a non-null result.
                dataSourceInfo.SystemInfo = freshSystemInfo;
                CoLogger.Write("System Info of DataProvider " + dataSourceInfo.Id + " was replaced by with SystemInfo of SystemInfoProvider.", CoLogger.Severity.Verbose);                
            }

            catch (ConnectingToSystemInfoProviderFailedException ex)
            {
                // In this handler and the cancelled-logon handler, Var1 is the provider's system
                // id and Var2 is the identifier, falling back to the data source id.
                var failedToConnectToSysInfoProvConfig = new CoMessengerConfig(CoeMessageType.Error, ex, notificationId: 114202)
                {
                    Var1 = ex.SystemInfoProvider.SystemId,
                    Var2 = identifier ?? dataSourceInfo.Id
                };
                CrSession.Instance.Messenger.Add(failedToConnectToSysInfoProvConfig);
                return false;
            }

            catch (LogonToSystemInfoProviderCancelledException ex)
            {
                var logonToSysInfoProvCancelledConfig = new CoMessengerConfig(CoeMessageType.Error, ex, notificationId: 114203)
                {
                    Var1 = ex.SystemInfoProvider.SystemId,
                    Var2 = identifier ?? dataSourceInfo.Id
                };
                CrSession.Instance.Messenger.Add(logonToSysInfoProvCancelledConfig);
                return false;
            }

            catch (SystemNotFoundOnSystemInfoProviderException ex)
            {
                // The variable order differs here: Var1 is the identifier, Var2 the missing system
                // id and Var3 the provider id.
                var sysIdNotFoundOnSysinfoProvider = new CoMessengerConfig(CoeMessageType.Error, ex, notificationId: 114201)
                {
                    Var1 = identifier ?? dataSourceInfo.Id,
                    Var2 = ex.SystemInfo.SystemId,
                    Var3 = ex.SystemInfoProvider.SystemId,
                };
                CrSession.Instance.Messenger.Add(sysIdNotFoundOnSysinfoProvider);
                return false;
            }
            
            catch (Exception e)
            {
                // This handler also catches the InvalidOperationException raised for a null
                // result. The error is sent to the messenger, then rethrown with `throw;`, which
                // keeps the original stack trace.
                var exc = new CoMessengerConfig(CoeMessageType.Error, e, notificationId: 114204)
                {
                    Var1 = identifier ?? dataSourceInfo.Id,
                    Var2 = dataSourceInfo.SystemInfo.SystemInfoProviderId
                };
                CrSession.Instance.Messenger.Add(exc);
                throw;
            }

            // Reached only after the new system info has been assigned.
            return true;
        }

        /// <summary>
        /// <para>Tries to get an updated SystemInfo of a DataProvider from its SystemInfoProvider
        /// if it is provided by a SystemInfoProvider</para>
        /// </summary>
        /// <param name="systemInfo">SystemInfo to check and to update if necessary</param>
        /// <param name="modelApplication"></param>
        /// <returns>Retrieval successful -> true, otherwise false</returns>
        public static bool TryGetUpdatedDataProviderFromSystemInfoProvider(this ISystemInfo systemInfo,
                                                                           CrModelApplication modelApplication, 
                                                                           out ISystemInfo freshSystemInfo)
        {
            // The out value is set first, so every false return leaves it null.
            freshSystemInfo = null;
            // A system info without a provider returns false silently; only failures during
            // fetching are logged as warnings.
            if (!systemInfo.IsProvidedBySystemInfoProvider) { return false; }
            try
            {
                freshSystemInfo = GetUpdatedDataProviderFromSystemInfoProvider(systemInfo, modelApplication);
                return freshSystemInfo != null;
            }
            catch (Exception ex)
            {
                CoLogger.Write("Failed to get an up-to-date systemInfo. Error: " + ex.Message, CoLogger.Severity.Warning);
                return false;
            }
        }

        /// <summary>
        /// <para>Gets an updated SystemInfo of a DataProvider from its SystemInfoProvider</para>
        /// </summary>
        /// <param name="systemInfo">SystemInfo to check and to update if necessary</param>
        /// <param name="modelApplication"></param>
        /// <returns>Fresh SystemInfo or null if fetching failed</returns>
        public static ISystemInfo GetUpdatedDataProviderFromSystemInfoProvider(this ISystemInfo systemInfo, CrModelApplication modelApplication)
        {
            if (systemInfo == null) { throw new ArgumentNullException("systemInfo"); }
            if (modelApplication == null) { throw new ArgumentNullException("modelApplication"); }
            if (!systemInfo.IsProvidedBySystemInfoProvider)
            {
                throw new ArgumentException("SystemInfo isn't provided by an SystemInfoProvider. SystemInfoProviderId and "
                                            + systemInfo.SystemIdOnSystemInfoProvider + " need to be set");
            }

            // Falls back to the session's GetConnectionManager when the ConnectionManager property
            // is null.
            IConnectionManager connectionManager = CrSession.Instance.ConnectionManager ?? CrSession.Instance.GetConnectionManager();

            // try to identify the BC set or BOC system based on the SystemInfoProviderId if not already set
            if (!(systemInfo.SystemInfoProvider is ICloudSystemInfo cloudProvider) || cloudProvider.IsLocalOrigin())
            {
                // The lookup runs when the current provider is null, is not a cloud system info,
                // or is of local origin; a non-local cloud provider is kept as it is.
                var potentialProviders = CrDataSourceHelper.Instance.GetSystemInfosOfPotentialSystemInfoProviders();
                // Reuses the sequence when it already is a list, so it is not enumerated twice.
                var providerList = potentialProviders as IList<ISystemInfo> ?? potentialProviders.ToList();
                // The list overload returns a newly built HTTPS system info when no candidate
                // matches, so a provider is assigned whenever this branch runs and the id splits
                // into parts.
                var idMatchingProvider = systemInfo.FindProvider(providerList);
                if (idMatchingProvider != null)
                {
                    systemInfo.SystemInfoProvider = SystemInfoMerger.Clone(idMatchingProvider);
                }
            }

            if (systemInfo.SystemInfoProvider == null)
            {
                CoLogger.Write("Didn't find matching SystemInfoProvider with Id \"" + systemInfo.SystemInfoProviderId + "\"",
                               CoLogger.Severity.Error);
                return null;
            }

            var originalSysInfoProvider = systemInfo.SystemInfoProvider;
            // The provider must also implement ISystemInfoProvider; if it does not, the method
            // returns null and UpdateDataSourceInfoFromSystemInfoProvider raises an exception.
            if (!(originalSysInfoProvider is ISystemInfoProvider))
            {
                CoLogger.Write("Didn't update System Info \"" + systemInfo.SystemId +
                               "\". SystemInfoProvider " + originalSysInfoProvider.SystemId +
                               " is not of type ISystemInfoProvider", CoLogger.Severity.Error);
                return null;
            }

            // The runtime id is registered before the alias lookup and connect, the same order
            // ConnectionFactory uses before it creates connections.
            connectionManager.SetSystemRuntimeId(originalSysInfoProvider);

            CrConnection systemInfoProviderConnection = connectionManager.GetConnection(originalSysInfoProvider.Alias);
            if (systemInfoProviderConnection == null || !systemInfoProviderConnection.IsConnected)
            {
                // A SAC provider is connected through a clone that is marked as a live data
                // connections container and points back to the original. Any other provider is
                // connected as itself, because the cast yields null.
                var clonedOriginalProvider = ((ICloneable)originalSysInfoProvider).Clone() as ISacSystemInfo;
                if (clonedOriginalProvider != null)
                {
                    clonedOriginalProvider.IsLiveDataConnectionsContainer = true;
                    clonedOriginalProvider.SystemInfoProvider = originalSysInfoProvider;
                }
                var connectionInfo = new CoConnectionInfo(clonedOriginalProvider ?? originalSysInfoProvider);
                var isLocalSysInfoProviderConnected = connectionManager.Connect(connectionInfo, modelApplication);
                // Cancellation is checked before the success flag, so a cancelled logon raises the
                // cancellation exception and not the generic connect failure.
                if (connectionInfo.LogonCanceled) { throw new LogonToSystemInfoProviderCancelledException(originalSysInfoProvider); }
                if (!isLocalSysInfoProviderConnected) { throw new ConnectingToSystemInfoProviderFailedException(originalSysInfoProvider); }
                // The context id of the system info used for connecting is copied onto the
                // original provider, and the connection is then looked up again under the original
                // alias.
                originalSysInfoProvider.ContextId = connectionInfo.SystemInfo.ContextId;
                systemInfoProviderConnection = connectionManager.GetConnection(originalSysInfoProvider.Alias);
            }
            // The null-conditional access covers a second lookup that still found no connection.
            var newSystemInfoProvider = systemInfoProviderConnection?.SystemInfo as ISystemInfoProvider;
            if (newSystemInfoProvider == null)
            {
                CoLogger.Write("Didn't update System Info \"" + systemInfo.SystemId +
                               "\". Matching Connection of ConnectionManager does not belong to an ISystemInfoProvider",
                               CoLogger.Severity.Error, AoPluginLogCategory.Connection);
                return null;
            }

            // Remote systems are fetched only when the list is null or empty and the connection
            // implements the refresher interface. Otherwise the search below finds nothing and
            // throws the not-found exception.
            if (newSystemInfoProvider.RemoteSystems == null || newSystemInfoProvider.RemoteSystems.Count == 0)
            {
                (systemInfoProviderConnection as IRemoteSystemInfoProviderRefresher)?.RefreshRemoteSystemInfos();
            }

            // Two passes use the same key. Example: the caller's SystemIdOnSystemInfoProvider is
            // X, and a remote entry has SystemId X and SystemIdOnSystemInfoProvider Y. The first
            // pass misses that entry and the second pass returns it.
            ICloneable remoteSysInfo = newSystemInfoProvider.RemoteSystems?.FirstOrDefault(sy =>
                                            sy.SystemIdOnSystemInfoProvider == systemInfo.SystemIdOnSystemInfoProvider)
                                       ?? newSystemInfoProvider.RemoteSystems?.FirstOrDefault(sy =>
                                            sy.SystemId == systemInfo.SystemIdOnSystemInfoProvider);

            if (remoteSysInfo == null) { throw new SystemNotFoundOnSystemInfoProviderException(systemInfo, systemInfo.SystemInfoProvider); }

            CoLogger.Write(string.Format("Got up-to-date {0} from SystemInfoProvider.", systemInfo),
                                     CoLogger.Severity.Verbose);

            // Clone new from SIP
            var result = (ISystemInfo)remoteSysInfo.Clone();

            // Systems identified as transports need the developer connection from the source system
            if (systemInfo.IsTransported)
            {
                // The caller's TransportationSource overwrites the value on the clone only for
                // transported systems; other systems keep the clone's value.
                result.TransportationSource = systemInfo.TransportationSource;
            }

            return result;
        }

        /// <summary>
        /// <para>Finds the SystemInfoProvider of the given SystemInfo among the available SAC systems</para>
        /// </summary>
        /// <param name="providedSysInfo">SystemInfo to find the corresponding provider for</param>
        /// <returns>Cloud system info</returns>
        public static ICloudSystemInfo FindProvider(this ISystemInfo providedSysInfo)
        {
            // Only SAC cloud systems are searched. The cast yields null if the match or the newly
            // built info is not a cloud system info.
            var availableProviders = CrDataSourceHelper.Instance.GetCloudSystems<ISacSystemInfo>();
            return providedSysInfo.FindProvider(availableProviders) as ICloudSystemInfo;
        }

        /// <summary>
        /// <para>Tries to find the systeminfo provider amongst the given providers based on the provided systeminfo</para>
        /// </summary>
        /// <param name="providedSysInfo">SystemInfo to find the corresponding provider for</param>
        /// <param name="providers">Providers used to search for matching one</param>
        /// <returns>Cloud system info</returns>
        private static ISystemInfo FindProvider(this ISystemInfo providedSysInfo, IList<ISystemInfo> providers)
        {
            // Everything after the last underscore counts as host or URL. For example, an id of
            // abc_host1 gives host1, and an id without underscores is used whole. An empty id or
            // one made only of underscores makes Last throw.
            var split = providedSysInfo.SystemInfoProviderId.Split(new[] {'_' }, StringSplitOptions.RemoveEmptyEntries);
            var hostOrUrl = split.Last();
            // Matches are tried in order of precedence: exact system id, then equal URL against
            // the current provider, then host name or logon URL against the extracted part.
            var sysInfo = providers.FirstOrDefault(si => si.SystemId == providedSysInfo.SystemInfoProviderId)
                       ?? providers.FirstOrDefault(si => HttpSystemInfoComparer.IsEqualByUrl(si, providedSysInfo.SystemInfoProvider))
                       ?? providers.FirstOrDefault(si => IsMatchingProvider(si, hostOrUrl));

            if (sysInfo != null)
            {
                return sysInfo;
            }

            string url;
            // An absolute URI is kept in normalised form. A bare host name becomes an HTTPS URI
            // with that host and the root path.
            if (Uri.TryCreate(hostOrUrl, UriKind.Absolute, out Uri uri))
            {
                url = uri.AbsoluteUri;
            }
            else
            {
                var builder = new UriBuilder(Uri.UriSchemeHttps, hostOrUrl);
                url = builder.Uri.AbsoluteUri;
            }

            // With no match, a new HTTP system info for that URL is returned and enabled for live
            // data connections; it is not added to the passed list.
            return new CoBocHttpSystemInfo(url, true)
            {
                EnabledForLiveDataConnections = true
            };
        }

        /// <summary>
        /// <para>Checks if the given system info can be used as a provider based on the given URL or ID</para>
        /// </summary>
        /// <param name="localSystem">local system info</param>
        /// <param name="sysIdOrUrl">URL or system id being part of the remote system info</param>
        /// <returns>True, if the local system is accessible via the URL or system ID</returns>
        private static bool IsMatchingProvider(this ISystemInfo localSystem, string sysIdOrUrl)
        {
            // Only cloud system infos carry a host name and logon URL, so any other system info
            // never matches.
            var localCloudSystem = localSystem as ICloudSystemInfo;
            if (localCloudSystem == null)
            {
                return false;
            }

            // The comparison ignores case but is otherwise exact, so the extracted part must equal
            // the whole host name or the whole logon URL.
            return string.Equals(sysIdOrUrl, localCloudSystem.HostName, StringComparison.OrdinalIgnoreCase)
                   || string.Equals(sysIdOrUrl, localCloudSystem.LogonUrl, StringComparison.OrdinalIgnoreCase);
        }
    }
}
