namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/shortcut")]
    public partial class Shortcut : InfoObject {
        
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
        
        public string AliasTargetCUID;
        
        public string AliasTargetProgId;
        
        public CustomProperties CustomProperties;
    }
}
