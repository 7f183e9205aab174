namespace BusinessObjects.DSWS.BIPlatform.Desktop
{
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DocumentVariableMapping
    {
        
        /// <remarks/>
        public string ProfileCUID;
        
        /// <remarks/>
        public string VariableName;
        
        /// <remarks/>
        public string MultilingualUniverseCUID;
        
        /// <remarks/>
        public string MultilingualVariableID;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DocumentProfileTarget
    {
        /// <remarks/>
        public string SourceDocumentCUID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VariableMapping", IsNullable=false)]
        public DocumentVariableMapping[] VariableMappings;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AfterDeliveryEventHandler
    {
        
        /// <remarks/>
        public string Name;
        
        /// <remarks/>
        public string ClassName;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PostProcessingEventHandler
    {
        
        /// <remarks/>
        public string Name;
        
        /// <remarks/>
        public string ClassName;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OnReadRecipientsEventHandler
    {
        
        /// <remarks/>
        public string ObjectCUID;
        
        /// <remarks/>
        public string ClassName;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PublicationEventHandlers
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EventHandler", IsNullable=false)]
        public OnReadRecipientsEventHandler[] OnReadRecipientsEventHandlers;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EventHandler", IsNullable=false)]
        public PostProcessingEventHandler[] PostProcessingEventHandlers;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EventHandler", IsNullable=false)]
        public AfterDeliveryEventHandler[] AfterDeliveryEventHandlers;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DocumentDynamicRecipientVariableMapping
    {
        
        /// <remarks/>
        public string Variable;
        
        /// <remarks/>
        public int ProviderColumn;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProviderColumnSpecified;
        
        /// <remarks/>
        public int Index;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexSpecified;

        /// <remarks/>
        public string SubReportName;

        /// <remarks/>
        public CustomProperties CustomProperties;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PerDocDynamicRecipientsProfileMapping
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VariableMapping", IsNullable=false)]
        public DocumentDynamicRecipientVariableMapping[] VariableMappings;
        
        /// <remarks/>
        public string SourceDocumentCUID;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProviderColumn
    {
        
        /// <remarks/>
        public string Variable;
        
        /// <remarks/>
        public int Index;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexSpecified;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DynamicRecipientsProfileValueMappings
    {
        
        /// <remarks/>
        public string UserName;
        
        /// <remarks/>
        public string EmailAddress;
        
        /// <remarks/>
        public string UserFullName;
        
        /// <remarks/>
        public string EnterpriseUserName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ProviderColumn[] ProviderColumns;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProfileMapping", IsNullable=false)]
        public PerDocDynamicRecipientsProfileMapping[] ProfileMappings;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PubDocProcessingInfo
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public FormatInfo[] FormatInfos;
        
        /// <remarks/>
        public bool DoNotSendIfDocIsEmpty;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoNotSendIfDocIsEmptySpecified;
        
        /// <remarks/>
        public string SourceDocumentKind;
        
        /// <remarks/>
        public string SourceDocumentCUID;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OutputFormat
    {
        
        /// <remarks/>
        public FormatTypeEnum Format;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormatSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PublicationProfileTarget
    {
        
        /// <remarks/>
        public string Variable;
        
        /// <remarks/>
        public string ProfileCUID;
        
        /// <remarks/>
        public string TargetCUID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/publication")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Publication : InfoObject
    {
        
        /// <remarks/>
        public SchedulingInfo SchedulingInfo;
        
        /// <remarks/>
        public FileProperties FileProperties;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ExcludedPrincipalCUIDs", IsNullable=false)]
        public string[] ExcludedPrincipals;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DocumentIDs", IsNullable=false)]
        public string[] Documents;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] CorporateCategories;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] PersonalCategories;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EncyclopediaTopic", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] EncyclopediaTopics;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AnalyticActivity", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] AnalyticActivities;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProfileTarget", IsNullable=false)]
        public PublicationProfileTarget[] ProfileTargets;
        
        /// <remarks/>
        public ResolutionTypeEnum ProfileResolutionType;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProfileResolutionTypeSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PrincipalCUIDs", IsNullable=false)]
        public string[] Principals;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProfileIDs", IsNullable=false)]
        public string[] Profiles;
        
        /// <remarks/>
        public OutputFormat OutputFormat;
        
        /// <remarks/>
        public int ObjectId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObjectIdSpecified;
        
        /// <remarks/>
        public string ProcessingProgID;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PubDocumentProcessingInfo", IsNullable=false)]
        public PubDocProcessingInfo[] PubDocumentProcessingInfos;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PrincipalCUIDs", IsNullable=false)]
        public string[] PrincipalsRerun;
        
        /// <remarks/>
        public DynamicRecipientsProfileValueMappings DynamicRecipientsProfileValueMappings;
        
        /// <remarks/>
        public PublicationEventHandlers PublicationEventHandlers;
        
        /// <remarks/>
        public BurstingModeEnum BurstingMode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BurstingModeSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DocumentProfileTarget[] DocumentProfileTargets;
        
        /// <remarks/>
        public string GlobalDeliveryRuleDocObjCUID;
    }
}
