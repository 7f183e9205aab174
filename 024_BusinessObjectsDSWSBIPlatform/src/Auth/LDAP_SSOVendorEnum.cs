namespace BusinessObjects.DSWS.BIPlatform.Auth {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/secldap")]
    public enum LDAP_SSOVendorEnum {
        
        /// <remarks/>
        SITE_MINDER,
        
        /// <remarks/>
        NO_SSO,
    }
}
