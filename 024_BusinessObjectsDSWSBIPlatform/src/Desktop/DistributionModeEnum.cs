namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public enum DistributionModeEnum {
        
        /// <remarks/>
        FILTER_NONE,
        
        /// <remarks/>
        FILTER_EXCLUDE_SOURCE_DOCUMENTS,
    }
}
