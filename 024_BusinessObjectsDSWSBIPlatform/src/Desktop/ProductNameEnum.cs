namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/licensekey")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://enterprise.businessobjects.com/4.0/licensekey", IsNullable=false)]
    public enum ProductNameEnum {
        
        /// <remarks/>
        CR_STANDARD,
        
        /// <remarks/>
        CE_PROFESSIONAL,
        
        /// <remarks/>
        CA_STANDARD,
        
        /// <remarks/>
        CE_STANDARD,
        
        /// <remarks/>
        RCAPI,
        
        /// <remarks/>
        CR_PROFESSIONAL,
        
        /// <remarks/>
        CR_DEVELOPER,
        
        /// <remarks/>
        CA_PROFESSIONAL,
        
        /// <remarks/>
        CA_DEVELOPER,
        
        /// <remarks/>
        E_DESIGNER,
        
        /// <remarks/>
        CR_FOR_THE_NET_PLATFORM,
        
        /// <remarks/>
        CE_ADVANCED,
        
        /// <remarks/>
        HOLOS_ANALYTIC_SERVER,
        
        /// <remarks/>
        HOLOS_ANALYTIC_CLIENT,
        
        /// <remarks/>
        SIEBEL_KIT,
        
        /// <remarks/>
        SAP_PACK,
        
        /// <remarks/>
        BAAN_PACK,
        
        /// <remarks/>
        E_TELECOM,
        
        /// <remarks/>
        BALANCE_SCORECARD,
        
        /// <remarks/>
        CUSTOMER_PROFILING,
        
        /// <remarks/>
        BUDGETING_FORECASTING,
        
        /// <remarks/>
        E_SERVER_SOFTWARE,
        
        /// <remarks/>
        ENTERPRISE_BROADCAST_LICENSE,
        
        /// <remarks/>
        UNIX_INFO_SERVER,
        
        /// <remarks/>
        REPORT_APPLICATION_SERVER,
    }
}
