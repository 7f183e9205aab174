/*
 * Reads an XML launcher file into connection, user and object-to-open settings, or builds the same
 * object from command-line parameters. Parse sends version 2 and higher to the schemed launcher
 * class. Otherwise the constructor runs the parse steps in a fixed order: debug mode, the object
 * to open with its variables and view state, the connections, the user, then the planning
 * properties. Connection parsing first fills the redefined data connections from DataConnections,
 * then reads the top-level Connection, dispatching on its type attribute to one builder per system
 * kind. The user step writes into whichever platform connection resulted, so it must follow. The
 * virtual ParseConnection, ParsePlatformConnection and ParseOpenObjectTypeDocument let a subclass
 * replace those steps.
 */
namespace dramevel.ip.bi.pioneer.core.launcher
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Diagnostics;
  using System.Globalization;
  using System.Text.RegularExpressions;
  using System.Xml;

  using core.Launcher;
  using core.main;

  using common.commands;
  using common.connectivity;
  using common.connectivity.interfaces;
  using common.connectivity.sytemInfos;
  using common.Configuration;
  using common.Logging;
  using common.main;
  using common.messagehandling;
  using common.utils;

  using DrameVel.Cof.Framework.Extensions;
  using DrameVel.Cof.FrameworkExt.Extensions;

  /// <summary>
  /// Instances come only from Parse or CreateFromParameters, since both constructors are protected.
  /// The XML path sets Document; the parameter path leaves it null.
  /// </summary>
  public class CrLauncherFile : ICrLauncherFile
  {   
    /// <summary>
    /// Values of the Open element's type attribute and of objectType in CreateFromParameters.
    /// Matching is case-sensitive, and any other value leaves QueryName and DocumentName unset.
    /// </summary>
    public const string OpenTypeDocument = "Document";
    public const string OpenTypeQuery = "Query";
    public const string OpenTypeView = "View";
    public const string OpenTypeCube = "Cube";

    /// <summary>
    /// Compared case-insensitively with the ServerType element of an NW connection; a match
    /// switches to message-server group logon.
    /// </summary>
    private const string ServerTypeGroup = "GROUP";

    /// <summary>
    /// Set by ParseConnection from the result of ParseDataConnections. It is true only when at
    /// least one data connection was parsed, not merely when the element exists.
    /// SetCommonProperties reads it to decide the SystemName fallback.
    /// </summary>
    protected bool _hasDataConnectionsElement;
    public XmlDocument Document { get; }

    /// <summary>
    /// Gets a value indicating whether the launcher file contains a connection.
    /// </summary> 
    public bool HasPlatformConnectionInfo
    {
      // False both when no platform connection was parsed and when the parsed one has no system
      // info.
      get { return (PlatformConnectionInfo?.SystemInfo != null); }
    }

    /// <summary>
    /// Gets a value indicating whether the launcher file contains variables.
    /// </summary> 
    public bool HasVariables
    {
      // An Open/Variables element with no usable variable entries yields an empty dictionary,
      // which counts as having no variables.
      get { return Variables != null && Variables.Count > 0; }
    }

    ///<summary>
    /// Gets a value indicating whether the launcher file is a debug launcher file
    ///</summary> 
    public bool IsDebugMode { get; private set; }

    /// <summary>
    /// Gets the query name.
    /// </summary> 
    public string QueryName { get; private set; }
    
    /// <summary>
    /// Gets the service name.
    /// </summary> 
    public string ServiceName { get; private set; }

    /// <summary>
    /// Gets the cds view name.
    /// </summary> 
    public string CdsViewName { get; private set; }

    /// <summary>
    /// Gets the view state.
    /// </summary>
    public string QueryViewStateXml { get; private set; }

    /// <summary>
    /// Indicates whether the QueryViewStateXml describes a query view or not;
    /// </summary>
    public bool IsQueryView { get; private set; }
    
    /// <summary>
    /// Indicates whether the QueryViewStateXml describes a cube or not;
    /// </summary>
    public bool IsCube { get; private set; }

    /// <summary>
    /// Gets the variant.
    /// </summary> 
    public string Variant { get; private set; }

    /// <summary>
    /// Gets the ForceRefresh flag.
    /// </summary> 
    public bool ForceRefresh { get; private set; }

    /// <summary>
    /// Gets the ForcePrompts flag.
    /// </summary> 
    public bool? ForcePrompts { get; private set; }

    ///<summary>
    /// Gets or sets the connection.
    /// </summary>
    public CoConnectionInfo PlatformConnectionInfo { get; protected set; }

    #region Document
    
    /// <summary>
    /// Gets the document name.
    /// </summary> 
    public string DocumentName { get; private set; }

    /// <summary>
    /// Gets the last changed at timestamp of te BW document
    /// </summary> 
    public string DocumentLastChangedAt { get; private set; }
    #endregion

    #region Planning
    /// <summary>
    /// Gets the planning environment.
    /// </summary> 
    public string PlanningEnvironment { get; private set; }

    ///<summary>
    /// Gets the model id.
    ///</summary>
    public string PlanningModel { get; private set; }
    #endregion

    /// <summary>
    /// Gets the Dictionary of Dictionaries of variables (key=dataprovider value=Dictionary(key:variablename value:variablevalue).
    /// </summary>
    public Dictionary<string, Dictionary<string, string>> Variables { get; set; }

    #region Relational data mashup

    #region Consts
    /// <summary>
    /// Name of the root element. Parse reads the version attribute from it, ParseDebugMode reads
    /// the mode attribute, and ParseUser looks for User beneath it.
    /// </summary>
    public const string AnalysisLauncher = "AnalysisLauncher";

    /// <summary>
    /// OAB-700, OAB-213, OAB-797
    /// Launcher file version
    /// </summary>
    public const string Version = "version";
    #endregion

    #region FlatServicesConnection
    /// <summary>
    /// Child element names of an NW connection; both must be non-empty for IsSncEnabled to turn SNC
    /// on.
    /// </summary>
    private const string SncQuality = "SNCQuality";
    private const string SncName = "SNCName";
    #endregion

    #region RouterString
    /// <summary>
    /// Child element of an NW connection whose value SetRouterString prepends to the message server
    /// or server group.
    /// </summary>
    private const string XmlRouterString = "RouterString";
    #endregion
    #region Datasource redefinition
    /// <summary>
    /// Gets a value indicating whether the launcher file contains redefined datasources.
    /// </summary>
    public bool HasRedefinedConnectionInfos
    {
      // Counts only the entries that ParseDataConnections could build; skipped entries do not
      // appear.
      get { return _dataConnections.Count > 0; }
    }

    /// <summary>
    /// Gets redefined datasources.
    /// </summary>
    public ReadOnlyCollection<CrRedefinedConnectionInfo> DataConnections
    {
      // Each call wraps the live list in a new read-only view. Entries added later show through,
      // but callers cannot add or remove any.
      get { return new ReadOnlyCollection<CrRedefinedConnectionInfo>(_dataConnections); }
    }
    /// <summary>
    /// Filled only by ParseDataConnections in this class, in the document order of the
    /// DataConnections children.
    /// </summary>
    protected List<CrRedefinedConnectionInfo> _dataConnections = new List<CrRedefinedConnectionInfo>();
    #endregion

    /// <summary>
    /// Read from the first Open element's RriId child. It is null when that child is absent, and
    /// also for instances built by CreateFromParameters.
    /// </summary>
    public string RriId
    {
      get; set;
    }

    #endregion

    #region Ctors

    /// <summary>
    /// LoadXml throws an XmlException for malformed input before any parsing starts.
    /// </summary>
    public static ICrLauncherFile Parse(string xml)
    {
      XmlDocument doc = new XmlDocument();
      doc.LoadXml(xml);

      return Parse(doc);
    }

    public static ICrLauncherFile Parse(XmlDocument document)
    {
      XmlAttribute version = null;

      // Only a root element named AnalysisLauncher is checked. A document with a differently named
      // root yields no version and falls through to this class.
      foreach (XmlNode node in document.ChildNodes)
      {
        if (node.Name == AnalysisLauncher)
        {
          version = node.Attributes?[Version];
        }
      }

      string versionValue = version != null ? version.Value : null;

      double doubleValue;
      bool valueConverted = Double.TryParse(
        versionValue,
        NumberStyles.Number,
        CultureInfo.InvariantCulture,
        out doubleValue);
      // Example: version "2.0" or "2.5" parses to 2.0 or 2.5 and selects the schemed launcher.
      // "1.9", a missing attribute, or text such as "v2" fails the test and uses the plain parser.
      // The invariant culture keeps "2.5" independent of the machine locale.
      if (!String.IsNullOrEmpty(versionValue) && valueConverted && doubleValue >= 2)
      {
        CoLogger.Write($"Initialize schemed launcher: xml document version {doubleValue}.", CoLogger.Severity.Verbose);
        // The schemed launcher receives the parsed version and needs InitializeLauncher called
        // before it is returned. This class instead parses inside its constructor.
        CrSchemedLauncherFile crSchemedLauncherFile = new CrSchemedLauncherFile(document, doubleValue);
        crSchemedLauncherFile.InitializeLauncher();
        return crSchemedLauncherFile;
      }

      return new CrLauncherFile(document);
    }

    /// <summary>
    /// Builds an instance without XML. Document stays null, and no debug, planning, user,
    /// view-state or data-connection values are set.
    /// </summary>
    public static ICrLauncherFile CreateFromParameters(CoConnectionInfo platformConnectionInfo, string objectType, string objectId, Dictionary<string, Dictionary<string, string>> variables)
    {
      return new CrLauncherFile(platformConnectionInfo, objectType, objectId, variables);
    }

    protected CrLauncherFile(CoConnectionInfo platformConnectionInfo, string objectType, string objectId, Dictionary<string, Dictionary<string, string>> variables)
    {
      // Command Line parameters
      PlatformConnectionInfo = platformConnectionInfo;

      // An objectType matching none of the four cases is ignored. All object names then stay null,
      // while the connection and variables are still stored.
      switch (objectType)
      {
        case OpenTypeDocument:
          DocumentName = objectId;
          break;
        case OpenTypeQuery:
          QueryName = objectId;
          break;
        case OpenTypeView:
          QueryName = objectId;
          IsQueryView = true;
          break;
        case OpenTypeCube:
          QueryName = objectId;
          IsCube = true;
          break;
      }

      Variables = variables;
    }

    /// <summary>
    /// Parsing happens inside the constructor, so virtual overrides in a subclass run before that
    /// subclass's own constructor body.
    /// </summary>
    protected CrLauncherFile(XmlDocument document)
    {
      Document = document;
      InitializeFromXmlDocument(document);
    }

    #endregion Ctors

    #region Methods

    /// <summary>
    /// Initialize entries from XmlDocument.
    /// </summary>
    private void InitializeFromXmlDocument(XmlDocument document)
    {
      // Parse Debug mode
      ParseDebugMode(document);

      // Parse OpenObject
      ParseOpenObject(document);

      // Parse Connection
      ParseConnection(document);

      // Parse User
      ParseUser(document);

      // Parse PlanningProps (Environment and ModelId)
      ParsePlanningProps(document);
    }

    /// <summary>
    /// Parses the Planning props (Environment and Model)
    /// </summary>
    private void ParsePlanningProps(XmlDocument document)
    {
      CoLogger.Write("ParsePlanningProps", CoLogger.Severity.Verbose);
      // GetElementsByTagName searches the whole document at any depth, so a Model or Environment
      // nested inside another element is also found.
      XmlNodeList modelNodeList = document.GetElementsByTagName("Model");
      if (modelNodeList.Count == 0)
        return;

      XmlNodeList environmentNodeList = document.GetElementsByTagName("Environment");
      if (environmentNodeList.Count == 0)
        return;

      XmlNode modelNode = modelNodeList.Item(0);
      XmlNode environmentNode = environmentNodeList.Item(0);

      // Only the first Model and Environment elements count, and both must exist. An element with
      // no child node leaves the value null.
      PlanningEnvironment = environmentNode?.FirstChild?.Value;
      PlanningModel = modelNode?.FirstChild?.Value;
    }

    /// <summary>
    /// Parses the debug mode flag in the AnalysisLauncher root tag
    /// </summary>
    private void ParseDebugMode(XmlDocument document)
    {
      CoLogger.Write("ParseDebugMode", CoLogger.Severity.Verbose);
      XmlAttribute value = null;

      // Get XMLAttribute
      foreach (XmlNode node in document.ChildNodes)
      {
        if (node.Name == AnalysisLauncher)
        {
          value = node.Attributes?["mode"];
        }
      }

      // "debug", "Debug" and "DEBUG" all set debug mode. Any other non-empty value sets it false,
      // and a missing or empty attribute leaves the default false.
      if (value != null && !String.IsNullOrEmpty(value.Value))
      {
        // If the attribute value is DEBUG then it is a debug launcher file
        IsDebugMode = value.Value.ToUpperInvariant() == "DEBUG";
      }
    }

    protected virtual void ParseConnection(XmlDocument document)
    {
      CoLogger.Write("ParseConnection", CoLogger.Severity.Verbose);
      // Data connections are parsed first, so _hasDataConnectionsElement is known when the
      // top-level connection's SystemName is filled. While the data connections themselves are
      // parsed, the flag still has its default false.
      _hasDataConnectionsElement = ParseDataConnections(document);
      ParsePlatformConnection(document);
    }

    protected virtual bool ParsePlatformConnection(XmlDocument document)
    {
      // Returns false, leaving PlatformConnectionInfo unchanged, when no Connection sits directly
      // under the root or its type is None or unhandled.
      XmlNode node = GetTopLevelConnectionNode(document);
      if (node == null)
      {
        return false;
      }

      ConnectionType connectionType = CheckConnectionType(node);

      bool connectionParsed = true;

      switch (connectionType)
      {
        case ConnectionType.NW:
          PlatformConnectionInfo = ParseBwConnection(node);
          break;
        case ConnectionType.HANA:
          PlatformConnectionInfo = ParseHanaOdbcConnection(node);
          break;
        case ConnectionType.HTTP_INA:
          PlatformConnectionInfo = ParseHttpInaConnection(node);
          break;
        case ConnectionType.BIP:
          PlatformConnectionInfo = ParseBoeConnection(node);
          break;
        case ConnectionType.SAC:
          PlatformConnectionInfo = ParseSacConnection(node);
          break;
        default:
          connectionParsed = false;
          break;
      }
      // Relies on each builder returning a CoConnectionInfo that carries a system info. The flag
      // is set here for all five kinds; ParseS4HcConnection also sets it itself.
      if (connectionParsed)
      {
        PlatformConnectionInfo.SystemInfo.IsLaunchedFromFile = true;
      }

      return connectionParsed;
    }

    private static XmlNode GetTopLevelConnectionNode(XmlDocument document)
    {
      if (document == null)
      {
        return null;
      }

      XmlNodeList connectionNodes = document.GetElementsByTagName("Connection");
      if (connectionNodes.Count == 0)
      {
        return null;
      }

      // OAB-215 Parsing Launcher File for data connections: search for the Connection element on root level, ignore deeper levels
      foreach (XmlNode connectionNode in connectionNodes)
      {
        // Matches a Connection whose grandparent is the document, that is, a direct child of the
        // root element. Connection elements nested deeper, such as inside DataConnections, are
        // skipped, and the first match in document order wins.
        if (connectionNode?.ParentNode?.ParentNode == document)
        {
          return connectionNode;
        }
      }

      return null;
    }

    protected ConnectionType CheckConnectionType(XmlNode node)
    {
      ConnectionType type = ConnectionType.None;
      // Requires exactly one attribute on the node. A node with no attributes, or with extra
      // attributes beside type, yields None.
      if (node == null || node.Attributes?.Count != 1)
      {
        return type;
      }

      // The parse of the type attribute is case-sensitive: "NW" or "HTTP_INA" match, "nw" does
      // not. On failure TryParse leaves type at the default value, None. Enum.TryParse also
      // accepts a numeric string such as "1" and maps it to the member with that value.
      Enum.TryParse(node.Attributes?["type"]?.Value, false, out type);

      return type;
    }

    protected CoConnectionInfo ParseBoeConnection(XmlNode node)
    {
      CoBoeSystemInfo infoSys = new CoBoeSystemInfo
      {
        Active = true,
        Hostname = CoUtils.GetNodeValueAsString(node, "Server"), //RFC Name
        SessionServiceUrl = CoUtils.GetNodeValueAsString(node, "SessionServiceUrl"),
        Port = CoUtils.GetNodeValueAsString(node, "Port"),
        LastUsedAuthentication = CoUtils.GetNodeValueAsString(node, "Authentication"),
        Scheme = CoUtils.GetNodeValueAsString(node, "Scheme")
      };
      // The configured default scheme is read on every call but applied only when the file has no
      // Scheme element. An empty Scheme element stays as it is.
      var defaultScheme = new BoeConfiguration().DefaultLauncherScheme.Value;
      if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
      {
        CoLogger.Write($"Active {infoSys.Active}", CoLogger.Severity.Verbose);
        CoLogger.Write($"Hostname {infoSys.Hostname}", CoLogger.Severity.Verbose);
        CoLogger.Write($"SessionServiceUrl {infoSys.SessionServiceUrl}", CoLogger.Severity.Verbose);
        CoLogger.Write($"Port {infoSys.Port}", CoLogger.Severity.Verbose);
        CoLogger.Write($"LastUsedAuthentication {infoSys.LastUsedAuthentication}", CoLogger.Severity.Verbose);
        CoLogger.Write($"Scheme {infoSys.Scheme}", CoLogger.Severity.Verbose);
        CoLogger.Write($"DefaultLauncherScheme {defaultScheme}", CoLogger.Severity.Verbose);
      }
      if (infoSys.Scheme == null && !String.IsNullOrEmpty(defaultScheme))
      {
        infoSys.Scheme = defaultScheme;
        CoLogger.Write("Setting Scheme to DefaultLauncherScheme", CoLogger.Severity.Warning);
      }

      // Both identifiers reuse the Server value, so two BIP connections with the same Server get
      // the same ids.
      infoSys.RuntimeId = infoSys.Hostname;
      infoSys.SystemId = infoSys.Hostname;

      return new CoConnectionInfo(infoSys);
    }

    protected CoConnectionInfo ParseSacConnection(XmlNode node)
    {
      CoBocHttpSystemInfo httpSystemInfo = new CoBocHttpSystemInfo(true)
      {
        Language = CoUtils.GetNodeValueAsString(node, "Language")
      };
      // The Server value is kept whole as the logon URL. Host, port and scheme are filled only
      // when it is an absolute URI. Uri reports the scheme's default port when none is written, so
      // an https URL without a port gives 443.
      string url = CoUtils.GetNodeValueAsString(node, "Server");
      httpSystemInfo.LogonUrl = url;
      httpSystemInfo.SystemDescription = url;
      Uri uri;
      if (Uri.TryCreate(url, UriKind.Absolute, out uri))
      {
        httpSystemInfo.HostName = uri.Host;
        httpSystemInfo.Port = uri.Port.ToString(CultureInfo.InvariantCulture);
        httpSystemInfo.Scheme = uri.Scheme;
      }
      // CreateSystemId runs after host, port and scheme are set. Its result then replaces the
      // URL-based description set above and also becomes the name.
      httpSystemInfo.CreateSystemId();
      httpSystemInfo.SystemName = httpSystemInfo.SystemId;
      httpSystemInfo.SystemDescription = httpSystemInfo.SystemId;

      return new CoConnectionInfo(httpSystemInfo);
    }

    protected CoConnectionInfo ParseHttpInaConnection(XmlNode node)
    {
      // SystemID from the file serves as id, name and description alike; a missing element leaves
      // all three null.
      string systemId = CoUtils.GetNodeValueAsString(node, "SystemID");

      var httpSystemInfo = new CoHttpSystemInfo
      {
        SystemId = systemId,
        SystemName = systemId,
        SystemDescription = systemId,
        Language = CoUtils.GetNodeValueAsString(node, "Language")
      };

      var baseUrl = CoUtils.GetNodeValueAsString(node, "Server");
      Uri uri;
      if (Uri.TryCreate(baseUrl, UriKind.Absolute, out uri))
      {
        httpSystemInfo.HostName = uri.Host;
        httpSystemInfo.Port = uri.Port.ToString(CultureInfo.InvariantCulture);
        httpSystemInfo.Scheme = uri.Scheme;
      }

      var authType = CoUtils.GetNodeValueAsString(node, "AuthenticationType");
      // Upper-casing makes the match case-insensitive, so "kerberos" selects Kerberos. A missing
      // element stays null and falls to the default branch.
      authType = authType?.ToUpperInvariant();
      bool ssoEnabled;
      httpSystemInfo.AuthenticationType = GetAuthenticationType(authType, out ssoEnabled);
      httpSystemInfo.SsoEnabled = ssoEnabled;

      return new CoConnectionInfo(httpSystemInfo);
    }

    /// <summary>
    /// Maps the upper-cased AuthenticationType text to an INA auth type and reports whether SSO is
    /// on. Only SAML_BIP and the default branch enable SSO. Null or any unknown text, such as
    /// "OAUTH", gives Saml with SSO on.
    /// </summary>
    private static SupportedInaAuthTypes GetAuthenticationType(string authenticationType, out bool ssoEnabled)
    {
      switch (authenticationType)
      {
        case "BASIC":
          ssoEnabled = false;
          return SupportedInaAuthTypes.Basic;
        case "CLIENT_CERTIFICATES":
          ssoEnabled = false;
          return SupportedInaAuthTypes.ClientCertificates;
        case "KERBEROS":
          ssoEnabled = false;
          return SupportedInaAuthTypes.Kerberos;
        case "SAML_BIP":
          ssoEnabled = true;
          return SupportedInaAuthTypes.Saml;
        case "AUTOMATIC":
          ssoEnabled = false;
          return SupportedInaAuthTypes.Automatic;
        case "REENTRANCE_TICKET":
          ssoEnabled = false;
          return SupportedInaAuthTypes.ReentranceTicket;
        default:
          ssoEnabled = true;
          return SupportedInaAuthTypes.Saml;
      }
    }

    protected CoConnectionInfo ParseHanaOdbcConnection(XmlNode node)
    {
      var httpSystemInfo = new CoHttpSystemInfo();

      // ServerNode must be present, contain a colon, and have at least five characters after it.
      // The second and third of those characters give the instance number, and the HTTP port is
      // "80" followed by that number. Example: "hanahost:30015" gives host "hanahost", part
      // "30015", instance "00", port "8000" and id "hanahost:8000". Fewer than five characters
      // after the colon make Substring throw ArgumentOutOfRangeException.
      string serverNode = CoUtils.GetNodeValueAsString(node, "ServerNode");
      int pos = serverNode.IndexOf(':');
      if (pos < 0)
      {
        throw new Exception("Invalid Launcher file format!");
      }

      string host = serverNode.Substring(0, pos);
      string instanceNoPart = serverNode.Substring(pos + 1, 5);
      string instanceNo = instanceNoPart.Substring(1, 2);
      string port = "80" + instanceNo;
      string systemId = host + ":" + port;

      httpSystemInfo.SystemId = systemId;
      httpSystemInfo.SystemName = systemId;
      httpSystemInfo.SystemDescription = systemId;
      httpSystemInfo.HostName = host;
      httpSystemInfo.Port = port;
      // The scheme is always plain HTTP here; nothing in the element can select HTTPS.
      httpSystemInfo.Scheme = Uri.UriSchemeHttp;

      return new CoConnectionInfo(httpSystemInfo);
    }

    /// <summary>
    /// Used for both the top-level NW connection and NW data connections. The grandparent test
    /// tells which of the two the node is.
    /// </summary>
    protected CoConnectionInfo ParseBwConnection(XmlNode xmlNode)
    {
      string tenantPath = xmlNode.ParentNode?.ParentNode == xmlNode.OwnerDocument ? "//Tenant/UIHost" : ".//Tenant/UIHost";
      string uiHost = xmlNode.SelectSingleNode(tenantPath)?.InnerText;
      Uri uri;

      // A Tenant/UIHost holding an absolute URI selects the web-service connection. Otherwise the
      // connection is read as RFC. The "//" XPath searches the whole document and is used only for
      // the top-level connection; a data connection searches only within its own node.
      if (string.IsNullOrWhiteSpace(uiHost) || !Uri.TryCreate(uiHost, UriKind.Absolute, out uri))
      {
        return ParseNetWeaverConnection(xmlNode);
      }

      return ParseS4HcConnection(xmlNode, uiHost);
    }

    protected CoConnectionInfo ParseS4HcConnection(XmlNode xmlNode, string uiHost)
    {
      // APIHost follows the same whole-document versus own-node XPath rule as UIHost in
      // ParseBwConnection. ApiUrl is null when no APIHost is found.
      var systemInfo = new CoBwWsSystemInfo(uiHost, true)
      {
        IsLaunchedFromFile = true,
        ApiUrl = xmlNode.SelectSingleNode(xmlNode.ParentNode?.ParentNode == xmlNode.OwnerDocument ? "//Tenant/APIHost" : ".//Tenant/APIHost")?.InnerText
      };

      SetCommonProperties(xmlNode, systemInfo);

      return new CoConnectionInfo(systemInfo);
    }

    protected CoConnectionInfo ParseNetWeaverConnection(XmlNode xmlNode)
    {
      string sncQuality, sncName;
      // SNC is read first because the RFC system info takes the enabled flag in its constructor.
      // When SNC is off, the raw file values are still copied.
      var systemInfo = new CoBwRfcSystemInfo(IsSncEnabled(xmlNode, out sncQuality, out sncName))
      {
        SncPartnerName = sncName,
        SncQuality = sncQuality,
      };

      // Server is first taken as the server group. It becomes the gateway host only when non-blank
      // and free of "/H/" router hops: "bwhost" is used, but "/H/rt/H/bwhost" is not.
      var server = CoUtils.GetNodeValueAsString(xmlNode, "Server");
      systemInfo.ServerGroup = server;
      if (!string.IsNullOrWhiteSpace(server) && server.IndexOf("/H/", StringComparison.Ordinal) < 0)
      {
        systemInfo.GatewayHost = server;
      }
      else
      {
        CoLogger.Write("Setting Gateway Host is skipped as the server value contains router parts or empty: " + server, CoLogger.Severity.Warning);
      }

      systemInfo.SystemNumber = CoUtils.GetNodeValueAsString(xmlNode, "SystemNo");
      systemInfo.Client = CoUtils.GetNodeValueAsString(xmlNode, "Client");

      var serverType = CoUtils.GetNodeValueAsString(xmlNode, "ServerType");
      // ServerType GROUP switches to message-server logon. The group comes from ServerGroup,
      // Server becomes the message server name, and any gateway host set above is dropped.
      if (!string.IsNullOrEmpty(serverType) &&
        serverType.Equals(ServerTypeGroup, StringComparison.OrdinalIgnoreCase))
      {
        // BW Srchost
        systemInfo.Origin = "MS_SEL_GROUPS";
        systemInfo.ServerGroup = CoUtils.GetNodeValueAsString(xmlNode, "ServerGroup");
        systemInfo.MessageServerName = CoUtils.GetNodeValueAsString(xmlNode, "Server");
        systemInfo.GatewayHost = null;
      }
      
      // Must run after the group handling. It attaches the router string to MessageServerName when
      // that is set, and otherwise to ServerGroup, which here still holds Server. Example: Server
      // "bwhost" with RouterString "/H/rt" and no group gives ServerGroup "/H/rt/H/bwhost".
      SetRouterString(systemInfo, xmlNode);

      SetCommonProperties(xmlNode, systemInfo);

      return new CoConnectionInfo(systemInfo);
    }

    /// <summary>
    /// Fills the identity, BoeId and language fields shared by the RFC and web-service system
    /// infos, after the type-specific builder has run.
    /// </summary>
    private void SetCommonProperties(XmlNode xmlNode, IBwSystemInfo systemInfo)
    {
      // SystemId, SystemName and SystemDescription
      var systemId = CoUtils.GetNodeValueAsString(xmlNode, "System");
      // A SystemId the system info already holds is kept; the System element only fills a blank
      // one.
      if (!string.IsNullOrWhiteSpace(systemId) && string.IsNullOrWhiteSpace(systemInfo.SystemId))
      {
        systemInfo.SystemId = systemId;
      }

      // SystemName prefers the SystemName element. Without it, the System value is used only when
      // no data connection was parsed; otherwise the name stays as the system info had it.
      var systemName = CoUtils.GetNodeValueAsString(xmlNode, "SystemName");
      if (!string.IsNullOrEmpty(systemName))
      {
        systemInfo.SystemName = systemName;
      }
      else if (!_hasDataConnectionsElement)
      {
        systemInfo.SystemName = systemId;
      }

      var sysDescr = CoUtils.GetNodeValueAsString(xmlNode, "SystemDescription");
      if (!string.IsNullOrEmpty(sysDescr))
      {
        systemInfo.SystemDescription = sysDescr;
      }


      // BoeId
      int boeId;
      // BoeId must parse as an int; a missing or non-numeric value leaves the existing BoeId
      // unchanged.
      if (int.TryParse(CoUtils.GetNodeValueAsString(xmlNode, "BoeId"), out boeId))
      {
        systemInfo.BoeId = boeId;
      }

      // Language
      systemInfo.Language = CoUtils.GetNodeValueAsString(xmlNode, "Language");

      // The tabular dump is built only when verbose logging is enabled.
      if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
      {
        LogBwSystemEntries(systemInfo);
      }
    }

    private static void SetRouterString(IBwRfcSystemInfo bwSysInfo, XmlNode xmlNode)
    {
      // OAB-213 Deviated router strings in server properties are overwritten by launcher file
      //         Adding server group or message server properties only
      var routerString = CoUtils.GetNodeValueAsString(xmlNode, XmlRouterString);
      // A missing RouterString, or one holding only whitespace, leaves all server fields
      // unchanged.
      if (String.IsNullOrWhiteSpace(routerString))
      {
        return;
      }
      CoLogger.Write($"Parsing router string '{routerString}'", CoLogger.Severity.Verbose,
        AoPluginLogCategory.Connection);

      // The message server takes precedence over the server group. With neither, the router string
      // is kept separately in SapRouter instead of being concatenated.
      if (!String.IsNullOrWhiteSpace(bwSysInfo.MessageServerName)) // do not pass null
      {
        bwSysInfo.MessageServerName = ConcatRouterString(routerString, bwSysInfo.MessageServerName,
          bwSysInfo.MessageServerService);
      }
      else if (!String.IsNullOrWhiteSpace(bwSysInfo.ServerGroup))
      {
        bwSysInfo.ServerGroup = ConcatRouterString(routerString, bwSysInfo.ServerGroup);
      }
      else
      {
        bwSysInfo.SapRouter = routerString;
        CoLogger.Write("Could not detect any valid message or group server, so router string is set additionally.",
          CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
      }
    }

    /// <summary>
    /// Appends "/H/server" and, when given, "/S/port" to the router string unless it already looks
    /// complete. Example: "/H/rt", "msgsrv" and "3600" give "/H/rt/H/msgsrv/S/3600". The router
    /// comes back trimmed but otherwise unchanged when it already contains the server name
    /// (compared case-insensitively) or has three or more "/H/" parts.
    /// </summary>
    private static string ConcatRouterString(string baseRouter, string server, string port = null)
    {
      if (String.IsNullOrWhiteSpace(server))
      {
        // Both callers in this class check for a blank server before calling.
        throw new ArgumentException("server");
      }

      // remove null, empty, whitespace
      baseRouter = baseRouter?.Trim() ?? string.Empty;

      // DEV-29704 if the router string contains the server address or a router string with 3 or more /H/ parts we consider it a valid router string
      if (baseRouter.Contains(server, StringComparison.OrdinalIgnoreCase) ||
        Regex.Matches(baseRouter, "/H/", RegexOptions.Compiled).Count > 2)
      {
        return baseRouter;
      }

      baseRouter += ("/H/" + server);
      if (!String.IsNullOrWhiteSpace(port))
      {
        baseRouter += ("/S/" + port);
      }

      return baseRouter;
    }

    private static bool IsSncEnabled(XmlNode node, out string sncQuality, out string sncName)
    {
      sncQuality = CoUtils.GetNodeValueAsString(node, SncQuality);
      sncName = CoUtils.GetNodeValueAsString(node, SncName);

      bool enabled = false;

      // SNC is on only when both SNCQuality and SNCName are non-empty. The file's quality is then
      // replaced by "9" or "3", depending on the UseMaximumSncQuality setting, so the file
      // switches SNC on but does not set its level.
      if (!String.IsNullOrEmpty(sncQuality) && !String.IsNullOrEmpty(sncName))
      {
        enabled = true;
        sncQuality = ConnectionConfiguration.Instance.UseMaximumSncQuality.Value ? "9" : "3";
        CoLogger.Write($"Launcher File: SNC is enabled with SNC quality '{sncQuality}'", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
      }

      return enabled;
    }

    private static void LogBwSystemEntries(IBwSystemInfo bwSystemInfo)
    {
      // Formats the single system info as a table of the properties listed in
      // CoBwRfcSystemInfo.ConnectionProperties.
      var rfcProps = new[] { bwSystemInfo }.ToTabularString(CoBwRfcSystemInfo.ConnectionProperties);

      CoLogger.Write($"+++ Property values from {nameof(ParseNetWeaverConnection)}(..)\r\n\r\n" +
                     $"{rfcProps}", CoLogger.Severity.Verbose);
    }

    /// <summary>
    /// Takes the document as a node. A User element directly under the AnalysisLauncher root is
    /// applied only when it has children and a platform connection was parsed, which is why
    /// ParseConnection must run first.
    /// </summary>
    private void ParseUser(XmlNode element)
    {
      CoLogger.Write("ParseUser", CoLogger.Severity.Verbose);

      if (element.ChildNodes.Count == 0) //DERecord does not have any childs in <User>
        return;

      XmlNode userNode = element.SelectSingleNode(AnalysisLauncher)?.SelectSingleNode("User");

      if (userNode == null)
        return;

      if (userNode.ChildNodes.Count == 0)
        return;

      if (PlatformConnectionInfo == null)
        return;

      ParseUserDetails(PlatformConnectionInfo, userNode);
    }

    protected void ParseUserDetails(CoConnectionInfo connectionInfo, XmlNode userNode)
    {
      connectionInfo.User = CoUtils.GetNodeValueAsString(userNode, "Name");
      connectionInfo.SsoTicket = CoUtils.GetNodeValueAsString(userNode, "Ticket");
      connectionInfo.SsoTicketForMetaData = CoUtils.GetNodeValueAsString(userNode, "Ticket2");
      // Ticket2 is stored as the metadata ticket. When CoUtils.GetNode finds the Ticket with type
      // SAML, Regex.Unescape turns escape sequences such as \n in the stored ticket back into
      // characters.
      if (CoUtils.GetNode("Ticket", "type", "SAML", userNode) != null)
        connectionInfo.SsoTicket = Regex.Unescape(connectionInfo.SsoTicket);
      connectionInfo.Password = CoUtils.GetNodeValueAsString(userNode, "Password");
    }

    private void ParseOpenObject(XmlDocument document)
    {
      CoLogger.Write("ParseOpenObject", CoLogger.Severity.Verbose);
      XmlNodeList nodes = document.GetElementsByTagName("Open");

      if (nodes == null || nodes.Count < 1)
      {
        return;
      }

      // Only the first Open element anywhere in the document is used. Its type attribute is
      // honored only when it is the element's sole attribute; otherwise no object name is set, but
      // the remaining children below are still read.
      XmlAttribute typeAttribute = nodes.Item(0)?.Attributes?.Count == 1 ? nodes.Item(0).Attributes[0] : null;
      if (typeAttribute != null && typeAttribute.Name == "type")
      {
        switch (typeAttribute.Value)
        {
          case OpenTypeDocument:
            ParseOpenObjectTypeDocument(nodes);
            break;
          case OpenTypeQuery:
            QueryName = CoUtils.GetNodeValueAsString(nodes.Item(0), "Name");
            QueryViewStateXml = GetViewStateXml(nodes.Item(0));
            break;
          case OpenTypeView:
            QueryName = CoUtils.GetNodeValueAsString(nodes.Item(0), "Name");
            QueryViewStateXml = GetViewStateXml(nodes.Item(0));
            IsQueryView = true;
            break;
          case OpenTypeCube:
            QueryName = CoUtils.GetNodeValueAsString(nodes.Item(0), "Name");
            QueryViewStateXml = GetViewStateXml(nodes.Item(0));
            IsCube = true;
            break;
        }
      }

      // ServiceName, CdsViewName and LastChangedAt are read for every type, trimmed, and left null
      // when missing or empty.
      string serviceName = CoUtils.GetNodeValueAsString(nodes.Item(0), "ServiceName");
      if (!String.IsNullOrEmpty(serviceName))
      {
        ServiceName = serviceName.Trim();
      }

      string cdsViewName = CoUtils.GetNodeValueAsString(nodes.Item(0), "CdsViewName");
      if (!String.IsNullOrEmpty(cdsViewName))
      {
        CdsViewName = cdsViewName.Trim();
      }

      string docLastChangedAt = CoUtils.GetNodeValueAsString(nodes.Item(0), "LastChangedAt");
      if (!String.IsNullOrEmpty(docLastChangedAt))
      {
        DocumentLastChangedAt = docLastChangedAt.Trim();
      }

      string forceRefresh = CoUtils.GetNodeValueAsString(nodes.Item(0), "ForceRefresh");
      // The comparison is case-insensitive, so "True" sets the flag; anything else leaves it
      // false.
      if (!String.IsNullOrEmpty(forceRefresh) && forceRefresh.ToLower().Equals("true"))
      {
        ForceRefresh = true;
      }

      // ForcePrompts has three states: true or false when the text says so in any case, and null
      // when missing or holding any other text.
      string forcePrompts = CoUtils.GetNodeValueAsString(nodes.Item(0), "ForcePrompts");
      if (!String.IsNullOrEmpty(forcePrompts) && forcePrompts.ToLower().Equals("true"))
      {
        ForcePrompts = true;
      }
      else if (!String.IsNullOrEmpty(forcePrompts) && forcePrompts.ToLower().Equals("false"))
      {
        ForcePrompts = false;
      }

      Variant = CoUtils.GetNodeValueAsString(nodes.Item(0), "Variant");

      // Parse Variables
      XmlNode variablesNode = CoUtils.GetNode("Variables", nodes.Item(0));
      // Variables is replaced only when a Variables element exists. Without one, the property
      // keeps its previous value, which is null for a freshly parsed file.
      if (variablesNode != null)
      {
        Variables = new Dictionary<string, Dictionary<string, string>>();
        foreach (XmlNode variableNode in variablesNode.ChildNodes)
        {
          string name = null;
          string dataSource = null;
          string value = null;
          // Only a text or CDATA first child gives a value. An empty variable element, or one
          // starting with another kind of node, is skipped.
          if (variableNode.FirstChild is XmlText)
          {
            value = CoUtils.GetNodeValueAsString(variableNode);
          }
          else if (variableNode.FirstChild is XmlCDataSection)
          {
            value = CoUtils.GetNodeCDataValueAsString(variableNode);
          }

          // Get datasource of the variable
          foreach (XmlAttribute attribute in variableNode.Attributes)
          {
            if (attribute.Name.Equals("name"))
            {
              name = attribute.Value;
            }
            else if (attribute.Name.Equals("datasource"))
            {
              dataSource = attribute.Value;
            }
          }
          // Add to variables dictionary
          if (name != null && value != null)
          {
            // if datasource attribute is not set set an empty string
            if (dataSource == null)
            {
              // Variables without a datasource attribute share the empty-string key. Example:
              // <Variable name="V1" datasource="DS1">A</Variable> followed by <Variable
              // name="V1">B</Variable> gives Variables["DS1"]["V1"] = "A" and Variables[""]["V1"]
              // = "B". A second V1 under DS1 would overwrite "A".
              dataSource = "";
            }

            // if the datasource key does not exist, a new one is created
            if (!Variables.ContainsKey(dataSource))
            {
              Variables.Add(dataSource, new Dictionary<string, string>());
            }

            // value is (over)-written on the data source level (to avoid duplicates for example)
            Variables[dataSource][name] = value;
          }
        }
      }

      RriId = CoUtils.GetNodeValueAsString(nodes.Item(0), "RriId");
    }

    /// <summary>
    /// Virtual, so a subclass can read more from the Open element for documents; here only the Name
    /// child is taken.
    /// </summary>
    protected virtual void ParseOpenObjectTypeDocument(XmlNodeList nodes)
    {
      DocumentName = CoUtils.GetNodeValueAsString(nodes.Item(0), "Name");
    }

    /// <summary>
    /// Returns the ViewState text of the Open element, decompressed when its compressed attribute
    /// says so. A missing ViewState returns null without a message. A ViewState without attributes,
    /// without compressed, without a value, or that fails to decompress also returns null, but
    /// first posts the same error notification through reportError.
    /// </summary>
    private static string GetViewStateXml(XmlNode parentNode)
    {
      // Report error
      Func<int, string> reportError = (notificationId) =>
      {
        CoSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, notificationId));
        return null;
      };

      if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
      {
        CoLogger.Write("GetViewStateXml", CoLogger.Severity.Verbose);
      }

      if (parentNode == null)
        return null;

      XmlNode node = CoUtils.GetNode("ViewState", parentNode);

      if (node == null)
        return null;
      
      if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
      {
        CoLogger.Write("ViewStateXml provided", CoLogger.Severity.Verbose);
      }

      // Attributes are not available
      if (node.Attributes == null)
      {
        return reportError(107023);
      }

      XmlAttribute compressed = node.Attributes["compressed"];

      // No "compressed" attribute
      if (compressed == null)
      {
        return reportError(107023);
      }

      string viewStateXml = CoUtils.GetNodeValueAsString(parentNode, "ViewState");

      // No value available
      if (viewStateXml == null)
      {
        return reportError(107023);
      }

      // Value not compressed
      if (!XmlConvert.ToBoolean(compressed.Value))
      {
        return viewStateXml;
      }

      // Value compressed
      try
      {
        // Only the decompression step is guarded. Any exception from it is logged and turned into
        // the error notification and a null result.
        viewStateXml = CoCompressorUtil.Decompress(viewStateXml);
      }
      catch (Exception ex)
      {
        if (CoLogger.IsLogged(CoLogger.Severity.Error))
        {
          CoLogger.Write("Error at decompressing QueryView StateXml " + ex.Message, CoLogger.Severity.Error);
        }

        return reportError(107023);
      }

      return viewStateXml;
    }

    /// <summary>
    /// Returns false and does nothing when no platform connection with system info exists. Data
    /// connections keep their own "Default" context id.
    /// </summary>
    public bool SetConnectionContextId(string iConnectionContextId)
    {
      bool valSet = false;

      if (HasPlatformConnectionInfo)
      {
        PlatformConnectionInfo.SystemInfo.ContextId = iConnectionContextId;
        valSet = true;
      }

      return valSet;
    }
    #endregion Methods

    #region DataConnections

    /// <summary>
    /// OAB 1218-68 and 1578.
    /// </summary>
    /// <param name="iDocument">Launcher file</param>
    /// <returns>True if data connections are available and if they are parsed successfully, false otherwise</returns>
    protected bool ParseDataConnections(XmlDocument iDocument)
    {
      var nodes = iDocument.GetElementsByTagName("DataConnections");

      if (nodes == null || nodes.Count < 1)
      {
        return false;
      }

      var connectionParsed = false;
      // Only the first DataConnections element is read. Each child is one entry, and entries that
      // yield no connection are skipped without error.
      foreach (XmlNode node in nodes[0].ChildNodes)
      {
        // CUID is read from the entry itself and stored both on the system info and in the
        // wrapper. It may be null when the entry has none.
        var cuid = node.SelectSingleNode("CUID")?.InnerText;

        var redefinedConnection = ParseDataConnection(node);
        if (redefinedConnection == null)
        {
          continue;
        }

        redefinedConnection.SystemInfo.IsLaunchedFromFile = true;
        redefinedConnection.SystemInfo.BoeCuid = cuid;
        // The result is true once any entry parses, even if others were skipped.
        connectionParsed = true;
        var crRedefinedConnectionInfo = new CrRedefinedConnectionInfo(redefinedConnection, cuid);
        _dataConnections.Add(crRedefinedConnectionInfo);
      }
      return connectionParsed;
    }

    private CoConnectionInfo ParseDataConnection(XmlNode node)
    {
      if (node.ChildNodes.Count == 0)
      {
        return null;
      }

      // An entry with children but no ConnectionParameters, or with parameters of an unhandled
      // type, is dropped.
      var connectionParametersNode = node.SelectSingleNode("ConnectionParameters");
      var rsdDataConnection = ParseDataConnectionParameters(connectionParametersNode);
      if (rsdDataConnection == null)
      {
        return null;
      }

      var cuid = CoUtils.GetNodeValueAsString(node, "CUID");

      // OAB-716 Redefined connection with fixed SystemId ('BOE__DataConnectionCUID')
      rsdDataConnection.SystemInfo.RuntimeId = $"BOE_{cuid}";
      // Example: CUID "AbC12" gives RuntimeId "BOE_AbC12". Every data connection gets ContextId
      // "Default", regardless of what SetConnectionContextId later sets on the platform
      // connection.
      rsdDataConnection.SystemInfo.ContextId = "Default";

      // This User element is a direct child of the entry, not the root-level User read by
      // ParseUser(XmlNode).
      var userNode = node.SelectSingleNode("User");
      ParseUser(rsdDataConnection, userNode);
      return rsdDataConnection;
    }

    private CoConnectionInfo ParseDataConnectionParameters(XmlNode node)
    {
      if (node == null)
      {
        return null;
      }
      CoConnectionInfo connectionInfo = null;
      var connectionType = CheckConnectionType(node);
      // Only NW, HANA and HTTP_INA are handled for data connections. BIP, SAC and None return
      // null, so such entries are skipped.
      switch (connectionType)
      {
        case ConnectionType.NW:
          connectionInfo = ParseNetWeaverDataConnection(node);
          break;
        case ConnectionType.HANA:
          connectionInfo = ParseHanaOdbcDataConnection(node);
          break;
        case ConnectionType.HTTP_INA:
          connectionInfo = ParseHttpInaDataConnection(node);
          break;
      }

      return connectionInfo;
    }

    private CoConnectionInfo ParseHttpInaDataConnection(XmlNode node)
    {
      if (node == null)
      {
        return null;
      }

      CoConnectionInfo dataConnection = ParseHttpInaConnection(node);

      return dataConnection;
    }

    private CoConnectionInfo ParseHanaOdbcDataConnection(XmlNode node)
    {
      return node != null ? ParseHanaOdbcConnection(node) : null;
    }

    private CoConnectionInfo ParseNetWeaverDataConnection(XmlNode node)
    {
      // NW data connections go through ParseBwConnection, so a Tenant/UIHost inside the entry
      // selects the web-service connection.
      return node != null ? ParseBwConnection(node) : null;
    }

    /// <summary>
    /// Unlike ParseUser(XmlNode), an existing User element without children still runs
    /// ParseUserDetails, which sets the user fields from whatever is found.
    /// </summary>
    private void ParseUser(CoConnectionInfo connectionInfo, XmlNode node)
    {
      if (connectionInfo == null)
      {
        return;
      }
      if (node == null)
      {
        return;
      }

      ParseUserDetails(connectionInfo, node);
    }
    #endregion DataConnections

    #region Connection type
    /// <summary>
    /// CheckConnectionType matches member names case-sensitively against the type attribute. None
    /// is also the result for anything that cannot be parsed.
    /// </summary>
    protected enum ConnectionType
    {
      None,
      NW,
      HANA,
      HTTP_INA,
      BIP,
      SAC
    }

    #endregion Connection type
  }
}
