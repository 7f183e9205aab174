namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/event")]
    public partial class FileEventProperties {
        public string FileName;

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/event")]
    public partial class EventProperties {
        public FileEventProperties FileEventProperties;
        
        public string ServerFriendlyName;
        
        public DependencyTypeEnum ScheduleEventDependencyType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduleEventDependencyTypeSpecified;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/event")]
    public partial class AlertDeliveryAttachment {
        public string MimeType;

        public string EmbedName;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertInboxConfiguration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertEmailConfiguration))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/event")]
    public partial class AlertDeliveryConfiguration {
        public bool Enabled;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/event")]
    public partial class AlertEmailConfiguration : AlertDeliveryConfiguration {
        public string SenderAddress;

        [System.Xml.Serialization.XmlArrayItemAttribute("Address", IsNullable=false)]
        public string[] CCAddresses;

        [System.Xml.Serialization.XmlArrayItemAttribute("Address", IsNullable=false)]
        public string[] BCCAddresses;

        [System.Xml.Serialization.XmlArrayItemAttribute("Address", IsNullable=false)]
        public string[] ToAddresses;

        public string Subject;

        public string Message;

        public bool AttachmentsEnabled;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AttachmentsEnabledSpecified;

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AlertDeliveryAttachment[] Attachments;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/event")]
    public partial class AlertInboxConfiguration : AlertDeliveryConfiguration {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/event")]
    public partial class AlertDeliveryConfigurations {
        public AlertEmailConfiguration EmailConfiguration;

        public AlertInboxConfiguration InboxConfiguration;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/event")]
    public partial class ReceivedAlertNotification {
        public string ID;

        public bool MarkedAsRead;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarkedAsReadSpecified;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/event")]
    public partial class AlertSubscription {
        public string ID;

        [System.Xml.Serialization.XmlArrayItemAttribute("DeliveryMethod", IsNullable=false)]
        public AlertDeliveryMethodEnum[] DeliveryMethods;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduleEvent))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/event")]
    public partial class Event : InfoObject {
        public EventTypeEnum EventType;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventTypeSpecified;

        public EventProperties EventProperties;

        public bool AlertEnabled;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlertEnabledSpecified;

        public AlertImportanceEnum AlertImportance;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlertImportanceSpecified;

        public AlertDeliveryConfigurations AlertDeliveryConfigurationsOverride;

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AlertSubscription[] AlertSubscriptions;

        [System.Xml.Serialization.XmlArrayItemAttribute("ExcludedSubscriberIDs", IsNullable=false)]
        public string[] ExcludedSubscribers;

        [System.Xml.Serialization.XmlArrayItemAttribute("AlertNotificationIDs", IsNullable=false)]
        public string[] AlertNotifications;

        [System.Xml.Serialization.XmlArrayItemAttribute("EventSourceID", IsNullable=false)]
        public string[] EventSource;
    }
}
