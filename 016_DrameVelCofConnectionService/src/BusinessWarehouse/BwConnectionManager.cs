/*
 * Manages BW connections for RFC and WebSocket destinations, keeping one connection pool per
 * destination that is created the first time the destination is used. A caller first builds a
 * session with CreateSession and then calls Connect. Connect gets the pooled connection for that
 * session and returns it at once if it is already connected. Otherwise it builds an
 * authentication, either from a login dialog for user and password or as SSO, and opens the
 * connection in ConnectInternal. If that connect fails with a connection or logon error, the
 * session's connection and its destination configuration are removed. The constructor registers
 * the destination configuration manager with the connector, and the first connect attempt logs
 * which connector assemblies were loaded.
 */
using DrameVel.Cof.ConnectionService.Authentication;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Rfc;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.WebSocket;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.WebSocket;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;
using SAP.Middleware.Connector;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
  [DebuggerDisplay("Pools: {_connectionPools.Count}, SessionProvider: {SessionProvider}")]
  internal class BwConnectionManager : IBwConnectionManager
  {
    /// <summary>
    /// Static and shared by all managers, and set only after the passport handler has been
    /// registered.
    /// </summary>
    private static bool _clientPassportHandlerInitialized;
    private readonly IBwConnectionFactory _rfcConnectionFactory;
    private readonly DestinationConfigurationManager _destinationConfigurationManager;
    /// <summary>
    /// Accessed on the callers' threads under a lock on this dictionary, so concurrent first use of
    /// a new destination creates a single pool.
    /// </summary>
    private readonly Dictionary<IDestination, IBwConnectionPool> _connectionPools;
    /// <summary>
    /// Set by the synchronized CheckNcoVersion so the assembly version logging runs at most once
    /// per manager.
    /// </summary>
    private volatile bool _isNcoVersionChecked;

    /// <summary>
    /// The connector trace folder is set only when a default log folder path is available; the
    /// destination configuration manager is then registered with RfcDestinationManager, so the
    /// connector looks up destinations through it.
    /// </summary>
    public BwConnectionManager(
      DestinationConfigurationManager destinationConfigurationManager,
      IBwConnectionFactory rfcConnectionFactory,
      IBwSessionProvider bwSessionProvider)
    {
      this._destinationConfigurationManager = destinationConfigurationManager;
      this._rfcConnectionFactory = rfcConnectionFactory;
      this.SessionProvider = bwSessionProvider;
      this.PasswordChange = (IBwPasswordChange) new BwPasswordChange();
      this.LoginPrompt = (IRfcLoginPrompt) new RfcLoginPrompt();
      this._connectionPools = new Dictionary<IDestination, IBwConnectionPool>();
      string defaultLogFolderPath = TraceLog.GetDefaultLogFolderPath(FrameworkLogCategory.Default, true);
      if (!string.IsNullOrEmpty(defaultLogFolderPath))
        RfcTrace.TraceDirectory = Environment.ExpandEnvironmentVariables(defaultLogFolderPath);
      RfcDestinationManager.RegisterDestinationConfiguration((IDestinationConfiguration) this._destinationConfigurationManager);
    }

    public IBwSessionProvider SessionProvider { get; }

    public IBwPasswordChange PasswordChange { get; set; }

    public IRfcLoginPrompt LoginPrompt { get; set; }

    public string NcoTraceLevel
    {
      get => ConnectionServiceConfiguration.Instance.NcoTraceLevel.Value;
      set => ConnectionServiceConfiguration.Instance.NcoTraceLevel.Value = value;
    }

    public int CpicTraceLevel
    {
      get => ConnectionServiceConfiguration.Instance.CpicTraceLevel.Value;
      set => ConnectionServiceConfiguration.Instance.CpicTraceLevel.Value = value;
    }

    public bool IsConnected(IDestination destination)
    {
      // Only RFC or WebSocket destinations are checked; for a valid destination, asking also
      // creates an empty pool if none exists yet.
      if (!(destination is IRfcDestination) && !(destination is IWsDestination))
      {
        TraceLog.Warn(FrameworkLogCategory.Connection, "Invalid destination for check IsConnected: " + destination?.Name);
        return false;
      }
      IBwConnectionPool connectionPool = this.GetConnectionPool(destination);
      return connectionPool != null && connectionPool.IsConnected;
    }

    public IBwSession CreateSession(
      IDestination destination,
      string consumer,
      string alias)
    {
      // Any destination that is not an IRfcDestination goes to WsSession through an as cast, which
      // gives null for types that are not IWsDestination.
      return destination is IRfcDestination rfcDestination ? (IBwSession) new RfcSession(rfcDestination, consumer, alias) : (IBwSession) new WsSession(destination as IWsDestination, consumer, alias);
    }

    /// <summary>
    /// Uses the authentication type configured on the session's destination.
    /// </summary>
    public IBwConnection Connect(IBwSession session) => this.Connect(session, session.Destination.AuthenticationType);

    public IBwConnection Connect(
      IBwSession session,
      IAuthenticationType authenticationType)
    {
      bool isConnected;
      if (session?.Destination == null)
      {
        TraceLog.Warn(FrameworkLogCategory.Default, string.Format("Cannot make the RFC connection due to null session. Destination: {0}", session?.Destination));
        return null;
      }
      TraceLog.Info(FrameworkLogCategory.Connection, "Try to establish a connection to session " + session.Alias + " with destination " + session.Destination?.Name);
      IBwConnection connection;
      if ((connection = this.GetExistingConnection(session, out isConnected)) == null)
        throw new InvalidOperationException(string.Format("Could not get a valid connection for session {0}", session));
      // An already connected session is returned as it is, with no new authentication, so the
      // login prompt is not shown again.
      if (isConnected)
      {
        TraceLog.Debug(FrameworkLogCategory.Connection, "Session " + session.Alias + " is already connected.");
        return connection;
      }
      IAuthentication authentication = null;
      // User and password authentication needs an IRfcSession; for other sessions the prompt
      // helper returns null and the method throws below. Any type other than UserPassword or Sso
      // also ends in the exception.
      if (AuthenticationType.UserPassword.Equals((object) authenticationType))
        authentication = this.GetAuthenticationFromLoginPrompt(session as IRfcSession);
      else if (AuthenticationType.Sso.Equals((object) authenticationType))
        authentication = (IAuthentication) new SsoAuthentication();
      return authentication == null ? throw new InvalidOperationException(string.Format("Could not get a valid IAuthentication from IAuthenticationType {0}", authenticationType)) : this.ConnectInternal(connection, session, authentication);
    }

    public IBwConnection Connect(
      IBwSession session,
      IAuthentication authentication)
    {
      bool isConnected;
      if (session?.Destination == null || authentication == null)
      {
        TraceLog.Warn(FrameworkLogCategory.Default, string.Format("Cannot make the RFC connection due to null authentication or session. Destination: {0}, Auth: {1}", session?.Destination, authentication));
        return null;
      }
      TraceLog.Debug(FrameworkLogCategory.Connection, "BW Connection Manager try to connect to session " + session.Alias + ". Dest: " + session.Destination.Name);
      IBwConnection connection;
      if ((connection = this.GetExistingConnection(session, out isConnected)) == null)
        throw new InvalidOperationException(string.Format("Could not get a valid connection for session {0}", session));
      // Same flow as the overload above, but the caller supplies the authentication, so no dialog
      // is shown.
      return isConnected ? connection : this.ConnectInternal(connection, session, authentication);
    }

    public void RemoveDestinationConfiguration(string name) => this._destinationConfigurationManager.RemoveDestination(name);

    /// <summary>
    /// Disposes the destination configuration manager, and the session provider only if it
    /// implements IDisposable.
    /// </summary>
    public void Dispose()
    {
      this._destinationConfigurationManager?.Dispose();
      if (!(this.SessionProvider is IDisposable sessionProvider))
        return;
      sessionProvider.Dispose();
    }

    public IBwConnection GetConnection(IBwSession bwSession)
    {
      if (bwSession?.Destination == null)
      {
        TraceLog.Warn(FrameworkLogCategory.Connection, "Cannot get connection for empty session / destination: " + bwSession?.Alias);
        return null;
      }
      // Getting the pool creates one for a new destination, so this returns null only when the
      // pool has no connection for the session.
      IBwConnection connection = this.GetConnectionPool(bwSession.Destination)?.GetConnection(bwSession);
      if (connection == null)
      {
        TraceLog.Debug(FrameworkLogCategory.Connection, "No connection for session " + bwSession.Alias + " with destination " + bwSession.Destination?.Name);
        return null;
      }
      // The current PasswordChange handler is attached on every lookup, so a handler assigned
      // later reaches connections the next time they are fetched.
      connection.PasswordChange = this.PasswordChange;
      return connection;
    }

    public void RemoveConnection(IBwSession session)
    {
      TraceLog.Debug(FrameworkLogCategory.Connection, "Removing session " + session?.Alias);
      // Removing a session also removes its destination configuration by name, so a later connect
      // to that destination starts from a fresh configuration.
      this.GetConnectionPool(session.Destination).RemoveConnection(session);
      this.RemoveDestinationConfiguration(session.Destination.Name);
    }

    /// <summary>
    /// Registers the client passport handler with the connector at most once, and only when session
    /// trace or client profiling is on. If both are off, nothing is stored, so the check runs again
    /// on the next call.
    /// </summary>
    internal static void InitializeClientPassportHandler()
    {
      if (BwConnectionManager._clientPassportHandlerInitialized)
        return;
      bool clientProfiling = false;
      // Client profiling is read only when the Office application and its profiling service both
      // exist, and otherwise counts as off.
      if (FrameworkGlobals.CofOfficeApplication != null && FrameworkGlobals.CofOfficeApplication.ProfilingService != null)
        clientProfiling = FrameworkGlobals.CofOfficeApplication.ProfilingService.ClientProfilingSetting.Value;
      if (!PluginWrapper.getSessionTrace() && !clientProfiling)
        return;
      RfcPassportManager.RegisterClientPassportHandler((IRfcClientPassportHandler) new BwClientPassportHandler());
      BwConnectionManager._clientPassportHandlerInitialized = true;
    }

    private IBwConnection ConnectInternal(
      IBwConnection connection,
      IBwSession session,
      IAuthentication authentication)
    {
      if (connection == null)
        throw new ArgumentNullException(nameof (connection));
      try
      {
        // A session that differs from the connection's own session by reference and by alias
        // (ignoring case) only triggers a warning; the connect still uses the connection's
        // session.
        if (session != null && session != connection.Session && !string.Equals(session.Alias, connection.Session?.Alias, StringComparison.OrdinalIgnoreCase))
          TraceLog.Warn(FrameworkLogCategory.Connection, "Different given session: " + session.Alias);
        TraceLog.Info(FrameworkLogCategory.Connection, string.Format("Connecting to {0} with auth {1}", connection.Session?.Alias, authentication.AuthenticationType));
        connection.Connect(authentication);
        return connection;
      }
      catch (Exception ex) when (ex is ConnectionException || ex is LogonException)
      {
        // Only connection and logon errors clean up the session's connection and destination
        // configuration; throw; rethrows with the original stack, and any other exception
        // propagates without cleanup.
        this.RemoveConnection(session);
        throw;
      }
    }

    private IBwConnection GetExistingConnection(
      IBwSession session,
      out bool isConnected)
    {
      isConnected = false;
      // The version check runs before the null check, so even a failing first attempt logs the
      // loaded connector assemblies.
      this.CheckNcoVersion();
      if (session?.Destination == null)
      {
        TraceLog.Warn(FrameworkLogCategory.Default, string.Format("Cannot make the RFC connection due to null destination or authentication. Destination: {0}", session?.Destination));
        return null;
      }
      IBwConnection connection;
      // When the session has a destination this either returns a connection or throws, so
      // isConnected is only set from a real connection.
      if ((connection = this.GetConnection(session)) == null)
        throw new InvalidOperationException("Could not get a valid session for " + session.Alias + " with destination " + session.Destination?.SystemId);
      IBwConnection existingConnection = connection;
      isConnected = existingConnection.IsConnected;
      return existingConnection;
    }

    /// <summary>
    /// Synchronized on the instance, so parallel first connects log the assembly details only once.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    private void CheckNcoVersion()
    {
      if (this._isNcoVersionChecked)
        return;
      // The flag is set before any logging, so an exception while reading assembly versions does
      // not repeat the check on later calls.
      this._isNcoVersionChecked = true;
      Assembly assembly1 = typeof (RfcDestinationManager).Assembly;
      Assembly assembly2 = typeof (SAPConnectorInfo).Assembly;
      TraceLog.Info(FrameworkLogCategory.Default, "Loaded NCO has version: " + SAPConnectorInfo.Version);
      if (assembly1.GlobalAssemblyCache)
      {
        string location1 = assembly1.Location;
        TraceLog.Info(FrameworkLogCategory.Default, "NCO was taken from GAC");
        FileVersionInfo versionInfo1 = FileVersionInfo.GetVersionInfo(assembly1.Location);
        TraceLog.Info(FrameworkLogCategory.Default, "NCO in GAC has version: " + versionInfo1.FileVersion);
        TraceLog.Info(FrameworkLogCategory.Default, "NCO in GAC has version: " + location1 + " [" + versionInfo1.FileVersion + "]");
      }
      // The utility assembly is logged separately because it may come from a different location
      // than the main connector assembly.
      if (!assembly2.GlobalAssemblyCache)
        return;
      string location2 = assembly2.Location;
      TraceLog.Info(FrameworkLogCategory.Default, "NCO_Utils was taken from GAC");
      FileVersionInfo versionInfo2 = FileVersionInfo.GetVersionInfo(assembly2.Location);
      TraceLog.Info(FrameworkLogCategory.Default, "NCO_Utils in GAC has version: " + versionInfo2.FileVersion);
      TraceLog.Info(FrameworkLogCategory.Default, "NCO_Utils in GAC has version: " + location2 + " [" + versionInfo2.FileVersion + "]");
    }

    private IBwConnectionPool GetConnectionPool(IDestination destination)
    {
      // Lookup and insert share one lock, so two threads asking for a new destination at the same
      // time get the same pool; keys compare by the destination's own equality.
      lock (this._connectionPools)
      {
        if (!this._connectionPools.TryGetValue(destination, out IBwConnectionPool connectionPool))
        {
          TraceLog.Info(FrameworkLogCategory.Connection, "Creating a new connection pool for destination " + destination.Name + " (SysId: " + destination.SystemId + ")");
          connectionPool = this._rfcConnectionFactory.CreateConnectionPool(destination);
          this._connectionPools.Add(destination, connectionPool);
        }
        return connectionPool;
      }
    }

    private IAuthentication GetAuthenticationFromLoginPrompt(
      IRfcSession session)
    {
      if (session?.Destination == null)
        return null;
      // Shows the login dialog for the session's RFC destination; the dialog's result is returned
      // whether or not it was cancelled.
      IPasswordAuthentication authentication = this.LoginPrompt.ShowDialog(session.RfcDestination, out bool cancelled, out string client, out string language);
      // On cancel, client and language are left unchanged on the destination.
      if (cancelled)
        return authentication;
      // Client and language from the dialog are written into the session's RFC destination object,
      // so later use of that destination sees them.
      session.RfcDestination.Client = client;
      session.RfcDestination.Language = language;
      return authentication;
    }
  }
}
