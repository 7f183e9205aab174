namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/crystalreport")]
    public partial class CrystalReport : InfoObject {
        public string MimeType;
        
        public SchedulingInfo SchedulingInfo;
        
        public FileProperties FileProperties;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ReportRefreshOption", IsNullable=false)]
        public RefreshOptionsEnum[] ReportRefreshOptions;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("BusinessView", IsNullable=false)]
        public string[] BusinessViews;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Universe", IsNullable=false)]
        public string[] Universes;
        
        public ReportProcessingInfo PluginProcessingInterface;

        public string ProcessingProgID;

        public string ViewerURL;

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public HyperlinkResolve[] HyperlinkResolves;

        [System.Xml.Serialization.XmlArrayItemAttribute("EventIDs", Namespace="http://enterprise.businessobjects.com/4.0/event", IsNullable=false)]
        public string[] Events;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("AlertNotificationIDs", Namespace="http://enterprise.businessobjects.com/4.0/event", IsNullable=false)]
        public string[] AlertNotifications;
        
        public CustomProperties CustomProperties;
    }
}
