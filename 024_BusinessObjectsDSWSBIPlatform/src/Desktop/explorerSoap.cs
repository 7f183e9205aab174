using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using BusinessObjects.DSWS;
using System.Xml;
using System.IO;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Configuration;

namespace BusinessObjects.DSWS.BIPlatform.Desktop
{
    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [Serializable]
    public class SecurityInfo2 {
        [XmlElement("Principal")]
        public Desktop.Principal[] Principal;
        [XmlAnyElement]
        public XmlElement[] Any;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [Serializable]
    public class Principal {
        public string PrincipalCUID;
        public Desktop.RoleEnum Role;
        [XmlIgnore]
        public bool RoleSpecified;
        public bool IsAdvancedInheritGroups;
        [XmlIgnore]
        public bool IsAdvancedInheritGroupsSpecified;
        public bool IsAdvancedInheritFolders;
        [XmlIgnore]
        public bool IsAdvancedInheritFoldersSpecified;
        [XmlArrayItem(IsNullable=false)]
        public Desktop.Right[] Rights;
        [XmlArrayItem(IsNullable=false)]
        public Desktop.Limit[] Limits;
        [XmlArrayItem(IsNullable=false)]
        public Desktop.Role[] Roles;
        [XmlAnyElement]
        public XmlElement[] Any;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [XmlInclude(typeof(Desktop.RightInfo))]
    [Serializable]
    public class Right {
        public string ID;
        public bool Denied;
        [XmlIgnore]
        public bool DeniedSpecified;
        public bool Owner;
        [XmlIgnore]
        public bool OwnerSpecified;
        public string ObjectKind;
        public string Scope;
        public string ApplicableKind;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [Serializable]
    public class Limit {
        public string ID;
        public int Value;
        public string Scope;
        public string ApplicableKind;
        [XmlAnyElement]
        public XmlElement[] Any;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [Serializable]
    public class Role {
        public string ID;
        [XmlAnyElement]
        public XmlElement[] Any;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Serializable()]
    public class SecurityInfo {
        [XmlElement("Principal")]
        public Principal[] Principal;
        [XmlAnyElement]
        public XmlElement[] Any;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Serializable()]
    public class PluginInfo {
        public string PluginKind;
        public string PluginVersion;
        [XmlElement(DataType="base64Binary")]
        public byte[] PluginClosedIcon;
        [XmlElement(DataType="base64Binary")]
        public byte[] PluginOpenIcon;
        [XmlAnyElement]
        public XmlElement[] Any;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Serializable()]
    public class Alert {
        public string Name;
        public string Message;
        [XmlAnyElement]
        public XmlElement[] Any;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [XmlInclude(typeof(MultilingualDescEntry))]
    [XmlInclude(typeof(MultilingualNameEntry))]
    [XmlInclude(typeof(MultilingualFilesEntry))]
    [Serializable]
    public abstract class MultilingualEntry {
        public string Locale;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Serializable()]
    public class MultilingualDescEntry : MultilingualEntry {
        public string Value;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Serializable()]
    public class MultilingualNameEntry : MultilingualEntry {
        public string Value;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Serializable()]
    public class MultilingualFilesEntry : MultilingualEntry {
        [XmlArrayItem(IsNullable=false)]
        public Desktop.File[] Value;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [XmlInclude(typeof(MultilingualNames))]
    [XmlInclude(typeof(MultilingualDescriptions))]
    [Serializable]
    public abstract class MultilingualMap {
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Serializable()]
    public class MultilingualDescriptions : MultilingualMap {
        [XmlElement("Entry")]
        public MultilingualDescEntry[] Entry;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Serializable()]
    public class MultilingualNames : MultilingualMap {
        [XmlElement("Entry")]
        public MultilingualNameEntry[] Entry;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Serializable()]
    public class GenericInfoObject : InfoObject {
        public CustomProperties CustomProperties;
        public FileProperties FileProperties;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    [System.Serializable()]
    public class InfoObjects {
        [XmlElement("InfoObject")]
        public InfoObject[] InfoObject;
        public string objectsXML;
        [XmlAnyElement]
        public XmlElement[] Any;
        [XmlAttribute]
        public int version;
        [XmlIgnore]
        public bool versionSpecified;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/infoview")]
    [System.Serializable()]
    public class InfoView : InfoObject {
        public ActionEnum DefaultAction;
        [XmlIgnore]
        public bool DefaultActionSpecified;
        public bool AdvancedDHTMLViewerShown;
        [XmlIgnore]
        public bool AdvancedDHTMLViewerShownSpecified;
        public string LogoURL;
        public int PagesPerIndex;
        [XmlIgnore]
        public bool PagesPerIndexSpecified;
        public bool ScheduleFiltersShown;
        [XmlIgnore]
        public bool ScheduleFiltersShownSpecified;
        public ViewerEnum DefaultViewer;
        [XmlIgnore]
        public bool DefaultViewerSpecified;
        public LogonModeEnum LogoMode;
        [XmlIgnore]
        public bool LogoModeSpecified;
        public string StyleSheetFile;
        public bool HeaderColorUsed;
        [XmlIgnore]
        public bool HeaderColorUsedSpecified;
        public string HeaderTextColor;
        public string TopHeaderColor;
        public NavigationViewEnum DefaultNavigationView;
        [XmlIgnore]
        public bool DefaultNavigationViewSpecified;
        public string Path;
        public CustomProperties CustomProperties;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/install")]
    [System.Serializable()]
    public class Install : InfoObject {
        [XmlArrayItem(IsNullable=false)]
        public InstalledService[] InstalledServices;
        [XmlArrayItem(IsNullable=false)]
        public InstalledContainer[] InstalledContainers;
        [XmlArrayItem("EntNode", IsNullable=false)]
        public string[] EnterpriseNodes;
        [XmlArrayItem("Placeholder", Namespace="http://enterprise.businessobjects.com/4.0/server", IsNullable=false)]
        public NameValuePair[] Placeholders;
        public CustomProperties CustomProperties;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/licensekey")]
    [System.Serializable()]
    public class LicenseKey : InfoObject {
        public CustomProperties CustomProperties;
    }
}

namespace BusinessObjects.DSWS.BIPlatform.Dest
{
    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/managed")]
    [System.Serializable()]
    public class ManagedScheduleOptions : Desktop.DestinationScheduleOptions {
        public bool AddFileExtension;
        [XmlIgnore]
        public bool AddFileExtensionSpecified;
        public string TargetObjectName;
        public DestinationOptionEnum DestinationOption;
        [XmlIgnore]
        public bool DestinationOptionSpecified;
        public SendToOptionEnum SendToOption;
        [XmlIgnore]
        public bool SendToOptionSpecified;
        public bool CreateNewObject;
        [XmlIgnore]
        public bool CreateNewObjectSpecified;
        public bool IncludeInstance;
        [XmlIgnore]
        public bool IncludeInstanceSpecified;
        public bool InstanceAsParent;
        [XmlIgnore]
        public bool InstanceAsParentSpecified;
        [XmlArrayItem("Destination", IsNullable=false)]
        public string[] Destinations;
        [XmlArrayItem(IsNullable=false)]
        public PerDocOption[] PerDocOptions;
        [XmlArrayItem("SourceObject", IsNullable=false)]
        public string[] SourceObjects;
        [XmlAnyElement]
        public XmlElement[] Any;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/managed")]
    [System.Serializable()]
    public class PerDocOption {
        public string ID;
        public string Name;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/managed")]
    [System.Serializable()]
    public class Managed : Desktop.InfoObject {
        public BusinessObjects.DSWS.BIPlatform.Dest.ManagedScheduleOptions ManagedScheduleOptions;
        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }
}

namespace BusinessObjects.DSWS.BIPlatform.Desktop
{
    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/manifest")]
    [System.Serializable()]
    public class IncludedDependency {
        public string RelationshipName;
        public RelationshipDirectionEnum RelationshipDirection;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/manifest")]
    [System.Serializable()]
    public class Manifest : InfoObject {
        [XmlArrayItem("ReplicableID", IsNullable=false)]
        public string[] ReplicableObjects;
        [XmlArrayItem(IsNullable=false)]
        public IncludedDependency[] IncludedDependencies;
        public CustomProperties CustomProperties;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/myinfoview")]
    [System.Serializable()]
    public class MyInfoView : InfoObject {
        public SchedulingInfo SchedulingInfo;
        [XmlArrayItem("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] CorporateCategories;
        [XmlArrayItem("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] PersonalCategories;
        [XmlArrayItem("EncyclopediaTopic", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] EncyclopediaTopics;
        [XmlArrayItem("AnalyticActivity", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] AnalyticActivities;
        public string ViewerURL;
        public string LayoutXml;
        public CustomProperties CustomProperties;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/note")]
    [System.Serializable()]
    public class Note : InfoObject {
        public string ApplicationComponentType;
        public string Title;
        public int Importance;
        [XmlIgnore]
        public bool ImportanceSpecified;
        public string Text;
        public int Heading;
        [XmlIgnore]
        public bool HeadingSpecified;
        public int PermissionsType;
        [XmlIgnore]
        public bool PermissionsTypeSpecified;
        public string TargetProgId;
        [XmlArrayItem("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] CorporateCategories;
        [XmlArrayItem("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] PersonalCategories;
        public CustomProperties CustomProperties;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/objectpackage")]
    [System.Serializable()]
    public class ObjectPackage : InfoObject {
        public SchedulingInfo SchedulingInfo;
        public Path Path;
        [XmlArrayItem("PackageComponent", IsNullable=false)]
        public string[] PackageComponents;
        [XmlArrayItem("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] CorporateCategories;
        [XmlArrayItem("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] PersonalCategories;
        [XmlArrayItem("EncyclopediaTopic", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] EncyclopediaTopics;
        [XmlArrayItem("AnalyticActivity", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] AnalyticActivities;
        public CustomProperties CustomProperties;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/overload")]
    [System.Serializable()]
    public class RowOverload {
        public int RestrictedTableID;
        [XmlIgnore]
        public bool RestrictedTableIDSpecified;
        public string RestrictedTableName;
        public string WhereClause;
        [XmlAnyElement]
        public XmlElement[] Any;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/overload")]
    [System.Serializable()]
    public class TableMappingOverload {
        public int ReplacementTableID;
        [XmlIgnore]
        public bool ReplacementTableIDSpecified;
        public string ReplacementTableName;
        public int OriginalTableID;
        [XmlIgnore]
        public bool OriginalTableIDSpecified;
        public string OriginalTableName;
        [XmlAnyElement]
        public XmlElement[] Any;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/overload")]
    [System.Serializable()]
    public class ObjectOverload {
        public string ObjectName;
        public int ObjectID;
        [XmlIgnore]
        public bool ObjectIDSpecified;
        [XmlAnyElement]
        public XmlElement[] Any;
    }

    [GeneratedCode("WsdlToCS", "1.0.7053.18109")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://enterprise.businessobjects.com/4.0/overload")]
    [System.Serializable()]
    public class Overload : InfoObject {
        public int MaxLongTextObjectsSize;
        [XmlIgnore]
        public bool MaxLongTextObjectsSizeSpecified;
        [XmlArrayItem("Object", IsNullable=false)]
        public ObjectOverload[] RestrictedObjects;
        public int MaxResultSetSize;
        [XmlIgnore]
        public bool MaxResultSetSizeSpecified;
        public int MaxExecutionTime;
        [XmlIgnore]
        public bool MaxExecutionTimeSpecified;
        public bool UnionIntersectMinusAllowed;
        [XmlIgnore]
        public bool UnionIntersectMinusAllowedSpecified;
        public bool UnionIntersectMinusAllowedOverloaded;
        [XmlIgnore]
        public bool UnionIntersectMinusAllowedOverloadedSpecified;
        [XmlArrayItem(IsNullable=false)]
        public TableMappingOverload[] TableMappings;
        public string ConnectionCUID;
        public bool MultipleContextSelectionAllowed;
        [XmlIgnore]
        public bool MultipleContextSelectionAllowedSpecified;
        public bool MultipleContextSelectionAllowedOverloaded;
        [XmlIgnore]
        public bool MultipleContextSelectionAllowedOverloadedSpecified;
        [XmlArrayItem("Row", IsNullable=false)]
        public RowOverload[] RestrictedRows;
        public bool LimitLongTextObjectsSizeEnabled;
        [XmlIgnore]
        public bool LimitLongTextObjectsSizeEnabledSpecified;
        public bool LimitLongTextObjectsSizeOverloaded;
        [XmlIgnore]
        public bool LimitLongTextObjectsSizeOverloadedSpecified;
        public int MaxCostEstimation;
        [XmlIgnore]
        public bool MaxCostEstimationSpecified;
        public bool LimitExecutionTimeEnabled;
        [XmlIgnore]
        public bool LimitExecutionTimeEnabledSpecified;
        public bool LimitExecutionTimeOverloaded;
        [XmlIgnore]
        public bool LimitExecutionTimeOverloadedSpecified;
        public bool LimitResultSetSizeEnabled;
        [XmlIgnore]
        public bool LimitResultSetSizeEnabledSpecified;
        public bool LimitResultSetSizeOverloaded;
        [XmlIgnore]
        public bool LimitResultSetSizeOverloadedSpecified;
        public bool SubQueriesAllowed;
        [XmlIgnore]
        public bool SubQueriesAllowedSpecified;
        public bool SubQueriesAllowedOverloaded;
        [XmlIgnore]
        public bool SubQueriesAllowedOverloadedSpecified;
        public bool MultipleSQLStatementsEachContextAllowed;
        [XmlIgnore]
        public bool MultipleSQLStatementsEachContextAllowedSpecified;
        public bool MultipleSQLStatementsEachContextAllowedOverloaded;
        [XmlIgnore]
        public bool MultipleSQLStatementsEachContextAllowedOverloadedSpecified;
        public bool MultipleSQLStatementsEachMeasureAllowed;
        [XmlIgnore]
        public bool MultipleSQLStatementsEachMeasureAllowedSpecified;
        public bool MultipleSQLStatementsEachMeasureAllowedOverloaded;
        [XmlIgnore]
        public bool MultipleSQLStatementsEachMeasureAllowedOverloadedSpecified;
        public bool PreventCartesianProduct;
        [XmlIgnore]
        public bool PreventCartesianProductSpecified;
        public bool PreventCartesianProductOverloaded;
        [XmlIgnore]
        public bool PreventCartesianProductOverloadedSpecified;
        public bool CostEstimationWarningEnabled;
        [XmlIgnore]
        public bool CostEstimationWarningEnabledSpecified;
        public bool CostEstimationWarningOverloaded;
        [XmlIgnore]
        public bool CostEstimationWarningOverloadedSpecified;
        public bool ComplexOperandsAllowed;
        [XmlIgnore]
        public bool ComplexOperandsAllowedSpecified;
        public bool ComplexOperandsAllowedOverloaded;
        [XmlIgnore]
        public bool ComplexOperandsAllowedOverloadedSpecified;
        public CustomProperties CustomProperties;
    }
}
