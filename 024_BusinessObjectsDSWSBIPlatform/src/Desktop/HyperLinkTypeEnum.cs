namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/crystalreport")]
    public enum HyperLinkTypeEnum {
        
        /// <remarks/>
        WEBSITE,
        
        /// <remarks/>
        EMAIL,
        
        /// <remarks/>
        HTML,
        
        /// <remarks/>
        CRYSTAL_REPORT,
        
        /// <remarks/>
        WEBSITE_FIELD_VALUE,
        
        /// <remarks/>
        EMAIL_FIELD_VALUE,
        
        /// <remarks/>
        UNDEFINED,
        
        /// <remarks/>
        DRILLDOWN,
        
        /// <remarks/>
        REPORT_OBJECT,
        
        /// <remarks/>
        RESERVED,
        
        /// <remarks/>
        DISABLED,
        
        /// <remarks/>
        REPORT_OBJECT_ABSOLUTE,
        
        /// <remarks/>
        REPORT_OBJECT_RELATIVE,
    }
}
