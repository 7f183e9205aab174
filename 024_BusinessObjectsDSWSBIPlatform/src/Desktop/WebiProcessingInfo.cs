using System.Xml.Serialization;

namespace BusinessObjects.DSWS.BIPlatform.Desktop {

[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/webi")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class WebiProcessingInfo : DocumentProcessingInfo {
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Universe", IsNullable=false)]
    public string[] Universes;
    
    public System.DateTime LastFileUpdateTimeStamp;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LastFileUpdateTimeStampSpecified;
    
    public WebiFormatOptions WebiFormatOptions;
    
    public bool RefreshOnOpen;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RefreshOnOpenSpecified;
    
    public bool PromptOnDemandViewing;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PromptOnDemandViewingSpecified;
    
    public bool PreCacheXLSEnabled;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PreCacheXLSEnabledSpecified;
    
    public bool PreCacheHTMLEnabled;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PreCacheHTMLEnabledSpecified;
    
    public bool PreCachePDFEnabled;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PreCachePDFEnabledSpecified;
    
    public string ContentLocale;
    
    public string UserInputLocaleName;
    
    public bool HasPrompts;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Prompt", IsNullable=false)]
    public WebiPrompt[] Prompts;
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public PrecacheType[] PrecacheTypes;
    
    public string UpdateObject;
    
    public ServerGroupChoiceEnum ViewingServerGroupChoice;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ViewingServerGroupChoiceSpecified;
    
    public string ViewingServerGroup;
    
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlElement[] Any;
}
}
