namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/crystalreport")]
    public enum PageLayoutEnum {
        
        /// <remarks/>
        REPORT_FILE_SETTING,
        
        /// <remarks/>
        DEFAULT_PRINTER_SETTING,
        
        /// <remarks/>
        NO_PRINTER_SETTING,
        
        /// <remarks/>
        USE_SPECIFIED_PRINTER_SETTING,
        
        /// <remarks/>
        CUSTOM_SETTING,
    }
}
