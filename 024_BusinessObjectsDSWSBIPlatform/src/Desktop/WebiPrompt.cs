using System.Xml.Serialization;

namespace BusinessObjects.DSWS.BIPlatform.Desktop {

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/webi")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class WebiPrompt {
    
    public string Name;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Value", IsNullable=false)]
    public string[] Values;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Index", IsNullable=false)]
    public string[] Indexes;
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public DataProvider[] DataProviders;
    
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlElement[] Any;
}
}
