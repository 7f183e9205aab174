namespace BusinessObjects.DSWS.BIPlatform.Desktop
{
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/pdf")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Pdf : InfoObject
    {
        
        /// <remarks/>
        public string MimeType;
        
        /// <remarks/>
        public SchedulingInfo SchedulingInfo;
        
        /// <remarks/>
        public FileProperties FileProperties;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("Application", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] ApplicationsWithDiscussion;
        
        /// <remarks/>
        public string ViewerURL;

        /// <remarks/>
        public string E65Cuid;
        
        /// <remarks/>
        public DocumentProcessingInfo PluginProcessingInterface;
        
        /// <remarks/>
        public string ProcessingProgID;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
    }
}
