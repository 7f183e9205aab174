namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/crystalreport")]
    public enum ReportFormatEnum {
        
        /// <remarks/>
        CRYSTAL_REPORT,
        
        /// <remarks/>
        EXCEL,
        
        /// <remarks/>
        WORD,
        
        /// <remarks/>
        PDF,
        
        /// <remarks/>
        RTF,
        
        /// <remarks/>
        TEXT_PLAIN,
        
        /// <remarks/>
        TEXT_PAGINATED,
        
        /// <remarks/>
        TEXT_TAB_SEPARATED,
        
        /// <remarks/>
        TEXT_CHARACTER_SEPARATED,
        
        /// <remarks/>
        EXCEL_DATA_ONLY,
        
        /// <remarks/>
        TEXT_TAB_SEPARATED_TEXT,
        
        /// <remarks/>
        RTF_EDITABLE,
        
        /// <remarks/>
        MHTML,
        
        /// <remarks/>
        XML,
        
        /// <remarks/>
        NEW_TEXT_PAGINATED,
        
        /// <remarks/>
        TTX,
        
        /// <remarks/>
        EXCEL_WORKBOOK,
        
        /// <remarks/>
        USER_DEFINED,
    }
}
