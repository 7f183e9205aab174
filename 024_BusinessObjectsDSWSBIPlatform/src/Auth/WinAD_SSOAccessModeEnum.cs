namespace BusinessObjects.DSWS.BIPlatform.Auth {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/secwinad")]
    public enum WinAD_SSOAccessModeEnum {
        
        /// <remarks/>
        NO_SSO,
        
        /// <remarks/>
        ROUND_ROBIN,
        
        /// <remarks/>
        FAILOVER,
    }
}
