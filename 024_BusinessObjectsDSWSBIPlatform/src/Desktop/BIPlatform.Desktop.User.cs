namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/user")]
    public partial class UserAlias {
        
        public string Name;
        
        public bool Disabled;
        
        public string ID;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/user")]
    public partial class User : InfoObject {
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public UserAlias[] Aliases;
        
        public int FailedLogons;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FailedLogonsSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ExcludedPublication", IsNullable=false)]
        public string[] ExcludedPublications;
        
        public string EmailAddress;
        
        public System.DateTime LastLogonTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastLogonTimeSpecified;
        
        public string FullName;
        
        public bool PasswordChangeAllowed;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordChangeAllowedSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://enterprise.businessobjects.com/4.0/profile", IsNullable=false)]
        public ProfileValue[] ProfileValues;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PrincipalPublicationIDs", IsNullable=false)]
        public string[] PrincipalPublications;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UserGroupIDs", IsNullable=false)]
        public string[] Groups;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("EntUserGroupIDs", IsNullable=false)]
        public string[] EntGroups;
        
        public bool PasswordExpiryAllowed;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordExpiryAllowedSpecified;
        
        public bool PasswordToChangeAtNextLogon;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordToChangeAtNextLogonSpecified;
        
        public string Password;
        
        public System.DateTime LastPasswordChangeTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastPasswordChangeTimeSpecified;
        
        public bool NamedUser;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PrincipalProfileIDs", IsNullable=false)]
        public string[] PrincipalProfiles;
        
        public int UserFlags;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserFlagsSpecified;
        
        public string E65Cuid;
        
        public bool AttributeImportingEnabled;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AttributeImportingEnabledSpecified;
        
        public UserProfiles UserProfiles;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AlertSubscription[] AlertSubscriptions;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ExcludedAlertIDs", IsNullable=false)]
        public string[] ExcludedAlerts;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ReceivedAlertNotification[] ReceivedAlertNotifications;
        
        public string LicenseRestrictionCUID;
        
        public CustomProperties CustomProperties;
    }
}
