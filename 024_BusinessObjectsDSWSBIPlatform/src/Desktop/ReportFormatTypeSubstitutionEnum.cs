namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/crystalreport")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://enterprise.businessobjects.com/4.0/crystalreport", IsNullable=false)]
    public enum ReportFormatTypeSubstitutionEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:ExcelFormat")]
        crExcelFormat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:PageFormat")]
        crPageFormat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:PDFFormat")]
        crPDFFormat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:PageFormat")]
        crPageFormat1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:TextFormatPlain")]
        crTextFormatPlain,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:TextFormatPaginated")]
        crTextFormatPaginated,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:TextFormatTabSeparated")]
        crTextFormatTabSeparated,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:TextFormatCharacterSeparated")]
        crTextFormatCharacterSeparated,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:ExcelDataOnlyFormat")]
        crExcelDataOnlyFormat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:TextFormatSeparated")]
        crTextFormatSeparated,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:RichTextFormatEditable")]
        crRichTextFormatEditable,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:XMLFormat")]
        crXMLFormat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:NewTextFormatPaginated")]
        crNewTextFormatPaginated,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:NewTextFormatTabSeparated")]
        crNewTextFormatTabSeparated,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("cr:ExcelWorkbookDataOnlyFormat")]
        crExcelWorkbookDataOnlyFormat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item1,
    }
}
