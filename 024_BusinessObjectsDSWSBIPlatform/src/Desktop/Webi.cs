using System.Xml.Serialization;

namespace BusinessObjects.DSWS.BIPlatform.Desktop {

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/webi")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class Webi : InfoObject {
    
    public SchedulingInfo SchedulingInfo;
    
    public FileProperties FileProperties;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
    public string[] CorporateCategories;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
    public string[] PersonalCategories;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("EncyclopediaTopic", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
    public string[] EncyclopediaTopics;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("AnalyticActivity", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
    public string[] AnalyticActivities;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("FullClient", IsNullable=false)]
    public string[] FullClients;
    
    public string ViewerURL;
    
    public string Author;
    
    public WebiProcessingInfo WebiProcessingInfo;
    
    public string ProcessingProgID;
    
    public CustomProperties CustomProperties;
}
}
