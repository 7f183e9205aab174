namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/licensekey")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://enterprise.businessobjects.com/4.0/licensekey", IsNullable=false)]
    public enum LanguageEnum {
        
        /// <remarks/>
        EN,
        
        /// <remarks/>
        FR,
        
        /// <remarks/>
        DE,
        
        /// <remarks/>
        ES,
        
        /// <remarks/>
        IT,
        
        /// <remarks/>
        JA,
        
        /// <remarks/>
        PT,
        
        /// <remarks/>
        ZH_CN,
        
        /// <remarks/>
        ZH_TW,
        
        /// <remarks/>
        KO,
        
        /// <remarks/>
        UNDEFINED,
        
        /// <remarks/>
        DA,
        
        /// <remarks/>
        NL,
    }
}
