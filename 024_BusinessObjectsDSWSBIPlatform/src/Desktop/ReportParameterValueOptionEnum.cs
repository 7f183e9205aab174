namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/crystalreport")]
    public enum ReportParameterValueOptionEnum {
        
        /// <remarks/>
        VALUE_IS_NULL,
        
        /// <remarks/>
        VALUE_EXCLUDES_UPPER_BOUND,
        
        /// <remarks/>
        VALUE_EXCLUDES_LOWER_BOUND,
        
        /// <remarks/>
        VALUE_HAS_NO_UPPER_BOUND,
        
        /// <remarks/>
        VALUE_HAS_NO_LOWER_BOUND,
    }
}
