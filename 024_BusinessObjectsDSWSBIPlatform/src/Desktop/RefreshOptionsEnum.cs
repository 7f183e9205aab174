namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/crystalreport")]
    public enum RefreshOptionsEnum {
        
        /// <remarks/>
        ALL,
        
        /// <remarks/>
        TITLE,
        
        /// <remarks/>
        DESCRIPTION,
        
        /// <remarks/>
        PROMPT_VALUES,
        
        /// <remarks/>
        RECORD_SELECTION_FORMULA,
        
        /// <remarks/>
        GROUP_SELECTION_FORMULA,
        
        /// <remarks/>
        DEFAULT_LOGON_INFO_VALUES,
        
        /// <remarks/>
        PRINTER_OPTIONS,
    }
}
