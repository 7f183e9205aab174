namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Dest.Managed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Dest.Ftp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Dest.DiskUnmanaged))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Dest.Smtp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Custom.Category))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Custom.PersonalCategory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Custom.SharedElement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Custom.ServiceCategory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Analytic))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AFDashboardPage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOPresentation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOWorkbook))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Agnostic))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Calendar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertingApp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BIWidgets))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertNotification))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CMC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Connection))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuditEventInfo2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Auth.secEnterprise))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Auth.secLDAP))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Auth.secWinAD))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Auth.secWindowsNT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Designer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Discussions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnterpriseNode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Excel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Event))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FavoritesFolder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Folder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Install))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Flash))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericInfoObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Hyperlink))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Inbox))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseKey))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Manifest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MyInfoView))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Note))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectPackage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Overload))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Pdf))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Powerpoint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(pQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Profile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Program))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Publication))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CrystalReport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InfoView))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Replication))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoteCluster))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Rtf))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduleEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReportConvTool))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScopeBatch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Server))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServerGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Desktop.Service))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Shortcut))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Txt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Universe))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Webi))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Word))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Xcelsius))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceContainer))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/infoobject")]
    public class InfoObject {
        public int ID;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified;
        public string Name;
        public MultilingualNames MultilingualNames;
        public string Description;
        public MultilingualDescriptions MultilingualDescriptions;
        public string CUID;
        public string GUID;
        public string RUID;
        public string Kind;
        public string Owner;
        public string OwnerCUID;
        public string ParentCUID;
        public string SpecificKind;
        public string SpecificProgID;
        public System.DateTime CreationTime;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreationTimeSpecified;
        public System.DateTime UpdateTime;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateTimeSpecified;
        public string Keywords;
        public long ChildrenObjects;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChildrenObjectsSpecified;
        public bool Instance;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstanceSpecified;
        public bool ObjectIsContainer;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObjectIsContainerSpecified;
        public bool IsHiddenObject;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsHiddenObjectSpecified;
        public bool IsSystemObject;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSystemObjectSpecified;
        public bool IsRunnableObject;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsRunnableObjectSpecified;
        public bool IsPluginObject;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsPluginObjectSpecified;
        public bool InstanceObject;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstanceObjectSpecified;
        public bool IsApplicationObject;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsApplicationObjectSpecified;
        public bool IsComponent;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsComponentSpecified;
        public bool Schedulable;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SchedulableSpecified;
        public int UiStatus;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UiStatusSpecified;
        public bool IsRecurring;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsRecurringSpecified;
        public string LastSuccessfulInstanceCUID;
        public System.DateTime LastRunTime;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastRunTimeSpecified;
        public bool IsSendable;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSendableSpecified;
        public System.DateTime NextRunTime;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NextRunTimeSpecified;
        public string NewJobID;
        public System.DateTime StartTime;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartTimeSpecified;
        public System.DateTime EndTime;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndTimeSpecified;
        public string ErrorMessage;
        public string DocSenderName;
        public string DocSenderCUID;
        public string TenantID;
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Alert[] Alerts;
        public PluginInfo PluginInfo;
        public SecurityInfo SecurityInfo;
        public SecurityInfo2 SecurityInfo2;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key;
        public InfoObject() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/afdashboardpage")]
    public class AFDashboardPage : InfoObject {
        public string MimeType;
        [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] CorporateCategories;
        [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] PersonalCategories;
        [System.Xml.Serialization.XmlArrayItemAttribute("EncyclopediaTopic", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] EncyclopediaTopics;
        [System.Xml.Serialization.XmlArrayItemAttribute("AnalyticActivity", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] AnalyticActivities;
        [System.Xml.Serialization.XmlArrayItemAttribute("Application", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] ApplicationsWithDiscussion;
        public string Data;
        public int Type;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified;
        public string AliasName;
        public CustomProperties CustomProperties;
        public AFDashboardPage() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/agnostic")]
    public class Agnostic : InfoObject {
        public string MimeType;
        public string DocFormatName;
        [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] CorporateCategories;
        [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] PersonalCategories;
        [System.Xml.Serialization.XmlArrayItemAttribute("EncyclopediaTopic", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] EncyclopediaTopics;
        [System.Xml.Serialization.XmlArrayItemAttribute("AnalyticActivity", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] AnalyticActivities;
        [System.Xml.Serialization.XmlArrayItemAttribute("Application", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] ApplicationsWithDiscussion;
        public string ViewerURL;
        public FileProperties FileProperties;
        public CustomProperties CustomProperties;
        public Agnostic() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/alertingapp")]
    public class AlertingApp : InfoObject {
        public AlertDeliveryConfigurations AlertDeliveryConfigurations;
        public AlertNotificationCleanup AlertNotificationCleanup;
        public CustomProperties CustomProperties;
        public AlertingApp() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/alertingapp")]
    public class AlertNotificationCleanup {
        public int ExpiryPeriod;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpiryPeriodSpecified;
        public int MaximumNotificationCount;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumNotificationCountSpecified;
        public AlertNotificationCleanup() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/alertnotification")]
    public class AlertNotification : InfoObject {
        [System.Xml.Serialization.XmlArrayItemAttribute("Message", IsNullable=false)]
        public string[] Messages;
        public AlertImportanceEnum AlertImportance;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlertImportanceSpecified;
        [System.Xml.Serialization.XmlArrayItemAttribute("EventID", IsNullable=false)]
        public string[] Event;
        [System.Xml.Serialization.XmlArrayItemAttribute("Recipient", IsNullable=false)]
        public ReceivedAlertNotification[] Recipients;
        [System.Xml.Serialization.XmlArrayItemAttribute("EventSourceID", IsNullable=false)]
        public string[] EventSource;
        public CustomProperties CustomProperties;
        public AlertNotification() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/analytic")]
    public class Analytic : InfoObject {
        public string MimeType;
        public SchedulingInfo SchedulingInfo;
        [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] CorporateCategories;
        [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] PersonalCategories;
        [System.Xml.Serialization.XmlArrayItemAttribute("EncyclopediaTopic", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] EncyclopediaTopics;
        [System.Xml.Serialization.XmlArrayItemAttribute("AnalyticActivity", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] AnalyticActivities;
        [System.Xml.Serialization.XmlArrayItemAttribute("Application", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] ApplicationsWithDiscussion;
        public FileProperties FileProperties;
        public string Data;
        public bool PreCacheXls;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreCacheXlsSpecified;
        public bool PreCacheHtml;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreCacheHtmlSpecified;
        public bool PreCachePdf;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreCachePdfSpecified;
        public bool Refresh;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefreshSpecified;
        public CustomProperties CustomProperties;
        public Analytic() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "AO.Presentation", Namespace = "http://enterprise.businessobjects.com/4.0/ao.presentation")]
    public class AOPresentation : InfoObject {
        public string MimeType;
        public FileProperties FileProperties;
        [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] CorporateCategories;
        [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] PersonalCategories;
        public CustomProperties CustomProperties;
        public AOPresentation() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "AO.Workbook", Namespace = "http://enterprise.businessobjects.com/4.0/ao.workbook")]
    public class AOWorkbook : InfoObject {
        public string MimeType;
        public FileProperties FileProperties;
        [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] CorporateCategories;
        [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] PersonalCategories;
        public CustomProperties CustomProperties;
        public AOWorkbook() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/auditeventinfo2")]
    public class AuditEventInfo2 : InfoObject {
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AuditEvent[] AuditEvents;
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AuditEventDetail[] AuditEventDetails;
        [System.Xml.Serialization.XmlArrayItemAttribute("EnabledEventTypeID", IsNullable=false)]
        public int[] EnabledEventTypeIDs;
        [System.Xml.Serialization.XmlArrayItemAttribute("EnabledEventTypeID", IsNullable=false)]
        public int[] DisabledDetailTypeIDs;
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AuditLevel[] AuditLevels;
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AuditCategory[] AuditCategories;
        [System.Xml.Serialization.XmlArrayItemAttribute("AuditEvent", IsNullable=false)]
        public int[] PreviousEnabledCustomAuditEvents;
        public int CurrentAuditLevel;
        public int DeleteAfterNWeeks;
        public CustomProperties CustomProperties;
        public AuditEventInfo2() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/auditeventinfo2")]
    public class AuditEvent {
        public int ID;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified;
        public string Value;
        public int AuditLevel;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuditLevelSpecified;
        public int AuditCategory;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuditCategorySpecified;
        public AuditEvent() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/auditeventinfo2")]
    public class AuditLevel {
        public int ID;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified;
        public string Value;
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AuditEvent[] AuditEvents;
        public AuditLevel() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/auditeventinfo2")]
    public class AuditCategory {
        public int ID;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified;
        public string Value;
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AuditEvent[] AuditEvents;
        public AuditCategory() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/auditeventinfo2")]
    public class AuditEventDetail {
        public int ID;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified;
        public string Value;
        public bool isSettable;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSettableSpecified;
        public AuditEventDetail() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/biwidgets")]
    public class BIWidgets : InfoObject {
        public string DotnetWcaContextPath;
        public bool CustomUi;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomUiSpecified;
        public string JavaWcaContextPath;
        public bool ShowPoweredByLogo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowPoweredByLogoSpecified;
        public string Path;
        public CustomProperties CustomProperties;
        public BIWidgets() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/calendar")]
    public class Calendar : InfoObject {
        public BusinessCalendarDays Days;
        public CustomProperties CustomProperties;
        public Calendar() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/calendar")]
    public class BusinessCalendarDays {
        [System.Xml.Serialization.XmlElementAttribute("BusinessCalendarDay")]
        public BusinessCalendarDay[] BusinessCalendarDay;
        public int Max;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxSpecified;
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        public BusinessCalendarDays() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/calendar")]
    public class BusinessCalendarDay {
        public int StartDay;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDaySpecified;
        public int StartMonth;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartMonthSpecified;
        public int StartYear;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartYearSpecified;
        public int EndDay;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDaySpecified;
        public int EndMonth;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndMonthSpecified;
        public int EndYear;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndYearSpecified;
        public int DayOfWeek;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DayOfWeekSpecified;
        public int WeekNumber;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeekNumberSpecified;
        public int GroupID;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GroupIDSpecified;
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        public BusinessCalendarDay() {
        }
    }
}

namespace Custom {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/category")]
    public class Category : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject {
        public BusinessObjects.DSWS.BIPlatform.Desktop.Path Path;
        [System.Xml.Serialization.XmlArrayItemAttribute("DocumentIDs", IsNullable=false)]
        public string[] Documents;

        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;

        public Category() {
        }
    }
}

namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/cmc")]
    public class CMC : InfoObject {
        public string DotnetWcaContextPath;
        public bool CustomUi;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomUiSpecified;
        public int SearchThreshold;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SearchThresholdSpecified;
        public string AccessUrl;
        public string JavaWcaContextPath;
        public string CreatableObjects;
        public string Path;
        public bool TabAccessRestricted;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TabAccessRestrictedSpecified;
        public CustomProperties CustomProperties;
        public CMC() {
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/connection")]
    public class Connection : InfoObject {
        public string UserID;
        public System.DateTime LastAccess;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastAccessSpecified;
        public int FailedLogonCount;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FailedLogonCountSpecified;
        public string UserAlias;
        public bool Concurrent;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConcurrentSpecified;
        public System.DateTime LastLogon;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastLogonSpecified;
        public int NumberOfUses;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfUsesSpecified;
        public string AuthenticationMethod;
        public string FailoverToken;
        public bool ServerLogonSession;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServerLogonSessionSpecified;
        public string CMSName;
        public System.DateTime ValidUntil;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidUntilSpecified;
        public int PasswordExpiry;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordExpirySpecified;
        public int Locale;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocaleSpecified;
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public CollateralId[] CollateralIds;

        public CustomProperties CustomProperties;

        public Connection() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/connection")]
    public class CollateralId {
        public string Kind;
        public string CUID;
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        public CollateralId() {
        }
    }
}
