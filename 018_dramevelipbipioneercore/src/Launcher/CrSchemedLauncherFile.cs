/*
 * Parses a launcher XML document, validated against an embedded schema, into an object model and
 * exposes the resulting connection, data source, configuration and variable settings as read-only
 * properties. The constructor only stores the XML text. InitializeLauncher must run before the
 * properties carry data: it deserializes the text and dispatches on the root item to the data
 * source, repository or connection handler. Those handlers share ProcessConnectionType, which
 * builds a CoConnectionInfo from a destination, sets its runtime id through the session's
 * connection manager and applies the authentication entry. Configuration handling fills the flags
 * and a per-data-source variable table, and SetDataSourceInfo and SetConnectionContextId let
 * callers adjust the result afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.launcher;
using dramevel.ip.bi.pioneer.core.main;

using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.core.Launcher
{

    /// <summary>
    /// Each instance holds the state of one launcher document, and the handlers only add to it.
    /// Flags such as IsCube stay true once set, and a second InitializeLauncher call appends the
    /// redefined connections again.
    /// </summary>
    [Guid("FCA09F81-6105-42CF-8BE8-BDB418160E34")]
    public class CrSchemedLauncherFile : ICrLauncherFile
    {

        /// <summary>
        /// Deserialized root of the document; null until DeserializeXmlDocument succeeds, and read
        /// only by InitializeLauncher.
        /// </summary>
        private AOLauncherType _launcher;
        /// <summary>
        /// Stays null unless a configuration node is processed; after that it carries that node's
        /// ForcePrompt value.
        /// </summary>
        private bool? _forcePrompts = null;
        /// <summary>
        /// Redefined connections collected in document order from the repository item's connection;
        /// DataConnections wraps this same list.
        /// </summary>
        private readonly List<CrRedefinedConnectionInfo> _dataConnections = new List<CrRedefinedConnectionInfo>();
        /// <summary>
        /// Variable values keyed first by data source name, then by variable name; entries without
        /// a data source are grouped under the empty-string key.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _variables = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// A text snapshot taken at construction, so later changes to the XmlDocument are not seen
        /// when the text is parsed.
        /// </summary>
        private readonly string _xmlDocument;

        private double _version;

        public CrSchemedLauncherFile(XmlDocument document, double version)
        {
            this._xmlDocument = document.InnerXml;
            this._version = version;
        }

        /// <summary>
        /// True only when both the connection info and its SystemInfo exist; SetConnectionContextId
        /// depends on the second.
        /// </summary>
        public bool HasPlatformConnectionInfo
        {
            get { return (PlatformConnectionInfo != null && PlatformConnectionInfo.SystemInfo != null); }
        }

        public bool HasVariables
        {
            get { return _variables != null && _variables.Count > 0; }
        }

        public bool IsDebugMode { get; private set; }
        public String QueryName { get; private set; }
        public string ServiceName { get; }
        public string CdsViewName { get; }
        public string QueryViewStateXml => null;
        public bool IsQueryView { get; private set; }
        public bool IsCube { get; private set; }
        public bool ForceRefresh { get; private set; }
        public bool? ForcePrompts
        {
            get => _forcePrompts;
            private set => _forcePrompts = value;
        }

        public CoConnectionInfo PlatformConnectionInfo { get; private set; }
        public string DocumentName { get; private set; }
        public string DocumentLastChangedAt { get; private set; }
        public string PlanningEnvironment => null;
        public string PlanningModel => null;
        public string Variant => null;

        /// <summary>
        /// Copies both dictionary levels on every read, so callers can change the result without
        /// touching the internal table.
        /// </summary>
        public Dictionary<string, Dictionary<string, String>> Variables => _variables.ToDictionary(pair => pair.Key,
                                                                                                    pair => pair.Value.ToDictionary(pair1 => pair1.Key,
                                                                                                                                        pair1 => pair1.Value));

        public bool HasRedefinedConnectionInfos => _dataConnections.Count > 0;
        /// <summary>
        /// The wrapper is read-only but reflects the live list, so it also shows connections added
        /// after it was obtained.
        /// </summary>
        public ReadOnlyCollection<CrRedefinedConnectionInfo> DataConnections => new ReadOnlyCollection<CrRedefinedConnectionInfo>(_dataConnections);

        // only scheme C
        public string RriId => null;

        /// <summary>
        /// Writes the context id into the platform system info and returns true. If
        /// InitializeLauncher has not produced a connection with system info, it returns false and
        /// changes nothing.
        /// </summary>
        public bool SetConnectionContextId(string iConnectionContextId)
        {
            bool returnResult = false;

            if (HasPlatformConnectionInfo)
            {
                PlatformConnectionInfo.SystemInfo.ContextId = iConnectionContextId;

                returnResult = true;
            }

            return returnResult;
        }

        /// <summary>
        /// Overrides the query name from an externally supplied data source; a null source or empty
        /// Id is only logged and changes nothing.
        /// </summary>
        public void SetDataSourceInfo(IDataSourceInfo dataSourceInfo)
        {
            if (dataSourceInfo == null || string.IsNullOrEmpty(dataSourceInfo.Id))
            {
                CoLogger.Write("No data source is attached to the connection.");
                return;
            }

            QueryName = dataSourceInfo.Id;
            CoLogger.Write(string.Format("Data source {0} of type {1} is attached to olap connection {2}.",
                dataSourceInfo.Id, dataSourceInfo.Type.ToString(), dataSourceInfo.RefBoeCuid));

            // Only the exact strings QueryView and Cube set a flag. Other types leave the flags as
            // they were, and neither flag is ever cleared, so two calls with different types can
            // leave both true.
            switch (dataSourceInfo.Type)
            {
                case "QueryView":
                    IsQueryView = true;
                    break;
                case "Cube":
                    IsCube = true;
                    break;
            }
        }

        /// <summary>
        /// Loads the schema from the embedded AoLauncher resource, reads the stored text through a
        /// validating reader and deserializes it into AOLauncherType, storing the result in
        /// _launcher.
        /// </summary>
        private void DeserializeXmlDocument()
        {
            XmlSchemaSet schema = new XmlSchemaSet();
            try
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(Resources.AoLauncher)))
                {
                    schema.Add(null, reader);
                }
            }
            catch (Exception ex)
            {
                // A schema that cannot be loaded fails the parse before the document is read at
                // all.
                throw new LaunchFileParseException(ex);
            }

            var settings = new XmlReaderSettings();
            // A document containing a DTD makes the reader throw. The content is validated against
            // the schema while the serializer reads it.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas = schema;

            // The handler throws on the first validation event it receives. It runs inside reader
            // calls in the try block below, so the outer catch wraps this exception again, and the
            // validation message ends up in the inner exception.
            settings.ValidationEventHandler += (s, ex) =>
            {
                CoLogger.Write(
                    string.Format("Validation Error: Error at deserializing the xml document. Validation faild: {0}",
                                  ex.Message), CoLogger.Severity.Error);
                throw new LaunchFileParseException(string.Format("Xml document is not valid {0}", ex.Message));
            };

            try
            {
                using (var reader = XmlReader.Create(new StringReader(this._xmlDocument), settings))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(AOLauncherType));
                    // CanDeserialize checks that the root element matches AOLauncherType before
                    // the full read is attempted.
                    if (!xmlSerializer.CanDeserialize(reader))
                    {
                        throw new LaunchFileParseException("Xml Document could not be deserialized");
                    }

                    this._launcher = (AOLauncherType)xmlSerializer.Deserialize(reader);
                    if (this._launcher == null)
                    {
                        throw new LaunchFileParseException("Xml Document could not be deserialized");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in the block, including the exceptions thrown just above, is
                // logged and rethrown as a new LaunchFileParseException with the original as inner
                // exception.
                CoLogger.Write(string.Format("Error at deserializing the xml document {0}", ex.Message), ex, CoLogger.Severity.Error);
                throw new LaunchFileParseException("Xml document could not be deserialized", ex);
            }
        }

        /// <summary>
        /// Call this once before reading the properties. Exactly one branch runs, chosen by the
        /// runtime type of the root item; for a root of any other type only IsDebugMode is set.
        /// </summary>
        public void InitializeLauncher()
        {
            this.DeserializeXmlDocument();

            IsDebugMode = _launcher.debug;

            var launcherItem = _launcher.Item;
            if (launcherItem is DataSourceItemType)
            {
                ProcessDatasourceItemType((DataSourceItemType)launcherItem);
                return;
            }

            if (launcherItem is RepositoryItemType)
            {
                ProcessRepositoryItem((RepositoryItemType)launcherItem);
                return;
            }

            // A bare connection item only yields the platform connection; the name, the flags, the
            // configuration and the variables stay unset.
            if (launcherItem is ConnectionItemType)
            {
                PlatformConnectionInfo = ProcessConnectionType(((ConnectionItemType)launcherItem).Item);
            }
        }

        /// <summary>
        /// Sets the document name, then the platform connection, then the configuration, then one
        /// redefined connection per entry under the connection item. Each redefined connection goes
        /// through the same ProcessConnectionType path and then gets that entry's CUID and BoeId on
        /// its system info.
        /// </summary>
        private void ProcessRepositoryItem(RepositoryItemType item)
        {
            CoLogger.Write(string.Format("Start processing repository item for {0}.", item.Name));
            this.DocumentName = item.Name;

            this.PlatformConnectionInfo = ProcessConnectionType(item.Item);

            if (item.Configuration != null)
            {
                ProcessConfigurations(item.Configuration);
            }

            // item.Item was already dereferenced for the platform connection above, so only a
            // missing Items list is tolerated here.
            if (item.Item.Items != null)
            {
                CoLogger.Write("Processing redefined connections.");
                foreach (var itemConnectionType in item.Item.Items)
                {
                    var connection = ProcessConnectionType(itemConnectionType.Item);
                    connection.SystemInfo.BoeCuid = itemConnectionType.CUID;
                    connection.SystemInfo.BoeId = itemConnectionType.BoeId;
                    var connectionInfo = new CrRedefinedConnectionInfo(connection, itemConnectionType.CUID);
                    this._dataConnections.Add(connectionInfo);
                }
            }
        }

        /// <summary>
        /// Takes the query name and type flag from the data source item. INFO_PROVIDER maps to
        /// IsCube and QUERY_VIEW to IsQueryView; any other type sets neither.
        /// </summary>
        private void ProcessDatasourceItemType(DataSourceItemType item)
        {
            CoLogger.Write(string.Format("Start processing data source item for {0} of type {1} .", item.Name, item.DataSourceType.ToString()));
            this.QueryName = item.Name;

            switch (item.DataSourceType)
            {
                case DataSourceType.INFO_PROVIDER:
                    IsCube = true;
                    break;
                case DataSourceType.QUERY_VIEW:
                    IsQueryView = true;
                    break;
            }

            PlatformConnectionInfo = ProcessConnectionType(item.Item);
            if (item.Configuration != null)
            {
                ProcessConfigurations(item.Configuration);
            }
        }

        /// <summary>
        /// Reads the workbook-level settings, which only RepositoryItemConfiguration has, then the
        /// prompt flag and variables that every configuration type has. LastChangedAt is formatted
        /// with the invariant culture, so the stored string does not depend on the machine's
        /// regional settings.
        /// </summary>
        private void ProcessConfigurations(ItemConfigurationType configuration)
        {
            CoLogger.Write("Start processing configuration node.");
            if (configuration is RepositoryItemConfiguration)
            {
                var repositoryItemConfiguration = (RepositoryItemConfiguration)configuration;
                ForceRefresh = repositoryItemConfiguration.ForceRefresh;
                DocumentLastChangedAt = repositoryItemConfiguration.LastChangedAt.ToString(CultureInfo.InvariantCulture);
                CoLogger.Write(string.Format("Workbook configurations: Force refresh: {0} , Last changed at: {1} ", repositoryItemConfiguration.ForceRefresh, repositoryItemConfiguration.LastChangedAt.ToString(CultureInfo.InvariantCulture)));
            }
            
            ForcePrompts = configuration?.ForcePrompt;
            
            CoLogger.Write($"Data source configurations: Force prompts: {ForcePrompts} ");

            // Without a variables node the table keeps whatever it already held.
            if (configuration.Variables == null)
            {
                return;
            }

            CoLogger.Write("Start processing variables node: Number of variables : " + configuration.Variables.Length + ".");

            var variableTypes = configuration.Variables;
            foreach (var launcherVariableType in variableTypes)
            {
                var variableSourceName = launcherVariableType.datasource ?? string.Empty;
                var variableName = launcherVariableType.name;
                var variableValue = launcherVariableType.Value;

                // Entries with a blank name or value are skipped, so they never create an empty
                // data source bucket.
                if (string.IsNullOrWhiteSpace(variableName) || string.IsNullOrWhiteSpace(variableValue))
                {
                    continue;
                }

                if (!_variables.ContainsKey(variableSourceName))
                {
                    this._variables.Add(variableSourceName, new Dictionary<string, string>());
                }
                // Indexer assignment lets a later duplicate win: with two entries for data source
                // Q1 and name V, holding values a then b, the table ends with Q1, V = b.
                this._variables[variableSourceName][variableName] = variableValue;
                CoLogger.Write("Variable values: [data source: " + variableSourceName + ", name: " + variableName + ", value: " + variableValue + "].");
            }
        }

        /// <summary>
        /// Builds the connection for one launcher connection node. SystemInfoFactory turns the
        /// destination into an ISystemInfo, the session's connection manager sets its runtime id,
        /// and the authentication node fills in the user, ticket and SSO settings.
        /// </summary>
        private CoConnectionInfo ProcessConnectionType(ILauncherConnection connection)
        {
            CoLogger.Write(string.Format("Start processing connection for connection type {0} .", connection));
            ISystemInfo systemInfo = ProcessDestination(connection.Item);
            if (systemInfo == null)
            {
                CoLogger.Write("Was not able to create a system info.", CoLogger.Severity.Error);
                // This is a plain Exception, not LaunchFileParseException, so catch blocks that
                // handle only parse errors do not receive it.
                throw new Exception("Could not create a system info");
            }

            // This happens before the system info is wrapped, so it applies to every connection
            // returned here, the redefined ones included.
            CrSession.Instance.ConnectionManager.SetSystemRuntimeId(systemInfo);
            var coConnectionInfo = new CoConnectionInfo(systemInfo);
            AddAuthorizationInformation(coConnectionInfo, connection.Item1);

            return coConnectionInfo;
        }

        /// <summary>
        /// Copies credentials from the authentication node according to its runtime type. Only SAML
        /// enables SSO; basic, automatic and reentrance set it to false. The matching INA auth type
        /// is written only when the system info is an IHttpSystemInfo. A null node or an unlisted
        /// type matches no case and leaves the connection as created.
        /// </summary>
        private void AddAuthorizationInformation(CoConnectionInfo connectionInfo, ILauncherAuthenticationType authorization)
        {
            CoLogger.Write("Process the authorization type and set the properties to CoConnectionInfo object.");

            switch (authorization)
            {
                case LauncherBasicAuthenticationType basicAuthenticationType:
                    CoLogger.Write("Basic authorization for user " + basicAuthenticationType.User + " .");
                    
                    connectionInfo.User = basicAuthenticationType.User;
                    connectionInfo.Password = basicAuthenticationType.Password;
                    
                    connectionInfo.SystemInfo.SsoEnabled = false;
                    if (connectionInfo.SystemInfo is IHttpSystemInfo httpSystemInfo)
                    {
                        httpSystemInfo.AuthenticationType = SupportedInaAuthTypes.Basic;
                    }
                    break;

                case LauncherSAMLAuthenticationType saml:
                    CoLogger.Write("SAML authorization for user " + saml.User + " .");
                    
                    connectionInfo.User = saml.User;
                    // Regex.Unescape turns backslash escape sequences in the ticket text back into
                    // the characters they stand for before the ticket is stored.
                    connectionInfo.SsoTicket = Regex.Unescape(saml.Ticket);
                    
                    connectionInfo.SystemInfo.SsoEnabled = true;
                    if (connectionInfo.SystemInfo is IHttpSystemInfo httpSystemInfo1)
                    {
                        httpSystemInfo1.AuthenticationType = SupportedInaAuthTypes.Saml;
                    }
                    break;

                case LauncherAutomaticAuthenticationType _:
                    CoLogger.Write("Automatic authorization.");
                    
                    connectionInfo.SystemInfo.SsoEnabled = false;
                    if (connectionInfo.SystemInfo is IHttpSystemInfo httpSystemInfo2)
                    {
                        httpSystemInfo2.AuthenticationType = SupportedInaAuthTypes.Automatic;
                    }
                    break;

                case LauncherReentranceTicketAuthenticationType reentranceTicket:
                    CoLogger.Write("Reentrance authorization.");
                    connectionInfo.User = reentranceTicket.User;
                    
                    connectionInfo.SsoTicket = reentranceTicket.Ticket;
                    // Only the first four characters of each ticket reach the log; Take(4) yields
                    // fewer for a shorter ticket, so a two-character ticket logs both.
                    CoLogger.Write("Sso Ticket: " + (reentranceTicket.Ticket == null ? "<none>" : new string(reentranceTicket.Ticket.Take(4).ToArray())));
                    
                    connectionInfo.SsoTicketForMetaData = reentranceTicket.Ticket2;
                    CoLogger.Write("Sso Ticket: " + (reentranceTicket.Ticket2 == null ? "<none>" : new string(reentranceTicket.Ticket2.Take(4).ToArray())));

                    connectionInfo.SystemInfo.SsoEnabled = false;
                    if (connectionInfo.SystemInfo is IHttpSystemInfo httpSystemInfo3)
                    {
                        CoLogger.Write("this is a reentrance ticket provided by the XS engine");
                        httpSystemInfo3.AuthenticationType = SupportedInaAuthTypes.ReentranceTicket;
                    }
                    break;
            }
        }

        /// <summary>
        /// Logs the destination and leaves the choice of ISystemInfo implementation to
        /// SystemInfoFactory; the caller handles a null result.
        /// </summary>
        private ISystemInfo ProcessDestination(ILauncherDestinationType destination)
        {
            CoLogger.Write("Start processing destination for destination type " + destination.ToString() + " .");
            return SystemInfoFactory.CreateSystemInfo(destination);
        }
    }

    /// <summary>
    /// Thrown for schema, validation and deserialization failures while reading the launcher
    /// document.
    /// </summary>
    public class LaunchFileParseException : Exception
    {
        public LaunchFileParseException()
        {
        }

        public LaunchFileParseException(Exception e)
        {
        }

        public LaunchFileParseException(string message) : base(message)
        {
        }

        public LaunchFileParseException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
