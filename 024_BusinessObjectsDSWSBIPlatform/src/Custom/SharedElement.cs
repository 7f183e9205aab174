using System.Xml.Serialization;

namespace Custom {

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/sharedobject")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SharedElement : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject {
    
    public BusinessObjects.DSWS.BIPlatform.Desktop.FileProperties FileProperties;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
    public string[] CorporateCategories;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace="http://enterprise.businessobjects.com/4.0/infoobject", IsNullable=false)]
    public string[] PersonalCategories;
    
    public int SOVersion;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SOVersionSpecified;
    
    public string SOType;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("SODocumentParents", IsNullable=false)]
    public string[] SODocumentParents;
    
    public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
}
}
