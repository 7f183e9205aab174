namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/flash")]
    public partial class Flash : InfoObject {
        public string MimeType;

        public string ViewerURL;

        public string FlashVarsString;

        [System.Xml.Serialization.XmlArrayItemAttribute("DataSourceDocID", IsNullable=false)]
        public string[] EnterpriseDataSources;

        public FileProperties FileProperties;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] CorporateCategories;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] PersonalCategories;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("EncyclopediaTopic", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] EncyclopediaTopics;
        
        public CustomProperties CustomProperties;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Application", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
        public string[] ApplicationsWithDiscussion;
    }
}
