using System;
using System.Xml.Serialization;

/// <remarks>
/// A launcher file of version 2 or higher: one data source, repository document or connection
/// to open, with the connection's destination and authentication. The schema is the embedded
/// resource AoLauncher.xsd.
/// </remarks>
[Serializable]
[XmlType(Namespace = "AOLauncher")]
[XmlRoot("AnalysisLauncher", Namespace = "AOLauncher", IsNullable = false)]
public partial class AOLauncherType
{
    [XmlElement("DataSource", typeof(DataSourceItemType))]
    [XmlElement("Repository", typeof(RepositoryItemType))]
    [XmlElement("Connection", typeof(ConnectionItemType))]
    public object Item;

    [XmlAttribute("version")]
    public string version;

    [XmlAttribute("debug")]
    public bool debug;
}

/// <remarks>A data source of a system, opened through its connection.</remarks>
[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class DataSourceItemType
{
    [XmlElement("Connection")]
    public LauncherConnectionType Item;

    public ItemConfigurationType Configuration;

    [XmlAttribute]
    public string Name;

    [XmlAttribute]
    public DataSourceType DataSourceType;
}

/// <remarks>A document of the platform's repository, with the connections it redefines.</remarks>
[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class RepositoryItemType
{
    [XmlElement("Connection")]
    public RepositoryConnectionType Item;

    public RepositoryItemConfiguration Configuration;

    [XmlAttribute]
    public string Name;
}

/// <remarks>A connection to open without a data source.</remarks>
[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class ConnectionItemType
{
    [XmlElement("Connection")]
    public LauncherConnectionType Item;
}

/// <remarks>Settings of a data source: prompts and variable values.</remarks>
[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class ItemConfigurationType
{
    [XmlArrayItem("Variable", IsNullable = false)]
    public LauncherVariableType[] Variables;

    [XmlAttribute("ForcePrompt")]
    public bool ForcePromptValue;

    [XmlIgnore]
    public bool ForcePromptValueSpecified;

    /// <summary>Null when the file does not say whether to prompt.</summary>
    [XmlIgnore]
    public bool? ForcePrompt
    {
        get { return ForcePromptValueSpecified ? ForcePromptValue : (bool?)null; }
    }
}

/// <remarks>Settings of a repository document.</remarks>
[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class RepositoryItemConfiguration : ItemConfigurationType
{
    [XmlAttribute]
    public bool ForceRefresh;

    [XmlAttribute]
    public DateTime LastChangedAt;
}

/// <remarks>The value of a variable, for one data source or, without one, for all.</remarks>
[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class LauncherVariableType
{
    [XmlAttribute]
    public string datasource;

    [XmlAttribute]
    public string name;

    [XmlText]
    public string Value;
}

/// <remarks>A connection: the destination of a system and how to log on to it.</remarks>
public interface ILauncherConnection
{
    ILauncherDestinationType Item { get; }

    ILauncherAuthenticationType Item1 { get; }
}

/// <remarks>The system a connection goes to.</remarks>
public interface ILauncherDestinationType
{
}

/// <remarks>How a connection logs on.</remarks>
public interface ILauncherAuthenticationType
{
}

[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class LauncherConnectionType : ILauncherConnection
{
    [XmlElement("BW", typeof(BWLauncherDestinationType))]
    [XmlElement("HANA", typeof(HanaLauncherDestinationType))]
    [XmlElement("SAC", typeof(SACLauncherDestinationType))]
    [XmlElement("BIP", typeof(BIPLauncherDestinationType))]
    [XmlElement("DWC", typeof(DWCLauncherDestinationType))]
    [XmlElement("S4H", typeof(S4HLauncherDestinationType))]
    public object Destination;

    [XmlElement("Basic", typeof(LauncherBasicAuthenticationType))]
    [XmlElement("SAML", typeof(LauncherSAMLAuthenticationType))]
    [XmlElement("Automatic", typeof(LauncherAutomaticAuthenticationType))]
    [XmlElement("ReentranceTicket", typeof(LauncherReentranceTicketAuthenticationType))]
    public object Authentication;

    [XmlIgnore]
    public ILauncherDestinationType Item
    {
        get { return Destination as ILauncherDestinationType; }
    }

    [XmlIgnore]
    public ILauncherAuthenticationType Item1
    {
        get { return Authentication as ILauncherAuthenticationType; }
    }
}

/// <remarks>The platform connection of a repository document and the data connections it redefines.</remarks>
[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class RepositoryConnectionType : LauncherConnectionType
{
    [XmlArrayItem("RedefinedConnection", IsNullable = false)]
    public RedefinedConnectionType[] Items;
}

/// <remarks>A data connection of a document, stored on the platform under CUID and BoeId.</remarks>
[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class RedefinedConnectionType
{
    [XmlElement("Connection")]
    public LauncherConnectionType Item;

    [XmlAttribute]
    public string CUID;

    [XmlAttribute]
    public int BoeId;
}

[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class BWLauncherDestinationType : ILauncherDestinationType
{
    [XmlElement("ApplicationServer", typeof(string))]
    [XmlElement("MessageServer", typeof(string))]
    [XmlElement("SystemNo", typeof(string))]
    [XmlChoiceIdentifier("ItemsElementName")]
    public string[] Items;

    [XmlElement("ItemsElementName")]
    [XmlIgnore]
    public ItemsChoiceType[] ItemsElementName;

    public string ServerGroup;

    public string SncName;

    public string SncQuality;

    [XmlAttribute]
    public string SystemId;

    [XmlAttribute]
    public string Client;

    [XmlAttribute]
    public string Language;
}

[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class HanaLauncherDestinationType : ILauncherDestinationType
{
    [XmlAttribute]
    public string Url;

    [XmlAttribute]
    public string SystemId;

    [XmlAttribute]
    public string Language;
}

[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class SACLauncherDestinationType : ILauncherDestinationType
{
    [XmlAttribute]
    public string Url;

    [XmlAttribute]
    public string SystemId;

    [XmlAttribute]
    public string LiveDataConnectionID;
}

[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class BIPLauncherDestinationType : ILauncherDestinationType
{
    public OlapConnectionType OlapConnection;

    [XmlAttribute]
    public string Url;
}

/// <remarks>An OLAP connection stored on the platform.</remarks>
[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class OlapConnectionType
{
    [XmlAttribute]
    public string CUID;

    [XmlAttribute]
    public int BoeId;
}

[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class DWCLauncherDestinationType : ILauncherDestinationType
{
    [XmlAttribute]
    public string Url;

    [XmlAttribute]
    public string SystemId;
}

[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class S4HLauncherDestinationType : ILauncherDestinationType
{
    [XmlAttribute]
    public string LogonUrl;
}

[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class LauncherBasicAuthenticationType : ILauncherAuthenticationType
{
    [XmlAttribute]
    public string User;

    [XmlAttribute]
    public string Password;
}

[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class LauncherSAMLAuthenticationType : ILauncherAuthenticationType
{
    [XmlAttribute]
    public string User;

    [XmlText]
    public string Ticket;
}

[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class LauncherAutomaticAuthenticationType : ILauncherAuthenticationType
{
}

[Serializable]
[XmlType(Namespace = "AOLauncher")]
public partial class LauncherReentranceTicketAuthenticationType : ILauncherAuthenticationType
{
    [XmlAttribute]
    public string User;

    public string Ticket;

    public string Ticket2;
}
