namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/licensekey")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://enterprise.businessobjects.com/4.0/licensekey", IsNullable=false)]
    public enum ProductLevelEnum {
        
        /// <remarks/>
        FULL,
        
        /// <remarks/>
        FULL_PLUS_SUBSCRIPTION,
        
        /// <remarks/>
        UPGRADE,
        
        /// <remarks/>
        UPGRADE_PLUS_SUBSCRIPTION,
        
        /// <remarks/>
        EVALUATION,
        
        /// <remarks/>
        STAND_ALONE_SUBSCRIPTION,
        
        /// <remarks/>
        NOT_FOR_RESALE,
        
        /// <remarks/>
        U_BATCH_KEYCODE,
    }
}
