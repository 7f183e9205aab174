using System.Xml.Serialization;

namespace BusinessObjects.DSWS.BIPlatform.Desktop {

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/webi")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class PrecacheType {
    
    public WebiPrecacheOutputTypeEnum OutputType;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OutputTypeSpecified;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Locale", IsNullable=false)]
    public string[] Locales;
    
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlElement[] Any;
}
}
