using System.Diagnostics.CodeAnalysis;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.ConnectionService.Security;
using DrameVel.Cof.Interfaces.Connection;
using SAP.Middleware.Connector;
namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc
{
  /// <summary>
  /// BW connection over direct RFC. It exposes server feature flags and the SNC security check.
  /// </summary>
  [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
  [SuppressMessage("ReSharper", "UnusedMemberInHierarchy.Global")]
  [SuppressMessage("ReSharper", "VirtualMemberNeverOverridden.Global")]
  public class CrBwRfcConnection: CrBwConnection
  {
    #region Constants
    /// <summary>
    /// Server property keys. The value of AoSupportsEpmRepo is spelled as it is stored on the
    /// server, so renaming it would break the lookup.
    /// </summary>
    private const string AoSupportsEpmRepo = "AO_SUPPORTS_EMP_REPO";
    private const string AoSupportsEpmEnvHierInsertQuery = "AO_SUPPORTS_ENV_VIEW_QUERY";
    private const string AoHideInfoAreas = "AO_HIDE_INFO_AREAS";

    /// <summary>
    /// Values of SupportedDocumentVersion; Bic is the version of systems that cannot save documents.
    /// </summary>
    public static class CoDocumentVersion
    {
      public const int Bic = 0;
    }
    #endregion

    #region Properties
    internal BwMetaDataCache MetaDataCache
    {
      get { return BwMetaDataCache; }
    }

    public IBwRfcSystemInfo BwSystemInfo
    {
      get { return (IBwRfcSystemInfo)SystemInfo; }
    }

    public bool SupportsWorkspaces
    {
      get { return GetServerPropertyBool(AoSupportsWorkspaces); }
    }
    public bool SupportsConversion
    {
      get { return GetServerPropertyBool(AoSupportsConversion); }
    }
    public int ConversionVersion
    {
      get { return GetServerPropertyInt(AoConversionVersion); }
    }
    public bool SupportsWbSave
    {
      get { return GetServerPropertyBool(AoSupportsWbsave); }
    }
    public int WbSaveVersion
    {
      get { return GetServerPropertyInt(AoWbsaveVersion); }
    }
    public bool SupportsEpmRepo
    {
      get { return GetServerPropertyBool(AoSupportsEpmRepo); }
    }
    public bool SupportsEnvironmentHierInsertQuery
    {
      get { return GetServerPropertyBool(AoSupportsEpmEnvHierInsertQuery); }   
    }
    /// <summary>
    /// Document version 2 requires WbSaveVersion above 2. Every other system gets 1, because
    /// workbooks can be opened everywhere.
    /// </summary>
    public int SupportedDocumentVersion
    {
      get
      {
        var svAdd = 1; //Workbooks are supported in all types of systems, we can only test if we can save them with an expanded hierarchie and Infrareport filter values
        if (WbSaveVersion > 2) //Still outdated back-ends may have the custom serialization already
          svAdd = 2;

        return svAdd;
      }
    }
    public bool SupportsBExQueryDesigner
    {
      get { return GetServerPropertyBool(AoSupportsBexQd); }
    }
    public bool HideInfoAreasInOpenDialog
    {
      get { return GetServerPropertyBool(AoHideInfoAreas); }
    }
    public string LaunchDocumentUrl
    {
      get { return GetServerProperty(AoLaunchDocumentUrl); }
    }
    #endregion Properties

    #region Constructors
    /// <summary>
    /// Takes no system info and defers logon. Used by CrBwCustomRfcConnection, which supplies the
    /// connection manager.
    /// </summary>
    protected CrBwRfcConnection()
      : this(null, //Only called from CrBwCustomRfcConnection
      false) //By default, never execute logon twice. OnPropertyChanged may execute a second logon on the write custom connection attempt
    {
      BwConnectionManager = CrCofGlobals.BwConnectionManager;
    }

    /// <summary>
    /// Creates a <c>CrBwRfcConnection</c> from a generic <c>IBwRfcSystemInfo</c> with the system's RFC settings.
    /// Call this constructor to create a new connection that is not related to another existing connection.
    /// </summary>
    /// <param name="systemInfo">System settings that specify this connection's properties</param>
    /// <param name="isBasic">If set to true (default: false), will not do additional logging off/on when servers version has changed to not erase LogonTicket</param>
    public CrBwRfcConnection(IBwRfcSystemInfo systemInfo, bool isBasic = false)
      : base(systemInfo, isBasic)
    {
    }

    /// <summary>
    /// Clones an existing RFC connection. Depending on the reentrance ticket, cloned session reenters existing ABAP/J2E session or results in completely new session.
    /// </summary>
    /// <param name="systemInfo">System settings of the new connection</param>
    /// <param name="friend">Existing connection to be cloned</param>
    /// <param name="reentranceTicket">if set to null or empty, logs new connection on again, otherwise finds an existing session and tries to reenter it.</param>
    /// <param name="isBasic">If set to true (default: false), logon disabled. Only to be used if services are loaded with access service and session login data is available (ReentranceTicket, LogonTicket)</param>
    public CrBwRfcConnection(IBwRfcSystemInfo systemInfo, CrBwRfcConnection friend, string reentranceTicket = null, bool isBasic = false)
      : base(systemInfo, friend, reentranceTicket, isBasic)
    {
    }
    #endregion Constructors

    #region Public Methods
    /// <summary>
    /// A connection counts as secure only if SNC is on and SncQuality is at least Privacy
    /// Protection (level 3). A quality that is not numeric parses as 0 and is treated as insecure.
    /// useCache has no effect here.
    /// </summary>
    public override ConnectionSecurityStatus CheckIsSecure(bool useCache)
    {
      //We can't check IsSncGuiEnabled (if at least one user is allowed to use SNC) or IsSncCustomerSystem (customer range) with a direct RFC connection.
      if (BwSystemInfo?.IsSecure != true)
        return ConnectionSecurityStatus.Insecure;
      else
      {
        int sncQuality;
        int.TryParse(BwSystemInfo.SncQuality, out sncQuality);
        if (sncQuality >= (int)SncSecurityLevel.PrivacyProtection)
          return ConnectionSecurityStatus.Secure;
        else
        {
          CoLogger.Write($"Connection Insecure: SNC Level {BwSystemInfo.SncQuality} for system {BwSystemInfo.SystemId} is insufficient. At least level 3 (Privacy Protection) is required. See SAP Note 3090423.", CoLogger.Severity.Information, AoPluginLogCategory.Connection);
          return ConnectionSecurityStatus.Insecure;
        }            
      }
    }

    [SuppressMessage("ReSharper", "UseNullPropagation")]
    public override string ToString()
    {
      return
        $"SystemInfo: {SystemInfo?.Alias}, " +
        $"MessageServer: {BwSystemInfo?.MessageServerName}{(!string.IsNullOrWhiteSpace(BwSystemInfo?.MessageServerService) ? $":{BwSystemInfo.MessageServerService}" : string.Empty)}, " +
        $"Destination: {NcoClient?.Name}, RfcConnection: {RfcConnection?.IsConnected ?? false}, Session: {RfcConnection?.Session?.SessionId}, " +
        $"ConnectedOn: {(ConnectedOn == null ? "<never>" : ConnectedOn.Value.ToString("s"))}";
    }
    #endregion Public Methods

    #region Protected Methods
    /// <summary>
    /// Basic connections report every server property as empty, so they never query the server.
    /// This means all feature flags built on these properties read as false or zero for them.
    /// </summary>
    protected override string GetServerProperty(string property)
    {
      if (IsBasic)
        return string.Empty;

      return base.GetServerProperty(property);
    }


    [SuppressMessage("Microsoft.Design", "CA1031", Justification = "Accept any type of exception.")]
    protected override void SetSessionAndDestination()
    {
      if (BwSystemInfo == null)
      {
        CoLogger.Write("Cannot set NCO Session and Destination. BwSystemInfo is null.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
      }
      else
      {
        var destination = new CrRfcDestination(BwSystemInfo);
        CoLogger.Write($"Created destination {destination.Name} (SysId: { destination.SystemId}) from SystemInfo {BwSystemInfo.Alias}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

        Destination = destination;
        BwSession = new CrRfcSession(destination, BwSystemInfo.Alias);

        CoLogger.Write($"Created BW Session {BwSession.Destination?.SystemId} for alias {BwSession.Alias}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
      }
    }
    #endregion Protected Methods
  }
}
