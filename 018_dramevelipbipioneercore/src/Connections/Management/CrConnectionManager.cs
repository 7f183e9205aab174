/*
 * Keeps a registry of live connections and drives the logon flow that fills it, for RFC,
 * web-service and INA BW system infos, CoBoeSystemInfo, HTTP/cloud system infos and CSV file
 * systems. Connect calls ConnectInternal, which tries a provided SSO ticket, then a provided user
 * and password, and then AutoLogon. When no connection exists yet, AutoLogon creates one per
 * system-info type by cloning an existing connection, using a ticket from a connection to the same
 * system, trying SSO, or showing a logon dialog. Each successful logon ends in Add, which records
 * the connection by alias in _connectionDic, by runtime id in _cloneDic, in its registered context
 * and in _addedSystemIds. Contexts must be registered with AddContext before Add can attach
 * connections to them, and Reset, ReleaseContext and RemoveConnection drop entries again.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Security;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Extentions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Authentication;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.Connections.File.Csv;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Utilities;
using dramevel.ip.bi.pioneer.core.Exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
using SAP.Middleware.Connector;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.pioneer.common.Connectivity;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Framework.Utils;
using dramevel.ip.bi.pioneer.core.messagehandling;
using IConnectionManager = dramevel.ip.bi.pioneer.core.Connections.Interfaces.IConnectionManager;
using CoeMessageType = dramevel.ip.bi.pioneer.common.commands.CoeMessageType;
namespace dramevel.ip.bi.pioneer.core.Connections.Management
{
	/// <summary>
	/// Abstract base. Derived classes must supply HasConnection(ISystemInfo) and
	/// SetSystemRuntimeId, and may override Connect, IsPooled, GetConnection, GetDefaultConnection,
	/// Add, ConnectInternal and TryConnectionClone to change single steps of the flow.
	/// </summary>
	internal abstract class CrConnectionManager : IConnectionManager
	{
		/// <summary>
		/// OR-ing in Tls12 adds TLS 1.2 and keeps any protocols already enabled process-wide. The
		/// connection limit is read from configuration on a background task that is not awaited, so
		/// the limit may be applied only after the constructor has returned. The task is passed to
		/// ConsiderExceptions instead of being observed here.
		/// </summary>
		protected CrConnectionManager()
		{
			ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
			Task.Run<int>(delegate()
			{
				int value = ConnectionConfiguration.Instance.DefaultConnectionLimit.Value;
				ServicePointManager.DefaultConnectionLimit = value;
				return value;
			}).ConsiderExceptions<int>();
			CoLogger.Write("Connection manager is initialized. Type: " + base.GetType().Name + ", HTTP Security Protocol: " + ServicePointManager.SecurityProtocol.ToString(), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
		}

		public abstract bool HasConnection(ISystemInfo systemInfo);

		/// <summary>
		/// Abstract hook. This class calls it with the system info about to be used before every
		/// connect and logon attempt (Connect, ConnectInternal and the private Logon).
		/// </summary>
		public abstract void SetSystemRuntimeId(ISystemInfo systemInfo);

		/// <summary>
		/// Keys are compared without regard to case. No method in this class reads or writes this
		/// dictionary.
		/// </summary>
		public Dictionary<string, CoConnectionInfo> RedefinedConnectionInfos { get; } = new Dictionary<string, CoConnectionInfo>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Each get builds a new read-only wrapper around the live dictionary without copying it,
		/// so later additions and removals show through an instance a caller already holds.
		/// </summary>
		public IReadOnlyDictionary<string, CrConnection> Connections
		{
			get
			{
				return new ReadOnlyDictionary<string, CrConnection>(this._connectionDic);
			}
		}

		/// <summary>
		/// Both arguments are optional. A blank contextId drops every context registration, and any
		/// other value drops only that one. With no runtime ids, both connection maps are cleared
		/// completely. With runtime ids, only their clone groups and the aliases that start with
		/// "runtimeId_contextId" are removed. Example: runtimeIds ["R1"] and contextId "C2" remove
		/// aliases such as "R1_C2_x". A null contextId makes the prefix "R1_". Connections are only
		/// dropped from the maps here and are never closed.
		/// </summary>
		public void Reset(string contextId = null, params string[] runtimeIds)
		{
			// A null or empty array counts as no runtime ids, which selects the full-clear branch
			// below.
			bool hasRuntimeIds = runtimeIds?.Any<string>() ?? false;
			CoLogger.Write("Resetting Connection Manager for Context '" + contextId + "' and RuntimeIds: " + (hasRuntimeIds ? ("[" + string.Join(", ", runtimeIds) + "]") : "<none>"), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
			if (string.IsNullOrWhiteSpace(contextId))
			{
				this._idToContext.Clear();
			}
			else
			{
				this._idToContext.Remove(contextId);
			}
			if (hasRuntimeIds)
			{
				// TryRemove ignores runtime ids that have no clone group.
				runtimeIds.ToList<string>().ForEach(delegate(string r)
				{
					Dictionary<string, CrConnection> removed;
					this._cloneDic.TryRemove(r, out removed);
				});
				// The Keys of a ConcurrentDictionary are a snapshot, so removing entries inside
				// this loop is allowed. StartsWith without a comparer is case-sensitive, although
				// the dictionary itself ignores case.
				foreach (string alias in this._connectionDic.Keys.Where((string k) => runtimeIds.Any((string r) => k.StartsWith(r + "_" + contextId))))
				{
					if (this._connectionDic.Remove(alias))
					{
						CoLogger.Write("Removed alias '" + alias + "' from ConnectionManager", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
					}
				}
			}
			else
			{
				this._connectionDic.Clear();
				this._cloneDic.Clear();
			}
			CoLogger.Write("Connection manager has been reset!", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
		}

		/// <summary>
		/// A context is stored only if no non-null context is registered for its ContextId yet. The
		/// same instance is a silent no-op, and a different instance with the same id is ignored
		/// with a warning. The lookup is case-sensitive because _idToContext uses the default
		/// comparer. Add attaches new connections only to contexts registered here.
		/// </summary>
		public void AddContext(CrConnectivityContext context)
		{
			if (context == null)
			{
				throw new ArgumentNullException("context");
			}
			CrConnectivityContext crConnectivityContext;
			if (this._idToContext.TryGetValue(context.ContextId, out crConnectivityContext) && crConnectivityContext != null)
			{
				if (crConnectivityContext != context)
				{
					CoLogger.Write(string.Format("Already existing another context for id '{0}' in ConnectionManager. BicsApp: {1}", context.ContextId, crConnectivityContext.BicsApplication != null), CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
				}
				return;
			}
			this._idToContext[context.ContextId] = context;
			CoLogger.Write(string.Format("Added context '{0}' to connection manager. BicsApp: {1}", context.ContextId, context.BicsApplication != null), CoLogger.Severity.Verbose, null);
		}

		/// <summary>
		/// A null context only produces a warning. Otherwise the context is released first, and
		/// then a copy of its connection list is walked so that closing connections cannot disturb
		/// the enumeration. CrBoeConnection entries are never closed here.
		/// </summary>
		public void ReleaseContext(CrConnectivityContext context, bool closeConnections)
		{
			if (context == null)
			{
				CoLogger.Write("Cannot release a null context.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
				return;
			}
			CoLogger.Write("Releasing connectivity context '" + context.ContextId + "'. OpenServices Context: " + CrSession.Instance.ConnectivityContextForOpenServices?.ContextId, CoLogger.Severity.Verbose, null);
			context.Release();
			CoLogger.Write(string.Format("Try to close {0} connection(s) in context '{1}'", context.ConnectionList.Count, context.ContextId), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
			foreach (CrConnection crConnection in context.ConnectionList.ToArray<CrConnection>())
			{
				// closeConnections decides the branch. With it, each non-BOE connection is closed
				// and deregistered. Without it, every connection except HttpConnection and BOE
				// connections is closed but stays in the maps.
				bool isBoeConnection = crConnection is CrBoeConnection;
				if (closeConnections && !isBoeConnection)
				{
					if (crConnection != null)
					{
						crConnection.Close();
						// Removal is by alias, which is case-insensitive in _connectionDic.
						this._connectionDic.Remove(crConnection.SystemInfo.Alias);
						Dictionary<string, CrConnection> dictionary;
						this._cloneDic.TryGetValue(crConnection.SystemInfo.RuntimeId, out dictionary);
						// This empties the whole clone group of that runtime id, including other
						// aliases in it, but leaves the empty group registered in _cloneDic.
						dictionary?.Clear();
					}
				}
				else if (!(crConnection is HttpConnection) && !isBoeConnection && crConnection != null)
				{
					crConnection.Close();
				}
			}
			// The open-services context is reset and stays registered so it can be used again.
			// Every other context is unregistered and its connection list emptied.
			if (context.ContextId == CrConnectivityContext.IdForOpenServices)
			{
				context.Reset();
				return;
			}
			this._idToContext.Remove(context.ContextId);
			context.ConnectionList.Clear();
		}

		/// <summary>
		/// Public entry point that returns whether a connection is available afterwards. Most
		/// failures end as a log entry or messenger message and false. Logon exceptions propagate
		/// only in precalculation mode or when the user canceled. When an RFC system asks to switch
		/// to insecure, the logon dialog is shown and its outcome becomes the result. The finally
		/// block clears the used tickets and logs the outcome whatever happened.
		/// </summary>
		public virtual bool Connect(CoConnectionInfo connectionInfo, CrModelApplication modelApplication)
		{
			CoLogger.Write("Connecting to SystemInfo (type " + connectionInfo?.SystemInfo?.GetType().Name + "):\r\n\r\n" + ((connectionInfo != null) ? connectionInfo.SystemInfo.ToTable(Array.Empty<string>()) : null), CoLogger.Severity.Information, AoPluginLogCategory.Connection);
			bool connected = false;
			try
			{
				this.SetSystemRuntimeId((connectionInfo != null) ? connectionInfo.SystemInfo : null);
				connected = this.ConnectInternal(connectionInfo, modelApplication);
			}
			catch (LogonCancelledException arg)
			{
				CoLogger.Write(string.Format("Exception while connecting: {0}", arg), CoLogger.Severity.Error, AoPluginLogCategory.Connection);
			}
			catch (LogonSwitchToInsecureException) when (connectionInfo?.SystemInfo is IBwRfcSystemInfo)
			{
				ISystemInfo systemInfo = connectionInfo.SystemInfo;
				bool canceled;
				connected = CrSession.Instance.SystemInfoGetter.ShowDialogEx(ref systemInfo, out canceled, connectionInfo.ShowSkip, connectionInfo.HideAdvanced, false, connectionInfo.Message, false, null);
			}
			catch (LogonException) when (CrSession.Instance.PrecalculationMode)
			{
				throw;
			}
			catch (CrLogonException ex) when (ex.LogonError == LogonErrorType.CANCELED_BY_USER)
			{
				throw;
			}
			catch (Exception exception)
			{
				CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, exception), null);
			}
			finally
			{
				// This runs in finally, so used tickets are cleared even when an exception
				// propagates out of the method.
				connectionInfo?.ClearUsedTickets(BwTicketProvider.Empty);
				CoLogger.Write((connected ? "Success" : "Failed") + " connection to " + ((connectionInfo != null) ? connectionInfo.SystemInfo.SystemId : null) + " (Name: " + ((connectionInfo != null) ? connectionInfo.SystemInfo.SystemName : null) + ").", connected ? CoLogger.Severity.Information : CoLogger.Severity.Error, AoPluginLogCategory.Connection);
			}
			return connected;
		}

		/// <summary>
		/// Wraps the private five-argument Logon without tickets. Any exception is logged, together
		/// with the inner exception's message when there is one, and then rethrown unchanged.
		/// </summary>
		public bool Logon(ISystemInfo systemInfo, string user, string password)
		{
			bool result;
			try
			{
				result = this.Logon(systemInfo, user, password, null, null);
			}
			catch (Exception ex)
			{
				CoLogger.Write(string.Format("Logon to {0} failed: ", systemInfo) + ex.Message + ((ex.InnerException?.Message != null) ? (" [Inner Exception: " + ex.InnerException.Message + "]") : string.Empty), CoLogger.Severity.Error, AoPluginLogCategory.Connection);
				throw;
			}
			return result;
		}

		/// <summary>
		/// The alias is removed from _connectionDic first. Then, if a clone group exists for the
		/// runtime id, the alias is removed from it and the whole group is dropped, including any
		/// other aliases in it. When no group exists, the method returns early and skips the final
		/// count log.
		/// </summary>
		public void RemoveConnection(ISystemInfo systemInfo)
		{
			string alias = systemInfo.Alias;
			string runtimeId = systemInfo.RuntimeId;
			CoLogger.Write(string.Format("Try removing connection '{0}' from connection manager. Connection count: {1}", alias, this._connectionDic.Count), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
			if (this._connectionDic.ContainsKey(alias))
			{
				this._connectionDic.Remove(alias);
			}
			Dictionary<string, CrConnection> dictionary;
			if (!this._cloneDic.TryGetValue(runtimeId, out dictionary) || dictionary == null)
			{
				return;
			}
			dictionary.Remove(alias);
			Dictionary<string, CrConnection> removed;
			this._cloneDic.TryRemove(runtimeId, out removed);
			CoLogger.Write(string.Format("Connection count after removal: {0}", this._connectionDic.Count), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
		}

		/// <summary>
		/// An alias counts as pooled whenever it is present in the map, whether or not its
		/// connection is currently connected.
		/// </summary>
		public virtual bool IsPooled(string systemAlias)
		{
			bool isPooled = this._connectionDic.ContainsKey(systemAlias);
			CoLogger.Write(string.Format("IsPooled for Alias {0} returns {1}", systemAlias, isPooled), CoLogger.Severity.Verbose, null);
			return isPooled;
		}

		/// <summary>
		/// This checks system ids recorded by Add, ignoring case. No method in this class removes
		/// entries from _addedSystemIds, so the result stays true after that system's connections
		/// have been removed or reset.
		/// </summary>
		public bool HasConnection(string systemId)
		{
			return this._addedSystemIds.Contains(systemId, StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// A null or empty alias returns null with a warning. Any other alias is looked up ignoring
		/// case, and null is returned when it is missing.
		/// </summary>
		public virtual CrConnection GetConnection(string systemAlias)
		{
			if (string.IsNullOrEmpty(systemAlias))
			{
				CoLogger.Write("Provided an empty Alias to get the connection.", CoLogger.Severity.Warning, null);
				return null;
			}
			CrConnection result;
			this._connectionDic.TryGetValue(systemAlias, out result);
			return result;
		}

		/// <summary>
		/// The regex strips a trailing "_x" or "_digits" part, so "ABC_7" is searched as "ABC" and
		/// the prefix becomes "ABC_". An id that does not match stays as it is. The first search
		/// passes the unstripped id to IsMatchingDefaultConnection. The fallback search looks for
		/// any connected entry whose RuntimeId equals the stripped id exactly and case-sensitively.
		/// When both searches fail, the result is null.
		/// </summary>
		public virtual CrConnection GetDefaultConnection(string systemId)
		{
			string origSysId = systemId;
			Match match = Regex.Match(systemId, "^(?<SYS_ID>[A-z]{2,})_(?:[a-z]|\\d+)?", RegexOptions.Compiled | RegexOptions.CultureInvariant);
			if (match.Success && !string.IsNullOrWhiteSpace(match.Groups["SYS_ID"].Value))
			{
				systemId = match.Groups["SYS_ID"].Value;
			}
			string systemPrefix = systemId + "_";
			// FirstOrDefault on an empty match yields a default pair whose Value is null, which
			// feeds the null check below.
			CrConnection crConnection = (from kvp in this._connectionDic
			where CrConnectionManager.IsMatchingDefaultConnection(origSysId, systemPrefix, kvp)
			select kvp).FirstOrDefault<KeyValuePair<string, CrConnection>>().Value;
			if (crConnection == null)
			{
				crConnection = (from kvp in this._connectionDic
				where kvp.Value.IsConnected && systemId.Equals(kvp.Value.SystemInfo.RuntimeId)
				select kvp).FirstOrDefault<KeyValuePair<string, CrConnection>>().Value;
			}
			CrConnection result;
			if (crConnection != null)
			{
				ISystemInfo systemInfo = crConnection.SystemInfo;
				CoLogger.Write("Found the default connection with SystemId '" + ((systemInfo != null) ? systemInfo.SystemId : null) + "' and Alias '" + ((systemInfo != null) ? systemInfo.Alias : null) + "'", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
				result = crConnection;
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Returns the first CrBoeConnection in the map, whether connected or not, or null when
		/// there is none.
		/// </summary>
		public CrBoeConnection GetBoeConnection()
		{
			return this._connectionDic.Values.OfType<CrBoeConnection>().FirstOrDefault<CrBoeConnection>();
		}

		/// <summary>
		/// Picks the source for the details by SystemType. Any type not listed in the switch
		/// returns null. Callers such as TryRefreshConnectionInfoSystem keep their current system
		/// info when null comes back. The username is used only by the merge for BW_SYSTEM.
		/// </summary>
		internal ISystemInfo GetSystemInfoDetail(ISystemInfo basicInfo, string username)
		{
			ISystemInfo result = null;
			switch (basicInfo.SystemType)
			{
			case SystemType.BW_SYSTEM:
				result = SystemInfoMerger.Merge(basicInfo, true, username);
				break;
			case SystemType.BW_INA_SYSTEM:
				result = this.GetBwInaSystemInfoDetail(basicInfo);
				break;
			case SystemType.HANA_ODBC:
			case SystemType.HANA_SYSTEM:
				result = this.GetHanaSystemInfoDetail(basicInfo);
				break;
			case SystemType.BOC:
			case SystemType.DWC:
			case SystemType.CLD:
				result = this.GetHanaSystemInfoDetail(basicInfo);
				break;
			}
			return result;
		}

		/// <summary>
		/// The public overload passes an empty username to the internal one.
		/// </summary>
		public ISystemInfo GetSystemInfoDetail(ISystemInfo basicInfo)
		{
			CoLogger.Write(string.Format("Try to get a detailed system information out of {0}", basicInfo), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
			return this.GetSystemInfoDetail(basicInfo, string.Empty);
		}

		/// <summary>
		/// Closes every connection held in clone groups but leaves all registry entries in place. A
		/// connection is closed here only if it is still in a clone group, which Add ensures for
		/// every connection it registers.
		/// </summary>
		public void ShutDown()
		{
			foreach (Dictionary<string, CrConnection> dictionary in this._cloneDic.Values)
			{
				foreach (CrConnection crConnection in dictionary.Values)
				{
					crConnection.Close();
				}
			}
		}

		/// <summary>
		/// Language is copied from the value SystemInfoGetter stores for this system id, but only
		/// when the system info has none. Without SsoEnabled, a non-Basic auth type tries an INA
		/// logon with empty credentials, and Basic returns false without trying. With SsoEnabled,
		/// the logon is tried only for a remote system whose active BOE version is at least 14.1.
		/// </summary>
		public bool TrySsoLogon(IHttpSystemInfo httpSystemInfo, CoConnectionInfo connectionInfo = null)
		{
			bool result = false;
			string sapBwLanguage = CrSession.Instance.SystemInfoGetter.GetSapBwLanguage(httpSystemInfo.SystemId);
			if (!string.IsNullOrEmpty(sapBwLanguage) && string.IsNullOrEmpty(httpSystemInfo.Language))
			{
				httpSystemInfo.Language = sapBwLanguage;
			}
			try
			{
				if (!httpSystemInfo.SsoEnabled)
				{
					string text = (httpSystemInfo.AuthenticationType != SupportedInaAuthTypes.Basic) ? string.Format("trying to connect with authentication type {0}", httpSystemInfo.AuthenticationType) : "BASIC authentication, skipping SSO";
					CoLogger.Write("Local HANA connection: " + text, CoLogger.Severity.Information, AoPluginLogCategory.Connection);
					if (httpSystemInfo.AuthenticationType != SupportedInaAuthTypes.Basic)
					{
						result = CrConnectionManager.LogonIna(httpSystemInfo, string.Empty, string.Empty);
						CoLogger.Write("Local HANA connection: " + (result ? "created successfully via SSO" : "failed trying to connect via SSO"), CoLogger.Severity.Information, null);
					}
				}
				else
				{
					Version activeBoeVersion = CrSession.Instance.BoeHandler.GetActiveBoeVersion();
					// SAML re-entrance works only with a BOE version of at least 14.1.
					if (!httpSystemInfo.IsLocal && activeBoeVersion != null && activeBoeVersion >= new Version(14, 1))
					{
						string hostName = httpSystemInfo.HostName;
						if (string.IsNullOrEmpty(hostName))
						{
							// With no host name, the method returns false without trying, and no
							// message is posted.
							return false;
						}
						// An empty port becomes 0. A non-numeric port throws FormatException,
						// which the last catch turns into warnings and a false result.
						int port = string.IsNullOrEmpty(httpSystemInfo.Port) ? 0 : int.Parse(httpSystemInfo.Port);
						string samlAssertionTicket = CrSession.Instance.BoeHandler.GetSamlAssertionTicket(hostName, port);
						CoLogger.Write("Got re-entrance ticket " + samlAssertionTicket.Mask(-1, -1, '*'), CoLogger.Severity.Information, AoPluginLogCategory.Connection);
						// The auth type is switched to Automatic before the logon, and the change
						// stays on the passed system info after the call.
						httpSystemInfo.AuthenticationType = SupportedInaAuthTypes.Automatic;
						result = CrConnectionManager.LogonIna(httpSystemInfo, samlAssertionTicket);
					}
				}
			}
			catch (CrLogonException)
			{
			}
			catch (AggregateException ex)
			{
				CrLogonException ex2;
				if ((ex2 = (ex.InnerException as CrLogonException)) != null)
				{
					if (ex2.LogonError == LogonErrorType.CANCELED_BY_USER && connectionInfo != null)
					{
						connectionInfo.LogonCanceled = true;
					}
				}
				else
				{
					CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, 108014), null);
					CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, ex), null);
				}
			}
			catch (Exception ex3)
			{
				CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, 108014), null);
				CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, ex3), null);
			}
			return result;
		}

		/// <summary>
		/// With isSsoAllowClientAndLanguageChangeCase false, the client and language stored for the
		/// system id are read from SystemInfoGetter. With it true, both stay null and the system
		/// info's own values are used. Cancel and switch-to-insecure exceptions propagate to the
		/// caller. Every other exception becomes messenger output, and the method returns false.
		/// Each false result increments the SNC failure counter.
		/// </summary>
		public bool TrySsoLogon(IBwRfcSystemInfo bwSystemInfo, bool isSsoAllowClientAndLanguageChangeCase)
		{
			CoLogger.Write(string.Format("Enter {0} for system '{1}'. Allow change case: {2}", "TrySsoLogon", ((bwSystemInfo != null) ? bwSystemInfo.SystemId : null), isSsoAllowClientAndLanguageChangeCase), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
			if (bwSystemInfo == null)
			{
				CoLogger.Write("IBwSystemInfo is null, so we abort TrySsoLogon", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
				return false;
			}
			CoLogger.Write(string.Format("{0} -> IsLocal: {1}, SsoEnabled: {2}", bwSystemInfo.SystemId, bwSystemInfo.IsLocal, bwSystemInfo.SsoEnabled), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
			bool result = false;
			string client = null;
			string sapBwLanguage = null;
			if (!isSsoAllowClientAndLanguageChangeCase)
			{
				client = CrSession.Instance.SystemInfoGetter.GetSapBwClient(bwSystemInfo.SystemId);
				sapBwLanguage = CrSession.Instance.SystemInfoGetter.GetSapBwLanguage(bwSystemInfo.SystemId);
			}
			try
			{
				Version version = null;
				if (bwSystemInfo.IsLocal)
				{
					if (!string.IsNullOrEmpty(sapBwLanguage))
					{
						bwSystemInfo.Language = sapBwLanguage;
					}
				}
				else
				{
					// The active BOE version is read only for remote systems, so version stays
					// null for local ones.
					version = CrSession.Instance.BoeHandler.GetActiveBoeVersion(true);
				}
				// Local systems, and remote ones whose active BOE major version is below 14, log
				// on with empty credentials, and only if IsSecure is set and a client is known. A
				// remote system with no active BOE version skips this branch and goes to the
				// SsoEnabled ticket branch. Example: version 13.x takes this branch, and 14.0 goes
				// to the ticket branch.
				if (bwSystemInfo.IsLocal || (version != null && version.Major < 14))
				{
					if (bwSystemInfo.IsSecure)
					{
						// A client from SystemInfoGetter wins over the system info's own client.
						// Without either, no logon is attempted and the result stays false.
						if (string.IsNullOrEmpty(client))
						{
							client = bwSystemInfo.Client;
						}
						if (!string.IsNullOrEmpty(client))
						{
							bwSystemInfo.Client = client;
							result = this.Logon(bwSystemInfo, string.Empty, string.Empty, null, null);
						}
					}
				}
				else if (bwSystemInfo.SsoEnabled)
				{
					string sapAssertionTicket = CrSession.Instance.BoeHandler.GetSapAssertionTicket(bwSystemInfo.SystemId);
					if (!string.IsNullOrEmpty(sapAssertionTicket))
					{
						CoLogger.Write(string.Concat(new string[]
						{
							"Try to connect to system ",
							bwSystemInfo.Alias,
							" with CUID ",
							bwSystemInfo.BoeCuid,
							" using ticket '",
							sapAssertionTicket.Mask(-1, -1, '*'),
							"'"
						}), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
						result = this.LogonSapBw(bwSystemInfo, null, null, sapAssertionTicket, null);
						CoLogger.Write("Successfully connected to system " + bwSystemInfo.Alias, CoLogger.Severity.Verbose, null);
					}
					else
					{
						// The exception thrown next is caught by the filter below, so the caller
						// gets false and messages instead. The finally block increments the
						// counter once more, since result is still false.
						bwSystemInfo.IncreaseNoOfSncConnectFailures();
						CoBoeSystemInfo activeBoeSystem = CrSession.Instance.BoeHandler?.GetActiveBoeSystem();
						string boeUrl = (activeBoeSystem != null) ? activeBoeSystem.GetUrl() : null;
						throw new InvalidOperationException(string.Concat(new string[]
						{
							"Could not get a valid re-entrance ticket to BW ",
							bwSystemInfo.SystemId,
							" (",
							bwSystemInfo.SystemDescription,
							") from the active BOE '",
							(boeUrl ?? "<url>"),
							"'"
						}));
					}
				}
			}
			catch (Exception exception) when ((!(exception is LogonCancelledException) && !(exception is LogonSwitchToInsecureException)))
			{
				// Only the first message differs by case. The details message is the exception
				// text plus the exception's string form cut to 500 characters.
				if (isSsoAllowClientAndLanguageChangeCase)
				{
					string localizedText = CoLanguageOptions.GetLocalizedText("msg.LogonSsoError2", "Single Sign On failed. Please change client and/or language or cancel dialog and log on manually.", Array.Empty<object>());
					CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, localizedText), null);
					CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, exception.Message + "\r\n\r\nDetails:\r\n" + exception.ToString().Truncate(500, 0, "…")), null);
				}
				else
				{
					CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, 108014), null);
					CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, exception.Message + "\r\n\r\nDetails:\r\n" + exception.ToString().Truncate(500, 0, "…")), null);
				}
			}
			finally
			{
				// Every false result increments the counter, including the paths where no logon
				// was attempted at all.
				if (!result)
				{
					bwSystemInfo.IncreaseNoOfSncConnectFailures();
				}
			}
			return result;
		}

		/// <summary>
		/// A null SystemInfo is logged and the connection ignored. An existing alias is kept unless
		/// replaceExisting is set, and then the new connection replaces it in both maps without the
		/// old one being closed. The clone group for the runtime id is created on first use. The
		/// connection is attached to its context only if that ContextId was registered through
		/// AddContext. The system id is recorded even when nothing was stored because the alias
		/// already existed.
		/// </summary>
		public virtual void Add(CrConnection connection, bool replaceExisting = false)
		{
			if (connection.SystemInfo == null)
			{
				CoLogger.Write("SystemInfo is null", CoLogger.Severity.Error, null);
				return;
			}
			string alias = connection.SystemInfo.Alias;
			string contextId = connection.SystemInfo.ContextId;
			if (replaceExisting || !this._connectionDic.ContainsKey(alias))
			{
				this._connectionDic[alias] = connection;
				Dictionary<string, CrConnection> dictionary;
				this._cloneDic.TryGetValue(connection.SystemInfo.RuntimeId, out dictionary);
				if (dictionary == null)
				{
					dictionary = new Dictionary<string, CrConnection>();
					this._cloneDic[connection.SystemInfo.RuntimeId] = dictionary;
				}
				dictionary[alias] = connection;
				CrConnectivityContext crConnectivityContext;
				if (this._idToContext.TryGetValue(contextId, out crConnectivityContext))
				{
					crConnectivityContext.AddConnection(connection, true);
				}
			}
			string systemId = connection.SystemInfo.SystemId;
			if (systemId != null && !this._addedSystemIds.Contains(systemId, StringComparer.OrdinalIgnoreCase))
			{
				this._addedSystemIds.Add(systemId);
			}
		}

		/// <summary>
		/// Used by Connect, which does not need to know whether the connection was pooled.
		/// </summary>
		private bool ConnectInternal(CoConnectionInfo connectionInfo, CrModelApplication modelApplication)
		{
			bool? isPooled;
			return this.ConnectInternal(connectionInfo, modelApplication, out isPooled);
		}

		/// <summary>
		/// Returns true as soon as one strategy succeeds. isPooled stays null unless AutoLogon
		/// succeeds, and then it tells whether the alias was already pooled before this call. A
		/// null connectionInfo returns false at once.
		/// </summary>
		protected virtual bool ConnectInternal(CoConnectionInfo connectionInfo, CrModelApplication modelApplication, out bool? isPooled)
		{
			isPooled = default(bool?);
			if (connectionInfo == null)
			{
				CoLogger.Write("Provided null connection information to ConnectInternal", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
				return false;
			}
			IBwRfcSystemInfo iBwRfcSystemInfo = connectionInfo.SystemInfo as IBwRfcSystemInfo;
			if (iBwRfcSystemInfo != null)
			{
				string warning = null;
				// These two authentication type codes only add a warning, and the logon continues
				// with the strategies below.
				if (iBwRfcSystemInfo.AuthenticationType == "3")
				{
					warning = CoLanguageOptions.GetLocalizedText("msg.conntype.predefined", "Connection type 'Predefined' not supported. Use manual login as fallback.", Array.Empty<object>());
				}
				else if (iBwRfcSystemInfo.AuthenticationType == "4")
				{
					warning = CoLanguageOptions.GetLocalizedText("msg.conntype.credentail_mapping", "Connection type 'Credential Mapping' not supported. Use manual login as fallback.", Array.Empty<object>());
				}
				if (!string.IsNullOrEmpty(warning))
				{
					CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Warning, warning);
					CrSession.Instance.Messenger.Add(config, null);
				}
				// External details are merged at most once, as tracked by
				// IsMergedWithExternalDetails, and never in precalculation mode.
				if (!CrSession.Instance.PrecalculationMode && !iBwRfcSystemInfo.IsMergedWithExternalDetails)
				{
					SystemInfoMerger.Merge(connectionInfo.SystemInfo, false, connectionInfo.User);
				}
			}
			if (modelApplication != null)
			{
				// Taking the context id from the model application lets Add attach the new
				// connection to that application's context.
				connectionInfo.SystemInfo.ContextId = modelApplication.ConnectivityContext.ContextId;
			}
			this.SetSystemRuntimeId(connectionInfo.SystemInfo);
			// In precalculation mode this may swap the RFC system info for the one from OssHelper
			// before any logon uses it.
			this.ResetClientInformationForOssPrecalculation(connectionInfo);
			// A provided ticket and provided credentials are tried only in precalculation mode or
			// when no system info can be obtained from OssHelper. Otherwise the flow goes straight
			// to AutoLogon.
			if (CrSession.Instance.PrecalculationMode || !OssHelper.CanGetOssSystemInfo())
			{
				try
				{
					if (this.ConnectWithTicketProvided(connectionInfo))
					{
						this.FlagConnectionAsRedefined(connectionInfo);
						this.SetWorkbookProperties(connectionInfo, modelApplication);
						return true;
					}
					if (this.ConnectWithUserPasswordProvided(connectionInfo))
					{
						this.FlagConnectionAsRedefined(connectionInfo);
						this.SetWorkbookProperties(connectionInfo, modelApplication);
						return true;
					}
				}
				catch (LogonException) when (CrSession.Instance.PrecalculationMode)
				{
					throw;
				}
				catch (LogonException ex)
				{
					CoLogger.Write("Logon Exception because of logon attempt without success with user " + connectionInfo.User + ", launch logon dialog ", CoLogger.Severity.Warning, null);
					CoLogger.Write(ex, CoLogger.Severity.Warning, null);
					CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, ex), null);
				}
			}
			// A cancel recorded by any earlier step stops the flow, so no further dialog appears.
			if (connectionInfo.LogonCanceled)
			{
				CoLogger.Write("Logon has been canceled, so we do not continue to AutoLogon.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
				return false;
			}
			bool wasAlreadyPooled;
			if (this.AutoLogon(connectionInfo, out wasAlreadyPooled))
			{
				isPooled = new bool?(wasAlreadyPooled);
				CoLogger.Write(string.Format("AutoLogon was successful. Is pooled: {0}", wasAlreadyPooled), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
				this.FlagConnectionAsRedefined(connectionInfo);
				// Workbook properties are set here only for connections that were already pooled
				// before this call.
				if (wasAlreadyPooled)
				{
					this.SetWorkbookProperties(connectionInfo, modelApplication);
				}
				return true;
			}
			string message = string.Format("Failed to AutoLogon to system '{0}'", connectionInfo.SystemInfo);
			CoLogger.Write(message, CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
			return false;
		}

		/// <summary>
		/// Acts only when the model application's context is the open-services context, its
		/// CustomAppContextFuncArea is set, and the alias maps to a CrBwConnection. A null
		/// modelApplication therefore always returns early. A failure while setting the properties
		/// is logged and posted, and is never thrown.
		/// </summary>
		private void SetWorkbookProperties(CoConnectionInfo connectionInfo, CrModelApplication modelApplication)
		{
			if (modelApplication?.ConnectivityContext != CrSession.Instance.ConnectivityContextForOpenServices || string.IsNullOrEmpty(modelApplication?.CustomAppContextFuncArea))
			{
				return;
			}
			CrBwConnection crBwConnection;
			if ((crBwConnection = (this.GetConnection(connectionInfo.SystemInfo.Alias) as CrBwConnection)) == null)
			{
				return;
			}
			try
			{
				crBwConnection.InitServerProperties(BwInitialCallTypes.Workbook, connectionInfo.User);
			}
			catch (Exception ex)
			{
				CoLogger.Write(string.Format("Exception when trying to set workbook properties: {0}", ex), CoLogger.Severity.Error, null);
				CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, ex), null);
			}
		}

		/// <summary>
		/// Copies connectionInfo.IsRedefined onto a pooled connection only when that connection is
		/// currently flagged. So this can clear the flag or leave it set, but never sets it on an
		/// unflagged connection.
		/// </summary>
		private void FlagConnectionAsRedefined(CoConnectionInfo connectionInfo)
		{
			if (connectionInfo == null)
			{
				return;
			}
			CrConnection connection = this.GetConnection(connectionInfo.SystemInfo.Alias);
			if (connection == null || !connection.IsRedefined)
			{
				return;
			}
			connection.IsRedefined = connectionInfo.IsRedefined;
		}

		/// <summary>
		/// Steps in order: no ticket returns false, an already pooled alias returns true without a
		/// logon, and a clone that uses this ticket returns true. In precalculation mode the
		/// precalc path follows. Otherwise the system info may be refreshed, a non-cloud system may
		/// show the language dialog, and a logon with user, ticket and metadata ticket follows.
		/// CoLogonException and LogonException are logged at information level and give false.
		/// </summary>
		private bool ConnectWithTicketProvided(CoConnectionInfo connectionInfo)
		{
			CoLogger.Write("Entering ConnectWithTicketProvided", CoLogger.Severity.Information, null);
			if (connectionInfo == null)
			{
				CoLogger.Write("Provided a null ConnectionInfo to connection with ticket.", CoLogger.Severity.Warning, null);
				return false;
			}
			CoLogger.Write("ConnectionInfo SystemId: " + connectionInfo.SystemInfo.SystemId + ", " + connectionInfo.SystemInfo.RuntimeId, CoLogger.Severity.Verbose, null);
			if (string.IsNullOrEmpty(connectionInfo.SsoTicket))
			{
				CoLogger.Write("The connection has no valid SSO ticket, so we quit ConnectWithTicketProvided.", CoLogger.Severity.Warning, null);
				return false;
			}
			if (this.IsPooled(connectionInfo.SystemInfo.Alias))
			{
				CoLogger.Write("Do not connect with ticket as connection " + connectionInfo.SystemInfo.Alias + " is already pooled", CoLogger.Severity.Information, null);
				return true;
			}
			if (this.TryConnectionClone(connectionInfo.SystemInfo, connectionInfo.SsoTicket, false, false, false))
			{
				CoLogger.Write("Do not connect with ticket as connection " + connectionInfo.SystemInfo.Alias + " could be cloned", CoLogger.Severity.Information, null);
				return true;
			}
			if (CrSession.Instance.PrecalculationMode)
			{
				CoLogger.Write("We are in Precalc, so connecting with ticket is continued.", CoLogger.Severity.Verbose, null);
				return this.ConnectWithTicketProvidedPrecalc(connectionInfo);
			}
			bool isSecure = false;
			IBwRfcSystemInfo iBwRfcSystemInfo = connectionInfo.SystemInfo as IBwRfcSystemInfo;
			if (iBwRfcSystemInfo != null)
			{
				// The connection counts as secure when the server defines a secure port or the
				// launch used SNC. Either case, or the ForceRefreshConnectionInfo setting,
				// refreshes the system info before the logon.
				isSecure = (iBwRfcSystemInfo.IsSecurePortDefinedInServer || iBwRfcSystemInfo.IsLaunchedWithSnc);
			}
			if (isSecure || UiCommonConfiguration.Instance.ForceRefreshConnectionInfo.Value)
			{
				this.TryRefreshConnectionInfoSystem(connectionInfo);
			}
			bool result;
			try
			{
				// Cloud system infos skip the language dialog. For all others, a cancel there
				// returns false without a logon.
				if (!(connectionInfo.SystemInfo is ICloudSystemInfo) && !CrConnectionManager.UpdateLanguageIfTicketProvided(connectionInfo))
				{
					result = false;
				}
				else
				{
					result = this.Logon(connectionInfo.SystemInfo, connectionInfo.User, null, connectionInfo.SsoTicket, connectionInfo.SsoTicketForMetaData);
				}
			}
			catch (CoLogonException ex)
			{
				CoLogger.Write("Tried to log on with SSO ticket provided by launcher", ex, CoLogger.Severity.Information, null, false);
				result = false;
			}
			catch (LogonException ex2)
			{
				CoLogger.Write("tried to log on with SSO ticket provided by launcher", ex2, CoLogger.Severity.Information, null, false);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Always refreshes the system info, then logs on with the ticket only, without user or
		/// metadata ticket. Logon exceptions are not caught here.
		/// </summary>
		private bool ConnectWithTicketProvidedPrecalc(CoConnectionInfo connectionInfo)
		{
			if (connectionInfo == null || string.IsNullOrEmpty(connectionInfo.SsoTicket))
			{
				return false;
			}
			this.TryRefreshConnectionInfoSystem(connectionInfo);
			return this.Logon(connectionInfo.SystemInfo, null, null, connectionInfo.SsoTicket, null);
		}

		/// <summary>
		/// Both user and password must be non-empty, otherwise the method returns false without
		/// trying.
		/// </summary>
		private bool ConnectWithUserPasswordProvided(CoConnectionInfo connectionInfo)
		{
			if (connectionInfo == null || string.IsNullOrEmpty(connectionInfo.User) || string.IsNullOrEmpty(connectionInfo.Password))
			{
				return false;
			}
			this.TryRefreshConnectionInfoSystem(connectionInfo);
			return this.Logon(connectionInfo.SystemInfo, connectionInfo.User, connectionInfo.Password, null, null);
		}

		/// <summary>
		/// Only in precalculation mode, and only for RFC system infos with a system info available
		/// from OssHelper: that system info replaces the current one and takes over the client and
		/// language of the original.
		/// </summary>
		private void ResetClientInformationForOssPrecalculation(CoConnectionInfo connectionInfo)
		{
			if (!CrSession.Instance.PrecalculationMode)
			{
				return;
			}
			IBwRfcSystemInfo iBwRfcSystemInfo = ((connectionInfo != null) ? connectionInfo.SystemInfo : null) as IBwRfcSystemInfo;
			if (iBwRfcSystemInfo == null)
			{
				return;
			}
			IBwRfcSystemInfo ossSystemInfo = OssHelper.TryGetOssSystemInfo(connectionInfo.SystemInfo);
			if (ossSystemInfo == null)
			{
				return;
			}
			ossSystemInfo.Client = iBwRfcSystemInfo.Client;
			ossSystemInfo.Language = iBwRfcSystemInfo.Language;
			connectionInfo.SystemInfo = ossSystemInfo;
		}

		/// <summary>
		/// securePortDefined is read before any replacement. For connections that are not
		/// redefined, the detailed info replaces the current one, keeping the client and language
		/// of the current RFC info. Redefined connections are refreshed only when the server
		/// defines a secure port, and then the detail's own client and language are used. A null
		/// detail leaves the current info unchanged.
		/// </summary>
		private void TryRefreshConnectionInfoSystem(CoConnectionInfo connectionInfo)
		{
			CoLogger.Write(string.Format("Is connection redefined: {0}", connectionInfo.IsRedefined), CoLogger.Severity.Verbose, null);
			bool securePortDefined = false;
			IBwRfcSystemInfo iBwRfcSystemInfo = connectionInfo.SystemInfo as IBwRfcSystemInfo;
			if (iBwRfcSystemInfo != null)
			{
				securePortDefined = iBwRfcSystemInfo.IsSecurePortDefinedInServer;
			}
			if (!connectionInfo.IsRedefined)
			{
				ISystemInfo systemInfo = this.GetSystemInfoDetail(connectionInfo.SystemInfo, connectionInfo.User);
				if (systemInfo == null)
				{
					return;
				}
				IBwRfcSystemInfo detailBwSystemInfo = systemInfo as IBwRfcSystemInfo;
				if (detailBwSystemInfo != null)
				{
					IBwRfcSystemInfo currentBwSystemInfo = connectionInfo.SystemInfo as IBwRfcSystemInfo;
					if (currentBwSystemInfo != null)
					{
						detailBwSystemInfo.Language = currentBwSystemInfo.Language;
						detailBwSystemInfo.Client = currentBwSystemInfo.Client;
					}
				}
				connectionInfo.SystemInfo = systemInfo;
				return;
			}
			if (securePortDefined)
			{
				ISystemInfo systemInfo = this.GetSystemInfoDetail(connectionInfo.SystemInfo, connectionInfo.User);
				if (systemInfo != null)
				{
					connectionInfo.SystemInfo = systemInfo;
				}
			}
		}

		/// <summary>
		/// Only an exact type match is returned, never a subclass of T. With checkIsConnected, the
		/// connection must also be connected. Any exception is logged as a warning and default(T)
		/// is returned.
		/// </summary>
		private T GetConnection<T>(string alias, bool checkIsConnected = false) where T : CrConnection
		{
			T result = default(T);
			try
			{
				CrConnection connection = this.GetConnection(alias);
				if (((connection != null) ? connection.GetType() : null) == typeof(T) && (!checkIsConnected || connection.IsConnected))
				{
					result = (T)((object)Convert.ChangeType(connection, typeof(T)));
				}
			}
			catch (Exception arg)
			{
				CoLogger.Write(string.Format("Exception while getting the existing connection by alias '{0}': {1}", alias, arg), CoLogger.Severity.Warning, null);
			}
			return result;
		}

		/// <summary>
		/// LogonCanceled is reset first, so only this attempt can set it. The connection counts as
		/// existing when its alias is pooled or a connected BOE with sessions exists.
		/// wasAlreadyPooled captures that state before any new logon.
		/// </summary>
		private bool AutoLogon(CoConnectionInfo connectionInfo, out bool wasAlreadyPooled)
		{
			CoLogger.Write("Try AUTO LOGON to " + connectionInfo.SystemInfo.SystemId + " (Alias: " + connectionInfo.SystemInfo.Alias + ", BoeCuid: " + connectionInfo.SystemInfo.BoeCuid + ") " + string.Format("with user '{0}' and ticket {1} (T2: {2})", connectionInfo.User, connectionInfo.SsoTicket.Mask(-1, -1, '*') ?? "<none>", !string.IsNullOrWhiteSpace(connectionInfo.SsoTicketForMetaData)), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
			bool hasSysInfoErrors = false;
			connectionInfo.LogonCanceled = false;
			bool connectionExists = this.IsPooled(connectionInfo.SystemInfo.Alias) || this.IsBoeAndConnected(connectionInfo);
			wasAlreadyPooled = connectionExists;
			CloudConnection cloudConnection = null;
			ICloudSystemInfo cloudSystemInfo;
			// A connected CloudConnection with browser logon is treated as missing, so a fresh
			// logon runs instead of reusing it.
			if ((cloudSystemInfo = (connectionInfo.SystemInfo as ICloudSystemInfo)) != null && cloudSystemInfo.LogonType == CloudLogonTypes.BROWSER)
			{
				string alias = cloudSystemInfo.Alias;
				cloudConnection = this.GetConnection<CloudConnection>(alias, true);
			}
			if (cloudConnection != null || !connectionExists)
			{
				// Reset so the type-specific handler starts from "not connected" and reports
				// success through this flag.
				connectionExists = false;
				// HandleConnectionDoesNotExist returns true only after a CSV logon. For every
				// other type it returns false and reports success through connectionExists, and
				// execution continues to the checks below.
				if (this.HandleConnectionDoesNotExist(connectionInfo, ref connectionExists, ref hasSysInfoErrors))
				{
					if (cloudConnection != null)
					{
						cloudConnection.Close();
						this.RemoveConnection(cloudSystemInfo);
					}
					return true;
				}
			}
			else if (connectionInfo.SystemInfo is IBwRfcSystemInfo || connectionInfo.SystemInfo is IDeprecatedHanaOdbcSystemInfo)
			{
				// For an existing RFC or ODBC connection, the system info is replaced by a clone
				// of the pooled connection's info.
				this.MapCachedConnectionAndLog(connectionInfo);
			}
			else if (connectionInfo.SystemInfo is IHttpSystemInfo)
			{
				// For an existing HTTP connection, the detail is refreshed and the current info is
				// kept when the refresh returns null.
				ISystemInfo systemInfo = ((connectionInfo.SystemInfo is CoBwInaSystemInfo) ? this.GetBwInaSystemInfoDetail(connectionInfo.SystemInfo) : this.GetHanaSystemInfoDetail(connectionInfo.SystemInfo));
				if (systemInfo != null)
				{
					connectionInfo.SystemInfo = systemInfo;
				}
			}
			// For an existing connection the method reaches this point with connectionExists true.
			// Otherwise it fails, including when errors were found in the system info.
			if (hasSysInfoErrors || !connectionExists || connectionInfo.SystemInfo == null)
			{
				return false;
			}
			CrConnectionManager.TryGetBoeSsoInfo(connectionInfo.SystemInfo);
			// Contains relies on the system info's equality, so the same info is recorded only
			// once. BOE server infos are never recorded.
			if (!this._newConnectionSystemInfo.Contains(connectionInfo.SystemInfo) && connectionInfo.SystemInfo.SystemType != SystemType.BOE_SERVER)
			{
				this._newConnectionSystemInfo.Add(connectionInfo.SystemInfo);
			}
			return true;
		}

		/// <summary>
		/// True only for a CoBoeSystemInfo when some connected BOE connection is registered and the
		/// BoeHandler reports sessions. A missing BoeHandler gives false.
		/// </summary>
		private bool IsBoeAndConnected(CoConnectionInfo connectionInfo)
		{
			if (!(connectionInfo.SystemInfo is CoBoeSystemInfo))
			{
				return false;
			}
			if (this._connectionDic.Values.Any((CrConnection c) => c.IsConnected && c.SystemInfo is CoBoeSystemInfo))
			{
				bool? hasSessions = CrSession.Instance.BoeHandler?.HasSessions();
				return hasSessions != null && hasSessions.GetValueOrDefault();
			}
			return false;
		}

		/// <summary>
		/// Only called for an alias that IsPooled reported, so GetConnection returns a connection
		/// here. The incoming system info is replaced by a clone of the cached one. For BOE data
		/// sources, BoeCuid, BoeId, description and name are restored from the incoming info, so
		/// those values survive the swap.
		/// </summary>
		private void MapCachedConnectionAndLog(CoConnectionInfo connectionInfo)
		{
			CrConnection connection = this.GetConnection(connectionInfo.SystemInfo.Alias);
			CoLogger.Write("Retrieved connection from connection cache: " + connectionInfo.SystemInfo.RuntimeId, CoLogger.Severity.Verbose, null);
			connectionInfo.SystemInfo.Log("Original (cached) system info");
			string boeCuid = connectionInfo.SystemInfo.BoeCuid;
			int boeId = connectionInfo.SystemInfo.BoeId;
			string systemDescription = connectionInfo.SystemInfo.SystemDescription;
			string systemName = connectionInfo.SystemInfo.SystemName;
			connectionInfo.SystemInfo = (ISystemInfo)connection.SystemInfo.Clone();
			if (connectionInfo.SystemInfo.IsBoeDataSource)
			{
				connectionInfo.SystemInfo.BoeCuid = boeCuid;
				connectionInfo.SystemInfo.BoeId = boeId;
				connectionInfo.SystemInfo.SystemDescription = systemDescription;
				connectionInfo.SystemInfo.SystemName = systemName;
			}
			connectionInfo.SystemInfo.Log("New system info");
		}

		/// <summary>
		/// Dispatches on the system-info type, and the order of the checks decides when an object
		/// matches several of them. HttpToBwRfcSystemInfo is tested before IBwRfcSystemInfo. An
		/// ODBC info goes to the HANA handler only while UseIna is off. With UseIna on it reaches
		/// the IHttpSystemInfo test, and otherwise only gets a warning.
		/// </summary>
		private bool HandleConnectionDoesNotExist(CoConnectionInfo connectionInfo, ref bool connectionExists, ref bool hasSysInfoErrors)
		{
			ISystemInfo systemInfo = connectionInfo.SystemInfo;
			if (systemInfo == null)
			{
				return false;
			}
			IFileCsvSystemInfo fileCsvSystemInfo;
			if ((fileCsvSystemInfo = (systemInfo as IFileCsvSystemInfo)) != null)
			{
				// A CSV logon only registers the connection, so it always succeeds.
				CrConnectionManager.LogonFileCsv(fileCsvSystemInfo);
				return true;
			}
			if (systemInfo is HttpToBwRfcSystemInfo)
			{
				this.HandleConnectionHttpToRfcSystemInfoDoesNotExist(connectionInfo, ref connectionExists);
			}
			else if (systemInfo is IBwRfcSystemInfo)
			{
				this.HandleConnectionBwSystemInfoDoesNotExist(connectionInfo, ref connectionExists, ref hasSysInfoErrors);
			}
			else if (systemInfo is IBwWsSystemInfo)
			{
				this.HandleConnectionBwWsSystemInfoDoesNotExist(connectionInfo, ref connectionExists);
			}
			else if (systemInfo is CoBwInaSystemInfo)
			{
				this.HandleConnectionBwInaSystemInfoDoesNotExist(connectionInfo, ref connectionExists);
			}
			else if (systemInfo is CoBoeSystemInfo)
			{
				this.HandleConnectionBoeSystemInfoDoesNotExist(connectionInfo, ref connectionExists);
			}
			else if (systemInfo is IDeprecatedHanaOdbcSystemInfo && !HanaConfiguration.Instance.UseIna.Value)
			{
				this.HandleConnectionHanaSystemInfoDoesNotExist(connectionInfo, ref connectionExists);
			}
			else if (systemInfo is IHttpSystemInfo)
			{
				this.HandleConnectionHanaSystemInfoDoesNotExist(connectionInfo, ref connectionExists);
			}
			else if (systemInfo is IDeprecatedHanaOdbcSystemInfo && HanaConfiguration.Instance.UseIna.Value)
			{
				CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Warning, 107027);
				CrSession.Instance.Messenger.Add(config, null);
			}
			return false;
		}

		/// <summary>
		/// The detail refresh and the server node from OssHelper are applied first, and a null
		/// system info then stops the method. While connectionExists is still false, the steps are
		/// a clone, then SSO when INA is enabled, then the logon dialog. Cloud systems never get
		/// the generic dialog.
		/// </summary>
		private void HandleConnectionHanaSystemInfoDoesNotExist(CoConnectionInfo connectionInfo, ref bool connectionExists)
		{
			ISystemInfo hanaSystemInfoDetail = this.GetHanaSystemInfoDetail(connectionInfo.SystemInfo);
			if (hanaSystemInfoDetail != null)
			{
				connectionInfo.SystemInfo = hanaSystemInfoDetail;
			}
			string ossServerNode = OssHelper.TryGetOssServerNode();
			if (ossServerNode != null)
			{
				IDeprecatedHanaOdbcSystemInfo deprecatedHanaOdbcSystemInfo;
				if ((deprecatedHanaOdbcSystemInfo = (connectionInfo.SystemInfo as IDeprecatedHanaOdbcSystemInfo)) != null)
				{
					deprecatedHanaOdbcSystemInfo.ServerNode = ossServerNode;
				}
			}
			if (connectionInfo.SystemInfo == null)
			{
				return;
			}
			if (!connectionExists)
			{
				// This reads the connectionInfo parameter and not the global
				// CoConnectionInfo.Instance.
				ICloudSystemInfo cloudSystemInfo = connectionInfo.SystemInfo as ICloudSystemInfo;
				// Cloud infos with UserCredentials logon skip cloning. Non-cloud infos always try
				// a clone.
				if (!(((cloudSystemInfo != null) ? new CloudLogonTypes?(cloudSystemInfo.LogonType) : null) == CloudLogonTypes.UserCredentials))
				{
					if (cloudSystemInfo != null && !cloudSystemInfo.InitFromSecureUrl)
					{
						string message = CoLanguageOptions.GetLocalizedText("msg.sac.url.https", "Connecting securely (HTTPS) to SAC system '{0}' via '{1}', though HTTP is configured by the user initially...", new object[]
						{
							cloudSystemInfo.SystemDescription,
							cloudSystemInfo.LogonUrl
						});
						CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Warning, message);
						CrSession crSession = CrSession.Instance;
						if (crSession != null)
						{
							CrMessenger messenger = crSession.Messenger;
							if (messenger != null)
							{
								messenger.Add(config, null);
							}
						}
						// The update is started but not awaited, so the logon continues while it
						// runs.
						CrDataSourceHelper.Instance.UpdateLocalSystemAsync<ICloudSystemInfo>(cloudSystemInfo).ConfigureAwait(false);
					}
					connectionExists = this.TryConnectionClone(connectionInfo.SystemInfo, null, false, false, false);
				}
			}
			if (!connectionExists && this._useIna)
			{
				bool useSso = false;
				IHttpSystemInfo httpSystemInfo = connectionInfo.SystemInfo as IHttpSystemInfo;
				if (httpSystemInfo != null)
				{
					if (connectionInfo.SystemInfo.IsLocal)
					{
						// For local systems, SSO is used unless the auth type is Basic. Remote
						// systems follow their SsoEnabled flag. Cloud infos take the SSO branch in
						// every case.
						useSso = (httpSystemInfo.AuthenticationType != SupportedInaAuthTypes.Basic);
					}
					else
					{
						useSso = connectionInfo.SystemInfo.SsoEnabled;
					}
				}
				if (useSso || connectionInfo.SystemInfo is ICloudSystemInfo)
				{
					if (UtilitiesConfiguration.Instance.ShowSsoLogonDialog.Value && CrSession.Instance?.PrecalculationMode != true && !(connectionInfo.SystemInfo is ICloudSystemInfo))
					{
						ISystemInfo isInfo = connectionInfo.SystemInfo;
						bool canceled = false;
						connectionExists = (CrSession.Instance?.SystemInfoGetter.ShowDialogEx(ref isInfo, out canceled, connectionInfo.ShowSkip, connectionInfo.HideAdvanced, true, connectionInfo.Message, false, null) ?? false);
						connectionInfo.LogonCanceled = canceled;
						connectionInfo.SystemInfo = isInfo;
					}
					else
					{
						try
						{
							connectionExists = this.TrySsoLogon(httpSystemInfo, connectionInfo);
						}
						catch (Exception ex)
						{
							// The exception is written to the trace and then rethrown unchanged to
							// AutoLogon's caller.
							System.Diagnostics.Trace.TraceError(ex.ToString());
							throw;
						}
					}
				}
			}
			if (!connectionExists && !connectionInfo.LogonCanceled)
			{
				// A cloud system that is still not connected is marked canceled, which makes
				// ConnectInternal stop without AutoLogon retrying.
				if (SystemInfoCreator.IsCloudSystem(connectionInfo.SystemInfo.SystemType))
				{
					connectionInfo.LogonCanceled = true;
					return;
				}
				// The generic dialog is skipped when a BOE logon was canceled or in precalculation
				// mode.
				if (CrSession.Instance?.BoeHandler.LogonCanceled != true)
				{
					if (CrSession.Instance?.PrecalculationMode != true)
					{
						bool canceled = false;
						ISystemInfo systemInfo = connectionInfo.SystemInfo;
						connectionExists = (CrSession.Instance?.SystemInfoGetter.ShowDialogEx(ref systemInfo, out canceled, connectionInfo.ShowSkip, connectionInfo.HideAdvanced, false, connectionInfo.Message, false, null) ?? false);
						connectionInfo.LogonCanceled = canceled;
						connectionInfo.SystemInfo = systemInfo;
					}
				}
			}
		}

		/// <summary>
		/// Tries in order: two-factor authentication, Windows AD SSO, the re-entrance ticket, and
		/// finally the user/password dialog. Each step runs only while connectionExists is still
		/// false. A missing CoBoeSystemInfo throws InvalidOperationException.
		/// </summary>
		private void HandleConnectionBoeSystemInfoDoesNotExist(CoConnectionInfo connectionInfo, ref bool connectionExists)
		{
			CoBoeSystemInfo coBoeSystemInfo = (connectionInfo.SystemInfo as CoBoeSystemInfo) ?? throw new InvalidOperationException("CoConnectionInfo.SystemInfo does not contain a valid CoBoeSystemInfo");
			CoLogger.Write("BOE LastUsedAuthentication: " + coBoeSystemInfo.LastUsedAuthentication + ", " + string.Format("SupportsSso: {0}, Use SSO: {1}", coBoeSystemInfo.SupportsSso, coBoeSystemInfo.UseSso), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
			// When two-factor authentication is active, a failed logon marks the attempt canceled
			// and returns, so none of the later methods run.
			if (!connectionExists && BoeConfiguration.Instance.TwoFactorAuthenticationActivated())
			{
				connectionExists = this.LogonBoe(coBoeSystemInfo, string.Empty, string.Empty, string.Empty);
				if (!connectionExists)
				{
					connectionInfo.LogonCanceled = true;
					return;
				}
			}
			if (!connectionExists)
			{
				CoLogger.Write("BOE LastUsedAuthentication: " + coBoeSystemInfo.LastUsedAuthentication + ", " + string.Format("SupportsSso: {0}, Use SSO: {1}", coBoeSystemInfo.SupportsSso, coBoeSystemInfo.UseSso), CoLogger.Severity.Verbose, null);
				// SSO needs ShowSsoLogonDialogBip off, WINAD as the last used authentication, and
				// both SupportsSso and UseSso set. On failure, UseSso is switched off on the
				// system info, so later attempts skip SSO.
				if (!UtilitiesConfiguration.Instance.ShowSsoLogonDialogBip.Value && coBoeSystemInfo.LastUsedAuthentication == CrAuthItem.WINAD_AUTHENTICATION_NAME && coBoeSystemInfo.SupportsSso && coBoeSystemInfo.UseSso)
				{
					CoLogger.Write("Try to connect via SSO to BOE server '" + coBoeSystemInfo.GetUrl() + "'", CoLogger.Severity.Verbose, null);
					connectionExists = this.Logon(coBoeSystemInfo, string.Empty, string.Empty, null, null);
					if (connectionExists)
					{
						CoLogger.Write("Successfully connected via SSO to BOE server.", CoLogger.Severity.Verbose, null);
						CrSession.Instance.BoeHandler.SetBoeUserToWindowsUser();
					}
					else
					{
						string localizedText = CoLanguageOptions.GetLocalizedText("msg.BoeLogonErrorSsoFailed ", "Failed to connect via SSO to BI Platform, try logon without SSO", Array.Empty<object>());
						CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Warning, localizedText);
						CrSession.Instance.Messenger.Add(config, null);
						coBoeSystemInfo.UseSso = false;
					}
				}
			}
			if (!connectionExists && coBoeSystemInfo.ReentranceTicket != null)
			{
				CoLogger.Write("Try to connect via re-entrance ticket to BOE server '" + coBoeSystemInfo.GetUrl() + "'", CoLogger.Severity.Verbose, null);
				connectionExists = this.Logon(coBoeSystemInfo, string.Empty, string.Empty, coBoeSystemInfo.ReentranceTicket, null);
				CoLogger.Write(connectionExists ? ("Successfully connected via re-entrance ticket to BOE server '" + coBoeSystemInfo.GetUrl() + "'") : ("Failed to connect via re-entrance ticket to BOE server '" + coBoeSystemInfo.GetUrl() + "', try with user/password"), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
			}
			if (!connectionExists && !CrSession.Instance.PrecalculationMode)
			{
				CoLogger.Write("Try to connect via user and password to BOE server '" + coBoeSystemInfo.GetUrl() + "'", CoLogger.Severity.Verbose, null);
				ISystemInfo systemInfo = connectionInfo.SystemInfo;
				// The user name is prefilled in the dialog only when the system was launched from
				// a file.
				string user = systemInfo.IsLaunchedFromFile ? connectionInfo.User : null;
				bool canceled;
				connectionExists = CrSession.Instance.SystemInfoGetter.ShowDialogEx(ref systemInfo, out canceled, connectionInfo.ShowSkip, connectionInfo.HideAdvanced, false, connectionInfo.Message, false, user);
				connectionInfo.LogonCanceled = canceled;
				connectionInfo.SystemInfo = systemInfo;
			}
		}

		/// <summary>
		/// AutoLogon always passes connectionExists as false, so HasConnection decides whether a
		/// clone is tried. Without a successful clone, the logon uses the user from connectionInfo
		/// and no password or ticket. A system info of another type throws
		/// InvalidOperationException.
		/// </summary>
		private void HandleConnectionBwWsSystemInfoDoesNotExist(CoConnectionInfo connectionInfo, ref bool connectionExists)
		{
			bool hasConnection = this.HasConnection(connectionInfo.SystemInfo);
			if ((connectionExists || hasConnection) && this.TryConnectionClone(connectionInfo.SystemInfo, null, true, false, false))
			{
				connectionExists = true;
				return;
			}
			IBwWsSystemInfo iBwWsSystemInfo;
			if ((iBwWsSystemInfo = (connectionInfo.SystemInfo as IBwWsSystemInfo)) == null)
			{
				throw new InvalidOperationException("Expected BW WS System Info");
			}
			connectionExists = this.Logon(iBwWsSystemInfo, connectionInfo.User, null, null, null);
		}

		private void HandleConnectionBwSystemInfoDoesNotExist(CoConnectionInfo connectionInfo, ref bool connectionExists, ref bool infoHasError)
		{
			IBwRfcSystemInfo iBwRfcSystemInfo = connectionInfo.SystemInfo as IBwRfcSystemInfo;
			// When OssHelper supplies a system info, it is used instead of merging, and it keeps
			// the caller's ContextId. Pooled state is then checked under its own alias.
			IBwRfcSystemInfo ossSystemInfo = OssHelper.TryGetOssSystemInfo(iBwRfcSystemInfo);
			ISystemInfo systemInfo;
			if (ossSystemInfo != null)
			{
				systemInfo = ossSystemInfo;
				systemInfo.ContextId = connectionInfo.SystemInfo.ContextId;
				connectionExists = this.IsPooled(systemInfo.Alias);
			}
			else
			{
				// Reset before the merge, so a LogonCanceled seen right after it was set during
				// the merge.
				CrSession.Instance.BoeHandler.LogonCanceled = false;
				// An info already merged gives null here and then falls back to the original info
				// below.
				if (iBwRfcSystemInfo != null && iBwRfcSystemInfo.IsMergedWithExternalDetails)
				{
					systemInfo = null;
				}
				else
				{
					systemInfo = SystemInfoMerger.Merge(connectionInfo.SystemInfo, false, connectionInfo.User);
				}
				if (CrSession.Instance.BoeHandler.LogonCanceled)
				{
					CoLogger.Write("BIP Logon dialog was canceled.", CoLogger.Severity.Information, null);
					connectionInfo.LogonCanceled = true;
					return;
				}
				if (systemInfo == null)
				{
					CoLogger.Write("The BW SystemInfo with the SystemID " + connectionInfo.SystemInfo.SystemId + " has not been found. Use the original one.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
					systemInfo = connectionInfo.SystemInfo;
				}
			}
			// On this error path a warning with the system name is posted and infoHasError is set.
			// The try below still runs, and any exception there only sets infoHasError again.
			if (!(systemInfo is IBwRfcSystemInfo) || iBwRfcSystemInfo == null)
			{
				CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Warning, 103043)
				{
					Var1 = connectionInfo.SystemInfo.SystemName
				};
				CrSession.Instance.Messenger.Add(config, null);
				infoHasError = true;
			}
			else
			{
				connectionInfo.SystemInfo = systemInfo;
			}
			try
			{
				// Cloning is tried first, then a ticket taken from another connection to the same
				// system id.
				if (!connectionExists)
				{
					connectionExists = this.TryConnectionClone(connectionInfo.SystemInfo, null, true, false, false);
				}
				if (!connectionExists)
				{
					connectionExists = this.TryConnectWithTicketFromFriendConnection(connectionInfo);
				}
				// bwSystemInfo is captured here, so the client and language checks below see this
				// info even after a dialog has replaced connectionInfo.SystemInfo.
				IBwRfcSystemInfo bwSystemInfo = (IBwRfcSystemInfo)connectionInfo.SystemInfo;
				bool sncNoSso = bwSystemInfo.SncNoSso;
				// Local systems use SSO when they are secure and SncNoSso is off. Remote systems
				// follow SsoEnabled. Example: a local secure system with SncNoSso off gives true.
				bool useSso = bwSystemInfo.IsLocal ? (bwSystemInfo.IsSecure && !sncNoSso) : bwSystemInfo.SsoEnabled;
				CoLogger.Write(string.Format("IsSso = {0}", useSso), CoLogger.Severity.Verbose, null);
				if (!connectionExists && useSso)
				{
					CoLogger.Write(string.Format("ShowSsoLogonDialog setting value is '{0}' ", UtilitiesConfiguration.Instance.ShowSsoLogonDialog.Value), CoLogger.Severity.Verbose, null);
					if (UtilitiesConfiguration.Instance.ShowSsoLogonDialog.Value && !CrSession.Instance.PrecalculationMode && !(connectionInfo.SystemInfo is ICloudSystemInfo))
					{
						CoLogger.Write("Showing BW SSO Logon Dialog", CoLogger.Severity.Verbose, null);
						ISystemInfo isInfo = connectionInfo.SystemInfo;
						bool canceled = false;
						connectionExists = CrSession.Instance.SystemInfoGetter.ShowDialogEx(ref isInfo, out canceled, connectionInfo.ShowSkip, connectionInfo.HideAdvanced, true, connectionInfo.Message, false, null);
						connectionInfo.LogonCanceled = canceled;
						connectionInfo.SystemInfo = isInfo;
					}
					else
					{
						CoLogger.Write("Calling TrySsoLogon", CoLogger.Severity.Verbose, null);
						try
						{
							connectionExists = this.TrySsoLogon((IBwRfcSystemInfo)connectionInfo.SystemInfo, false);
						}
						catch (LogonSwitchToInsecureException exception)
						{
							CoLogger.Write("Caught and ignored LogonSwitchToInsecureException. User chose to switch to insecure connection.", exception, CoLogger.Severity.Verbose, null, false);
						}
						if (CrSession.Instance.PrecalculationMode)
						{
							CoLogger.Write(connectionExists ? "Calling TrySsoLogon succeeded" : "Calling TrySsoLogon failed", CoLogger.Severity.Verbose, null);
						}
						else if (!connectionExists && string.IsNullOrEmpty(bwSystemInfo.Client) && string.IsNullOrEmpty(bwSystemInfo.Language))
						{
							CoLogger.Write("Calling TrySsoLogon failed. Showing BW SSO Logon Dialog", CoLogger.Severity.Verbose, null);
							ISystemInfo isInfo = connectionInfo.SystemInfo;
							bool canceled = false;
							connectionExists = CrSession.Instance.SystemInfoGetter.ShowDialogEx(ref isInfo, out canceled, connectionInfo.ShowSkip, connectionInfo.HideAdvanced, true, connectionInfo.Message, false, null);
							connectionInfo.LogonCanceled = canceled;
							connectionInfo.SystemInfo = isInfo;
						}
						else
						{
							CoLogger.Write("Calling TrySsoLogon succeeded", CoLogger.Severity.Verbose, null);
						}
					}
				}
				// A canceled dialog on a secure system stops here, before the user/password
				// dialog.
				if (bwSystemInfo.IsSecure && connectionInfo.LogonCanceled)
				{
					return;
				}
				// Last resort, skipped in precalculation mode or after a canceled BOE logon.
				if (!connectionExists && !CrSession.Instance.PrecalculationMode && !CrSession.Instance.BoeHandler.LogonCanceled)
				{
					CoLogger.Write("Connection could not be established automatically. Must show user/pw dialog", CoLogger.Severity.Verbose, null);
					ISystemInfo isInfo = connectionInfo.SystemInfo;
					bool canceled = false;
					connectionExists = CrSession.Instance.SystemInfoGetter.ShowDialogEx(ref isInfo, out canceled, connectionInfo.ShowSkip, connectionInfo.HideAdvanced, false, connectionInfo.Message, false, null);
					connectionInfo.LogonCanceled = canceled;
					connectionInfo.SystemInfo = isInfo;
				}
			}
			catch (Exception exception)
			{
				infoHasError = true;
				CoLogger.Write(exception, CoLogger.Severity.Error, null);
			}
		}

		/// <summary>
		/// When a clone fails, a new HttpToBwRfcConnection is created and connected without
		/// credentials. If Connect returns without throwing, the connection counts as established
		/// and is registered without replacing an existing alias. Exceptions from Connect propagate
		/// to the caller.
		/// </summary>
		private void HandleConnectionHttpToRfcSystemInfoDoesNotExist(CoConnectionInfo connectionInfo, ref bool connectionExists)
		{
			if (!connectionExists)
			{
				connectionExists = this.TryConnectionClone(connectionInfo.SystemInfo, null, true, false, false);
				if (connectionExists)
				{
					return;
				}
			}
			HttpToBwRfcSystemInfo httpToBwRfcSystemInfo;
			if ((httpToBwRfcSystemInfo = (connectionInfo.SystemInfo as HttpToBwRfcSystemInfo)) == null)
			{
				throw new InvalidCastException("Could not get HttpToBwRfcSystemInfo from system info");
			}
			HttpToBwRfcConnection httpToBwRfcConnection = new HttpToBwRfcConnection(httpToBwRfcSystemInfo);
			httpToBwRfcConnection.Connect(null, null);
			this.Add(httpToBwRfcConnection, false);
			connectionExists = true;
		}

		/// <summary>
		/// The detail refresh happens first, and a null result keeps the current info. Then a clone
		/// is tried, and after that a new BwInaConnection is connected without credentials. It is
		/// registered through the session's ConnectionManager and not through this instance.
		/// </summary>
		private void HandleConnectionBwInaSystemInfoDoesNotExist(CoConnectionInfo connectionInfo, ref bool connectionExists)
		{
			ISystemInfo bwInaSystemInfoDetail = this.GetBwInaSystemInfoDetail(connectionInfo.SystemInfo);
			if (bwInaSystemInfoDetail != null)
			{
				connectionInfo.SystemInfo = bwInaSystemInfoDetail;
			}
			if (!connectionExists)
			{
				connectionExists = this.TryConnectionClone(connectionInfo.SystemInfo, null, false, false, false);
				if (connectionExists)
				{
					return;
				}
			}
			CoBwInaSystemInfo coBwInaSystemInfo;
			if ((coBwInaSystemInfo = (connectionInfo.SystemInfo as CoBwInaSystemInfo)) == null)
			{
				throw new InvalidCastException("Could not get CoBwInaSystemInfo from system info");
			}
			BwInaConnection bwInaConnection = new BwInaConnection(coBwInaSystemInfo);
			bwInaConnection.Connect(null, null);
			CrSession.Instance.ConnectionManager.Add(bwInaConnection, false);
			connectionExists = true;
		}

		/// <summary>
		/// Scans every clone group for the first CrBwConnection with the same SystemId, ignoring
		/// case, and stores a fresh re-entrance ticket from it in connectionInfo.SsoTicket. Without
		/// such a connection, a ticket already present on connectionInfo is still used. A null
		/// system info throws InvalidOperationException.
		/// </summary>
		private bool TryConnectWithTicketFromFriendConnection(CoConnectionInfo connectionInfo)
		{
			CoLogger.Write("Entering TryConnectWithTicketFromFriendConnection for connection " + connectionInfo?.SystemInfo?.SystemId, CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
			if (connectionInfo?.SystemInfo == null)
			{
				throw new InvalidOperationException("Could not use null system info from CoConnectionInfo");
			}
			CoLogger.Write("Searching friend connection with same systemId " + connectionInfo.SystemInfo.SystemId, CoLogger.Severity.Verbose, null);
			CrBwConnection crBwConnection = null;
			foreach (CrBwConnection crBwConnection2 in this._cloneDic.Values.SelectMany((Dictionary<string, CrConnection> x) => x.Values).OfType<CrBwConnection>())
			{
				CoLogger.Write("Check connection with Alias " + crBwConnection2.SystemInfo.Alias, CoLogger.Severity.Verbose, null);
				IBwSystemInfo bwSystemInfo = crBwConnection2.BwSystemInfo;
				string systemId = ((bwSystemInfo != null) ? bwSystemInfo.SystemId : null);
				if (string.Equals(systemId, connectionInfo.SystemInfo.SystemId, StringComparison.OrdinalIgnoreCase))
				{
					crBwConnection = crBwConnection2;
					CoLogger.Write(string.Concat(new string[]
					{
						"Connection '",
						connectionInfo.SystemInfo.Alias,
						"' matches SystemId ",
						systemId,
						" as friend connection for cloning."
					}), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
					break;
				}
			}
			if (crBwConnection != null)
			{
				CoLogger.Write("Calling CreateReentranceTicket on friendConnection " + connectionInfo.SystemInfo.Alias, CoLogger.Severity.Verbose, null);
				string ssoTicket = crBwConnection.CreateReentranceTicket(true);
				connectionInfo.SsoTicket = ssoTicket;
			}
			if (!string.IsNullOrEmpty(connectionInfo.SsoTicket))
			{
				CoLogger.Write("Calling ConnectWithTicketProvided", CoLogger.Severity.Verbose, null);
				// ConnectWithTicketProvided first checks whether the alias is pooled and then
				// tries a clone with this ticket, before any full logon.
				bool connected = this.ConnectWithTicketProvided(connectionInfo);
				CoLogger.Write(string.Format("Leaving TryConnectWithTicketFromFriendConnection, ConnectWithTicketProvided returned {0}", connected), CoLogger.Severity.Verbose, null);
				return connected;
			}
			CoLogger.Write("Leaving TryConnectWithTicketFromFriendConnection, no ticket retrieved by friend", CoLogger.Severity.Verbose, null);
			return false;
		}

		/// <summary>
		/// Local cloud systems start from a clone of the pooled connection's info. Local ODBC
		/// systems are matched by description first. A local system still unresolved is matched by
		/// SystemId in the chosen list. Remote systems are refreshed from BOE. When no list entry
		/// matches, the result is null.
		/// </summary>
		private ISystemInfo GetHanaSystemInfoDetail(ISystemInfo systemInfo)
		{
			ISystemInfo result = null;
			if (systemInfo.IsLocal)
			{
				IList<ISystemInfo> list;
				if (SystemInfoCreator.IsCloudSystem(systemInfo.SystemType))
				{
					list = CrDataSourceHelper.Instance.GetCloudSystems(systemInfo.SystemType);
					CrConnection connection = this.GetConnection(systemInfo.Alias);
					result = ((connection != null) ? ((ISystemInfo)connection.SystemInfo.Clone()) : null);
				}
				else if (this._useIna)
				{
					list = CrDataSourceHelper.Instance.GetLocalInaSystems();
				}
				else
				{
					list = CrDataSourceHelper.Instance.GetLocalOdbcHanaSystems();
					foreach (ISystemInfo candidate in list)
					{
						if (string.Equals(candidate.SystemDescription, systemInfo.SystemDescription, StringComparison.OrdinalIgnoreCase))
						{
							result = (ISystemInfo)candidate.Clone();
							break;
						}
					}
				}
				if (result == null)
				{
					foreach (ISystemInfo systemInfo3 in list)
					{
						if (string.Equals(systemInfo3.SystemId, systemInfo.SystemId, StringComparison.OrdinalIgnoreCase))
						{
							result = (ISystemInfo)systemInfo3.Clone();
							break;
						}
					}
				}
			}
			else
			{
				result = CrSession.Instance.BoeHandler.RefreshSystemFromBoe(systemInfo);
			}
			if (result != null)
			{
				// RuntimeId and ContextId are copied over, so the detail stays in the same clone
				// group and context as the original.
				result.RuntimeId = systemInfo.RuntimeId;
				result.ContextId = systemInfo.ContextId;
			}
			ICloudSystemInfo cloudSystemInfo;
			if ((cloudSystemInfo = (systemInfo as ICloudSystemInfo)) != null)
			{
				ICloudSystemInfo resultCloudSystemInfo = result as ICloudSystemInfo;
				if (resultCloudSystemInfo != null)
				{
					// Cloud logon type and provider, and the SAC live-data flags below, come from
					// the caller's info, because the source of the detail does not carry them.
					resultCloudSystemInfo.LogonType = cloudSystemInfo.LogonType;
					resultCloudSystemInfo.SystemInfoProvider = cloudSystemInfo.SystemInfoProvider;
				}
			}
			ISacSystemInfo sacSystemInfo;
			if ((sacSystemInfo = (systemInfo as ISacSystemInfo)) != null)
			{
				ISacSystemInfo resultSacSystemInfo = result as ISacSystemInfo;
				if (resultSacSystemInfo != null)
				{
					resultSacSystemInfo.IsLiveDataConnectionsContainer = sacSystemInfo.IsLiveDataConnectionsContainer;
					resultSacSystemInfo.EnabledForLiveDataConnections = sacSystemInfo.EnabledForLiveDataConnections;
				}
			}
			return result;
		}

		/// <summary>
		/// For local systems, a clone of the pooled connection's info is preferred, then a BW INA
		/// system with the same SystemId, ignoring case. Remote systems are refreshed from BOE.
		/// RuntimeId, ContextId and the SAC logon type are carried over from the input.
		/// </summary>
		private ISystemInfo GetBwInaSystemInfoDetail(ISystemInfo systemInfo)
		{
			CoLogger.Write(string.Concat(new string[]
			{
				"Try to get BW INA system info details. Id: ",
				systemInfo.SystemId,
				", Name: ",
				systemInfo.SystemName,
				", RuntimeId: ",
				systemInfo.RuntimeId
			}), CoLogger.Severity.Verbose, null);
			ISystemInfo result;
			if (systemInfo.IsLocal)
			{
				List<ISystemInfo> bwInaSystems = CrDataSourceHelper.Instance.GetBwInaSystems();
				CrConnection connection = this.GetConnection(systemInfo.Alias);
				result = ((connection != null) ? ((ISystemInfo)connection.SystemInfo.Clone()) : null);
				if (result == null)
				{
					foreach (ISystemInfo candidate in bwInaSystems)
					{
						if (string.Equals(candidate.SystemId, systemInfo.SystemId, StringComparison.OrdinalIgnoreCase))
						{
							result = (ISystemInfo)candidate.Clone();
							break;
						}
					}
				}
			}
			else
			{
				result = CrSession.Instance.BoeHandler.RefreshSystemFromBoe(systemInfo);
			}
			if (result != null)
			{
				result.RuntimeId = systemInfo.RuntimeId;
				result.ContextId = systemInfo.ContextId;
			}
			ISacSystemInfo sacSystemInfo;
			if ((sacSystemInfo = (systemInfo as ISacSystemInfo)) != null)
			{
				ISacSystemInfo resultSacSystemInfo = result as ISacSystemInfo;
				if (resultSacSystemInfo != null)
				{
					resultSacSystemInfo.LogonType = sacSystemInfo.LogonType;
				}
			}
			return result;
		}

		/// <summary>
		/// The source connection is looked up by the RuntimeId alias, then by RuntimeId plus
		/// "_Default", then through GetDefaultConnection. That last lookup uses SystemId, or
		/// SystemIdOnSystemInfoProvider when SystemId is blank, or RuntimeId when both are blank.
		/// Example: RuntimeId "R1" tries "R1" and then "R1_Default". The method returns false when
		/// no source is found or the source cannot be cloned.
		/// </summary>
		protected virtual bool TryConnectionClone(ISystemInfo systemInfo, string reentranceTicket = null, bool getNewTicket = false, bool replaceExisting = false, bool isBasicConnection = false)
		{
			CoLogger.Write("Entering CrConnectionManager.TryConnectionClone for " + systemInfo.Alias + ". Ticket: " + ((reentranceTicket != null) ? reentranceTicket.Mask(-1, -1, '*') : null), CoLogger.Severity.Verbose, null);
			IBwConnectionManager bwConnectionManager = CrCofGlobals.BwConnectionManager;
			bool result = false;
			CrConnection crConnection = null;
			try
			{
				string systemKey = string.IsNullOrWhiteSpace(systemInfo.SystemId) ? systemInfo.SystemIdOnSystemInfoProvider : systemInfo.SystemId;
				if (string.IsNullOrWhiteSpace(systemKey))
				{
					systemKey = systemInfo.RuntimeId;
				}
				CrConnection sourceConnection = this.GetConnection(systemInfo.RuntimeId) ?? this.GetConnection(systemInfo.RuntimeId + DefaultConnectionSuffix) ?? this.GetDefaultConnection(systemKey);
				if (sourceConnection != null)
				{
					if (sourceConnection.SystemInfo is IBwSystemInfo)
					{
						CoLogger.Write("Try to create a new BW connection", CoLogger.Severity.Verbose, null);
						// BW sources get a new connection from the factory, seeded from the source
						// connection and the optional re-entrance ticket.
						crConnection = ConnectionFactory.CreateBwConnection(systemInfo, sourceConnection as CrBwConnection, reentranceTicket, isBasicConnection);
						CoLogger.Write("Got BW connection", CoLogger.Severity.Verbose, null);
						// The ping runs inside a session switch to the new alias, and disposing
						// the switch at the end of the using restores the previous session.
						using (bwConnectionManager.SessionProvider.SwitchSession(systemInfo.Alias))
						{
							((CrBwRfcConnection)crConnection).NcoClient.Ping();
						}
						((CrBwRfcConnection)crConnection).InitServerProperties(BwInitialCallTypes.Server, crConnection.CurrentUser);
						// Only the BW path passes replaceExisting. The ICloneableConnection path
						// always registers without replacing, through the session's manager.
						this.Add(crConnection, replaceExisting);
						result = true;
						// The ticket is cleared after success, so the stored system info does not
						// carry it.
						crConnection.SystemInfo.ReentranceTicket = string.Empty;
					}
					else
					{
						ICloneableConnection cloneableConnection;
						if ((cloneableConnection = (sourceConnection as ICloneableConnection)) != null)
						{
							crConnection = (cloneableConnection.CloneAndReplaceSystemInfo(systemInfo) as CrConnection);
							if (crConnection != null)
							{
								CrSession.Instance.ConnectionManager.Add(crConnection, false);
								result = true;
							}
						}
					}
				}
			}
			catch (CoLogonException e)
			{
				// A partly created connection is deregistered. The error is shown through
				// MessageUi, or rethrown when there is no UI.
				if (crConnection != null)
				{
					this.RemoveConnection(crConnection.SystemInfo);
				}
				if (CrSession.Instance.MessageUi != null)
				{
					CrSession.Instance.MessageUi.ShowLogonError(e);
				}
				else
				{
					throw;
				}
			}
			catch (CoConnectionException e2)
			{
				if (crConnection != null)
				{
					this.RemoveConnection(crConnection.SystemInfo);
				}
				if (CrSession.Instance.MessageUi != null)
				{
					CrSession.Instance.MessageUi.ShowLogonError(e2);
				}
				else
				{
					throw;
				}
			}
			catch (Exception ex)
			{
				// Any other failure becomes an error message, and the method returns false.
				CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex), null);
				if (crConnection != null)
				{
					this.RemoveConnection(crConnection.SystemInfo);
				}
			}
			finally
			{
				CoLogger.Write("Leaving CrConnectionManager.TryConnectionClone for " + systemInfo.Alias, CoLogger.Severity.Verbose, null);
			}
			return result;
		}

		/// <summary>
		/// A blank ContextId becomes "Default" before dispatch. The type checks run in order:
		/// IBwSystemInfo, CoBoeSystemInfo, IHttpSystemInfo, then IFileCsvSystemInfo. Any other type
		/// returns false with a warning.
		/// </summary>
		private bool Logon(ISystemInfo systemInfo, string user, string password, string ticket, string ticketForMetaData = null)
		{
			if (string.IsNullOrWhiteSpace(systemInfo.ContextId))
			{
				systemInfo.ContextId = "Default";
			}
			this.SetSystemRuntimeId(systemInfo);
			IBwSystemInfo iBwSystemInfo;
			if ((iBwSystemInfo = (systemInfo as IBwSystemInfo)) != null)
			{
				return this.LogonSapBw(iBwSystemInfo, user, password, ticket, ticketForMetaData);
			}
			CoBoeSystemInfo coBoeSystemInfo;
			if ((coBoeSystemInfo = (systemInfo as CoBoeSystemInfo)) != null)
			{
				return this.LogonBoe(coBoeSystemInfo, user, password, ticket);
			}
			IHttpSystemInfo httpSystemInfo;
			if ((httpSystemInfo = (systemInfo as IHttpSystemInfo)) != null)
			{
				return CrConnectionManager.LogonIna(httpSystemInfo, user, password, ticket);
			}
			IFileCsvSystemInfo fileCsvSystemInfo;
			if ((fileCsvSystemInfo = (systemInfo as IFileCsvSystemInfo)) != null)
			{
				return CrConnectionManager.LogonFileCsv(fileCsvSystemInfo);
			}
			CoLogger.Write(string.Format("Unknown CoSystemInfo Type {0}", systemInfo.GetType()), CoLogger.Severity.Warning, null);
			return false;
		}

		/// <summary>
		/// The security check throws SecurityException when the connection cannot be secure and
		/// insecure connections are not allowed. Failures that are not caused by SNC are rethrown
		/// at once: communication errors, RFC logon errors, logon errors that wrap one, and any
		/// failure of a web-service info. Other failures rethrow on insecure connections and go to
		/// the SNC fallback on secure ones. Only a successful Connect registers the connection.
		/// </summary>
		private bool LogonSapBw(IBwSystemInfo systemInfo, string user, string password, string ticket, string ticketForMetaData)
		{
			CoLogger.Write("Try to logon to BW " + systemInfo.SystemId + " with user " + user + " (Password: " + ((password != null) ? password.MaskPassword(null) : null) + "). Ticket: " + ((ticket != null) ? ticket.Mask(-1, -1, '*') : null) + ", Metadata Ticket: " + ((ticketForMetaData != null) ? ticketForMetaData.Mask(-1, -1, '*') : null), CoLogger.Severity.Verbose, null);
			CrBwConnection crBwConnection = ConnectionFactory.CreateBwConnection(systemInfo);
			RfcBaseException rfcBaseException = null;
			RfcLogonException rfcLogonException = null;
			try
			{
				if (!ConnectionSecurityHandler.CanConnectSecurely(crBwConnection))
				{
					throw new SecurityException("BW connection '" + systemInfo.SystemId + "' with non-secure status " + string.Format("is not allowed (AllowInsecureConnections = '{0}').", UiCommonConfiguration.Instance.AllowInsecureConnections.Value));
				}
				try
				{
					crBwConnection.Connect(user, password, ticket, ticketForMetaData);
				}
				catch (ConnectionException ex) when (CrConnectionManager.IsNonSncConnectionException(ex, out rfcBaseException))
				{
					TraceLog.Warn(AoPluginLogCategory.Connection, string.Format("Skip SNC error dialog due to communication error '{0}' ({1})", rfcBaseException.Message, rfcBaseException.ErrorCode), Array.Empty<object>());
					throw;
				}
				catch (RfcLogonException ex2)
				{
					TraceLog.Warn(AoPluginLogCategory.Connection, string.Format("Skip SNC error dialog due to RFC logon error '{0}' ({1})", ex2.Message, ex2.ErrorCode), Array.Empty<object>());
					throw;
				}
				catch (LogonException ex3) when ((rfcLogonException = (ex3.InnerException as RfcLogonException)) != null)
				{
					TraceLog.Warn(AoPluginLogCategory.Connection, string.Format("Skip SNC error dialog due to logon error '{0}' ({1})", rfcLogonException.Message, rfcLogonException.ErrorCode), Array.Empty<object>());
					throw;
				}
				catch (Exception) when (systemInfo is IBwWsSystemInfo)
				{
					throw;
				}
				catch (Exception ex4)
				{
					if (!crBwConnection.BwSystemInfo.IsSecure)
					{
						throw;
					}
					CoLogger.Write(string.Concat(new string[]
					{
						"Couldn't establish safe connection to system ",
						systemInfo.SystemId,
						" (",
						systemInfo.SystemName,
						")"
					}), ex4, CoLogger.Severity.Error, null, false);
					return this.LogonWithAlteredSncStatus(systemInfo as IBwRfcSystemInfo, user, password, ticket, ticketForMetaData, ex4);
				}
				this.Add(crBwConnection, false);
				return true;
			}
			catch (RfcAbapRuntimeException ex5)
			{
				string message = ex5.Message;
				// ToUpper makes the "RFC_METADATA" check case-insensitive. Other ABAP runtime
				// errors become a CoLogonException with the original as inner exception.
				if (message.ToUpper().Contains("RFC_METADATA"))
				{
					return this.MissingRfcMetaDataAuthorizationHandler(systemInfo, user, password, ticket, ticketForMetaData, crBwConnection);
				}
				throw new CoLogonException(104003, message, ex5);
			}
			catch (BIBaseRuntimeException ex6)
			{
				System.Exception cause = ex6.getCause();
				if (cause == null)
				{
					throw;
				}
				if (cause.Message.ToUpper().Contains("RFC_METADATA"))
				{
					return this.MissingRfcMetaDataAuthorizationHandler(systemInfo, user, password, ticket, ticketForMetaData, crBwConnection);
				}
				throw;
			}
		}

		/// <summary>
		/// The chosen option decides the next step. RetrySecurely calls LogonSapBw again, so the
		/// choice is offered again after each failed secure retry. Cancel and unknown options post
		/// a message and throw LogonCancelledException. A null system info returns false.
		/// </summary>
		private bool LogonWithAlteredSncStatus(IBwRfcSystemInfo systemInfo, string user, string password, string ticket, string ticketForMetaData, Exception realException)
		{
			if (systemInfo == null)
			{
				return false;
			}
			FailedSecureConnectionOption secureConnectionOption = CrConnectionManager.GetSecureConnectionOptionFromUser(systemInfo);
			switch (secureConnectionOption)
			{
			case FailedSecureConnectionOption.RetrySecurely:
				return this.LogonSapBw(systemInfo, user, password, ticket, ticketForMetaData);
			case FailedSecureConnectionOption.Cancel:
			{
				LogonCancelledException ex = new LogonCancelledException(systemInfo, realException);
				CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.CustomerDebug, ex, 114207);
				CrSession.Instance.Messenger.Add(config, null);
				throw ex;
			}
			case FailedSecureConnectionOption.TryInsecure:
			{
				// SNC is disabled on the system info itself, so the retries below and later logons
				// with this info run without SNC.
				systemInfo.DisableSnc();
				LogonSwitchToInsecureException ex2 = new LogonSwitchToInsecureException(systemInfo, realException);
				if (!UiCommonConfiguration.Instance.EnableWarningForFailedSnc.Value && UiCommonConfiguration.Instance.AllowInsecureConnections.Value == CoeAllowInsecureConnectionsMode.Yes)
				{
					CoLogger.Write("Secure Logon using SNC failed. Silently retrying without SNC because of configuration EnableWarningForFailedSnc = False and AllowInsecureConnections = Yes", ex2, CoLogger.Severity.Warning, null, false);
				}
				else
				{
					CoMessengerConfig config2 = new CoMessengerConfig(CoeMessageType.Warning, ex2, 114208);
					CrSession.Instance.Messenger.Add(config2, null);
				}
				// With a ticket, one insecure retry is made, and any failure in it is rethrown
				// wrapped as a switch-to-insecure exception.
				if (!string.IsNullOrWhiteSpace(ticket))
				{
					try
					{
						return this.LogonSapBw(systemInfo, user, password, ticket, ticketForMetaData);
					}
					catch (Exception ex3)
					{
						ex2 = new LogonSwitchToInsecureException(systemInfo, ex3);
						throw ex2;
					}
				}
				// Without a ticket, the switch exception is thrown unless SSO is off and SncNoSso
				// is set. Only in that case is a direct retry made.
				if (systemInfo.SsoEnabled || !systemInfo.SncNoSso)
				{
					throw ex2;
				}
				return this.LogonSapBw(systemInfo, user, password, ticket, ticketForMetaData);
			}
			default:
			{
				CoLogger.Write(string.Format("Unknown User Decision: {0}. Cancelling logon.", secureConnectionOption), CoLogger.Severity.Error, null);
				LogonCancelledException ex4 = new LogonCancelledException(systemInfo, realException);
				CoMessengerConfig config3 = new CoMessengerConfig(CoeMessageType.CustomerDebug, ex4, 114207);
				CrSession.Instance.Messenger.Add(config3, null);
				throw ex4;
			}
			}
		}

		/// <summary>
		/// The failed connection is closed and deregistered before the retry.
		/// DisableRoundtripOptimization is forced to true for the retry only. The previous value is
		/// restored in finally even when the retry throws. The setting is global, so other code
		/// sees the changed value during the retry.
		/// </summary>
		private bool MissingRfcMetaDataAuthorizationHandler(IBwSystemInfo systemInfo, string user, string password, string ticket, string ticketForMetaData, CrBwConnection connection)
		{
			CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Warning, 108012);
			CrSession.Instance.Messenger.Add(config, null);
			connection.Close();
			this.RemoveConnection(systemInfo);
			bool value = DataSourceConfiguration.Instance.DisableRoundtripOptimization.Value;
			bool result;
			try
			{
				DataSourceConfiguration.Instance.DisableRoundtripOptimization.Value = true;
				result = this.LogonSapBw(systemInfo, user, password, ticket, ticketForMetaData);
			}
			finally
			{
				DataSourceConfiguration.Instance.DisableRoundtripOptimization.Value = value;
			}
			return result;
		}

		/// <summary>
		/// Success is judged by a non-null ConnectionObject after Connect, and only then is the
		/// connection registered. Exceptions from Connect propagate.
		/// </summary>
		private bool LogonBoe(CoBoeSystemInfo systemInfo, string user, string password, string logonToken)
		{
			bool result = true;
			CrBoeConnection crBoeConnection = new CrBoeConnection(systemInfo);
			crBoeConnection.Connect(user, password, logonToken);
			if (crBoeConnection.ConnectionObject == null)
			{
				result = false;
			}
			else
			{
				this.Add(crBoeConnection, false);
			}
			return result;
		}

		/// <summary>
		/// Requires a connected entry. The id must equal the RuntimeId, appear inside it between
		/// underscores, or equal the SystemId, all ignoring case. Then the key must start with the
		/// prefix and end with "_Default", case-sensitively. Otherwise the entry still matches when
		/// the SystemId equals the id and the entry's own alias ends with "_Default". Example: id
		/// "ABC", key "ABC_Default" and RuntimeId "ABC" give true.
		/// </summary>
		private static bool IsMatchingDefaultConnection(string systemId, string systemPrefix, KeyValuePair<string, CrConnection> aliasConnectionPair)
		{
			if (!aliasConnectionPair.Value.IsConnected)
			{
				return false;
			}
			ISystemInfo systemInfo = aliasConnectionPair.Value.SystemInfo;
			string runtimeId = (systemInfo != null) ? systemInfo.RuntimeId : null;
			if (!string.Equals(systemId, runtimeId, StringComparison.OrdinalIgnoreCase) && (runtimeId == null || !runtimeId.Contains("_" + systemId + "_", StringComparison.OrdinalIgnoreCase)) && !string.Equals(systemId, (systemInfo != null) ? systemInfo.SystemId : null, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			if (!aliasConnectionPair.Key.StartsWith(systemPrefix) || !aliasConnectionPair.Key.EndsWith("_Default"))
			{
				return string.Equals(systemId, (systemInfo != null) ? systemInfo.SystemId : null, StringComparison.OrdinalIgnoreCase) && systemInfo != null && systemInfo.Alias.EndsWith("_Default");
			}
			return true;
		}

		/// <summary>
		/// SSO info is fetched only for BOE system infos while the active BOE major version is
		/// below 14. A missing version skips it. Errors are logged at information level and never
		/// thrown.
		/// </summary>
		private static void TryGetBoeSsoInfo(ISystemInfo systemInfo)
		{
			CoBoeSystemInfo coBoeSystemInfo;
			if ((coBoeSystemInfo = (systemInfo as CoBoeSystemInfo)) == null)
			{
				return;
			}
			Version activeBoeVersion = CrSession.Instance.BoeHandler.GetActiveBoeVersion(true);
			if (activeBoeVersion == null || activeBoeVersion.Major >= 14)
			{
				return;
			}
			try
			{
				List<CoBoeSsoInfo> ssoInfoObjects = CrSession.Instance.BoeHandler.GetExistingPlatformService(coBoeSystemInfo).GetSsoInfoObjects();
				if (ssoInfoObjects != null)
				{
					coBoeSystemInfo.SsoSystems = ssoInfoObjects.ToArray();
				}
			}
			catch (Exception exception)
			{
				CoLogger.Write("Problem while trying to get SSO Configuration from BOE", exception, CoLogger.Severity.Information, null, false);
			}
		}

		/// <summary>
		/// True when the inner exception is an invalid RFC parameter, or a communication error with
		/// one of the five listed codes: unknown host, unknown service, bad connection state, reset
		/// by peer, or unknown load balancing group. rfcException receives that inner exception for
		/// logging. LogonSapBw then rethrows without the SNC fallback.
		/// </summary>
		private static bool IsNonSncConnectionException(ConnectionException exception, out RfcBaseException rfcException)
		{
			rfcException = null;
			Exception innerException = exception.InnerException;
			if (innerException != null)
			{
				RfcInvalidParameterException ex;
				RfcCommunicationException rfcCommunicationException;
				if ((ex = (innerException as RfcInvalidParameterException)) != null)
				{
					rfcException = ex;
					return true;
				}
				if ((rfcCommunicationException = (innerException as RfcCommunicationException)) != null)
				{
					if (rfcCommunicationException.ErrorCode == RfcBaseException.NCO_ERROR_HOST_UNKNOWN || rfcCommunicationException.ErrorCode == RfcBaseException.NCO_ERROR_SERVICE_UNKNOWN || rfcCommunicationException.ErrorCode == RfcBaseException.NCO_ERROR_CONNECTION_STATE || rfcCommunicationException.ErrorCode == RfcBaseException.NCO_ERROR_CONNECTION_RESET_BY_PEER || rfcCommunicationException.ErrorCode == RfcBaseException.NCO_ERROR_LOAD_BALANCING_UNKNOWN_GROUP)
					{
						rfcException = rfcCommunicationException;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// With EnableWarningForFailedSnc off, TryInsecure is chosen without asking. Otherwise the
		/// user picks the option in a dialog.
		/// </summary>
		private static FailedSecureConnectionOption GetSecureConnectionOptionFromUser(ISystemInfo systemInfo)
		{
			UiCommonConfiguration instance = UiCommonConfiguration.Instance;
			FailedSecureConnectionOption result;
			if (!instance.EnableWarningForFailedSnc.Value)
			{
				CoLogger.Write("Establishing secure connection with SNC failed and setting EnableWarningForFailedSnc " + string.Format("is set to {0}. Automatically using TryInsecure", instance.EnableWarningForFailedSnc.Value), CoLogger.Severity.Verbose, null);
				result = FailedSecureConnectionOption.TryInsecure;
			}
			else
			{
				result = CrSession.Instance.SystemInfoGetter.ShowCantEstablishSecureConnectionWarningDialog(systemInfo);
			}
			return result;
		}

		/// <summary>
		/// No connect call is made: the connection is only registered through the session's
		/// manager, so the result is always true.
		/// </summary>
		private static bool LogonFileCsv(ISystemInfo cSystemInfo)
		{
			CrFileCsvConnection crFileCsvConnection = new CrFileCsvConnection(cSystemInfo);
			CrSession.Instance.ConnectionManager.Add(crFileCsvConnection, false);
			return true;
		}

		private static bool LogonIna(IHttpSystemInfo systemInfo, string user, string password)
		{
			return CrConnectionManager.LogonIna(systemInfo, user, password, null);
		}

		private static bool LogonIna(IHttpSystemInfo systemInfo, string ticket)
		{
			return CrConnectionManager.LogonIna(systemInfo, null, null, ticket);
		}

		/// <summary>
		/// The connection class is chosen by interface: DWC first, then SAC, and HanaIna for
		/// everything else. A missing host name returns false. The security check throws before any
		/// request is sent.
		/// </summary>
		private static bool LogonIna(IHttpSystemInfo systemInfo, string user, string password, string ticket)
		{
			if (string.IsNullOrEmpty(systemInfo.HostName))
			{
				CoLogger.Write("Could not logon to INA system. HostName and Port must not be empty", CoLogger.Severity.Warning, null);
				return false;
			}
			HttpConnection httpConnection;
			IDwcSystemInfo dwcSystemInfo;
			if ((dwcSystemInfo = (systemInfo as IDwcSystemInfo)) != null)
			{
				httpConnection = new DwcConnection(dwcSystemInfo);
			}
			else
			{
				ISacSystemInfo sacSystemInfo;
				if ((sacSystemInfo = (systemInfo as ISacSystemInfo)) != null)
				{
					httpConnection = new SacConnection(sacSystemInfo);
				}
				else
				{
					httpConnection = new HanaInaConnection(systemInfo);
				}
			}
			// Without a SessionServiceUrl, the default GetServerInfo path is used as the logon
			// address.
			httpConnection.LogonAddress = (string.IsNullOrEmpty(systemInfo.SessionServiceUrl) ? "/sap/bc/ina/service/v2/GetServerInfo" : systemInfo.SessionServiceUrl);
			httpConnection.Language = systemInfo.Language;
			if (!ConnectionSecurityHandler.CanConnectSecurely(httpConnection))
			{
				throw new SecurityException(string.Concat(new string[]
				{
					"Http connection '",
					systemInfo.SystemId,
					"' (@Url ",
					httpConnection.GetServerUrl(),
					") with non-secure status ",
					string.Format("is not allowed (AllowInsecureConnections = '{0}').", UiCommonConfiguration.Instance.AllowInsecureConnections.Value)
				}));
			}
			Task task = httpConnection.Connect(user, password, ticket);
			// The wait lasts at most 300000 ms, which is 300 s, and a timeout throws
			// TimeoutException while the task keeps running. A faulted task makes Wait throw
			// AggregateException, which TrySsoLogon handles.
			if (!task.Wait(300000))
			{
				throw new TimeoutException("Connecting to the server '" + httpConnection.GetServerUrl() + "' timed-out. Wait time: 300 s");
			}
			CrSession.Instance.ConnectionManager.Add(httpConnection, false);
			return true;
		}

		/// <summary>
		/// Returns false without a system info or ticket. BOE infos, precalculation mode, or a
		/// disabled ShowSsoLogonDialog give true without a dialog. Otherwise the dialog is shown,
		/// and a cancel gives false. Without a cancel, the system info edited in the dialog
		/// replaces the current one.
		/// </summary>
		private static bool UpdateLanguageIfTicketProvided(CoConnectionInfo connectionInfo)
		{
			if (((connectionInfo != null) ? connectionInfo.SystemInfo : null) == null || string.IsNullOrEmpty(connectionInfo.SsoTicket))
			{
				return false;
			}
			if (connectionInfo.SystemInfo is CoBoeSystemInfo || CrSession.Instance.PrecalculationMode)
			{
				return true;
			}
			if (!UtilitiesConfiguration.Instance.ShowSsoLogonDialog.Value)
			{
				return true;
			}
			ISystemInfo isInfo = connectionInfo.SystemInfo;
			bool canceled;
			if (!CrSession.Instance.PrecalculationMode)
			{
				CrSession.Instance.SystemInfoGetter.ShowDialogEx(ref isInfo, out canceled, true, false, true, connectionInfo.Message, true, null);
				connectionInfo.LogonCanceled = canceled;
			}
			else
			{
				canceled = false;
			}
			if (canceled)
			{
				return false;
			}
			connectionInfo.SystemInfo = isInfo;
			return true;
		}

		/// <summary>
		/// Appended to a runtime id in TryConnectionClone. IsMatchingDefaultConnection uses the
		/// same text as a literal.
		/// </summary>
		public const string DefaultConnectionSuffix = "_Default";

		/// <summary>
		/// Alias to connection, ignoring case and safe for concurrent access. It is the main
		/// registry behind IsPooled and GetConnection.
		/// </summary>
		protected readonly IDictionary<string, CrConnection> _connectionDic = new ConcurrentDictionary<string, CrConnection>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Runtime id, ignoring case, to a group of aliases. The inner dictionaries are plain
		/// Dictionary instances with case-sensitive keys. The friend-connection search and ShutDown
		/// walk these groups.
		/// </summary>
		protected readonly ConcurrentDictionary<string, Dictionary<string, CrConnection>> _cloneDic = new ConcurrentDictionary<string, Dictionary<string, CrConnection>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Context id to registered context, with case-sensitive keys. Add only attaches
		/// connections to contexts found here.
		/// </summary>
		protected Dictionary<string, CrConnectivityContext> _idToContext = new Dictionary<string, CrConnectivityContext>();

		/// <summary>
		/// System ids from Add, checked ignoring case before adding so each id is stored once.
		/// </summary>
		protected readonly List<string> _addedSystemIds = new List<string>();

		/// <summary>
		/// Filled only by AutoLogon after a successful logon, and BOE server infos are never added.
		/// </summary>
		private readonly List<ISystemInfo> _newConnectionSystemInfo = new List<ISystemInfo>();

		/// <summary>
		/// Read once when the manager is constructed, so later configuration changes do not affect
		/// this instance's choices in GetHanaSystemInfoDetail and the HANA handler.
		/// </summary>
		private readonly bool _useIna = new HanaConfiguration().UseIna.Value;
	}
}
