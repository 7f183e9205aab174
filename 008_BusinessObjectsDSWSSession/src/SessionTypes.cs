namespace BusinessObjects.DSWS.Session {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnterpriseCredential))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class Credential {
        
        public string Login;
        
        public string Password;
        
        public string Locale;
        
        public string TimeZone;
        
        public string clientType;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class EnterpriseCredential : Credential {
        
        public string Domain;
        
        public string AuthType;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class LoginOption {
        
        public string Locale;
        
        public string TimeZone;
        
        public string clientType;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class SessionInfo {
        
        public string SessionID;
        
        public string DefaultToken;
        
        public string UserCUID;
        
        public bool MustChangePassword;
        
        public int TimeOut;
        
        public string PVLocale;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServerInfoDetails))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class ServerInfo {
        
        public string Version;
        
        public bool Clustered;
        
        [System.Xml.Serialization.XmlElementAttribute("AvailableAuthentications")]
        public string[] AvailableAuthentications;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class ServerInfoDetails : ServerInfo {
        
        [System.Xml.Serialization.XmlElementAttribute("AuthenticationsDescription")]
        public string[] AuthenticationsDescription;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class Entry {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="getDictionary", WrapperNamespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class getDictionaryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01", Order=1)]
        public DictionaryType dictionary;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="getDictionaryResponse", WrapperNamespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class getDictionaryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Dictionary")]
        public Entry[] Dictionary;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="setDictionary", WrapperNamespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class setDictionaryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01", Order=0)]
        public string session;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01", Order=1)]
        public DictionaryType dictionary;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("entries")]
        public Entry[] entries;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="setDictionaryResponse", WrapperNamespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class setDictionaryResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="getSupportedPVLs", WrapperNamespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class getSupportedPVLsRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="getSupportedPVLsResponse", WrapperNamespace="http://session.dsws.businessobjects.com/2007/06/01")]
    public class getSupportedPVLsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://session.dsws.businessobjects.com/2007/06/01", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SupportedPVLocales")]
        public string[] SupportedPVLocales;
    }
}
