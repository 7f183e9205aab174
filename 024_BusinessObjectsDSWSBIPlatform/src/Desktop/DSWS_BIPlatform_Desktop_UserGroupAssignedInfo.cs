namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/user")]
    public partial class UserProfiles {
        
        public string Locale;
        
        public string TimeZone;
        
        [System.Xml.Serialization.XmlElementAttribute("ProfileData")]
        public UserProfilesProfileData[] ProfileData;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/user")]
    public partial class UserProfilesProfileData {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
}
