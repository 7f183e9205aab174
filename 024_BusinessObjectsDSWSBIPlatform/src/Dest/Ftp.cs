namespace BusinessObjects.DSWS.BIPlatform.Dest {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/ftp")]
    public partial class FtpScheduleOptions : BusinessObjects.DSWS.BIPlatform.Desktop.DestinationScheduleOptions {
        public bool AddFileExtension;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddFileExtensionSpecified;
        
        public string Login;
        
        public string Password;
        
        public string CredKey;
        
        public bool PasswordNotEmpty;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordNotEmptySpecified;
        
        public bool PasswordSet;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordSetSpecified;
        
        public string ServerName;
        
        public string Port;
        
        public string Account;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DestinationFile", IsNullable=false)]
        public string[] DestinationFiles;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PerDocOutput", IsNullable=false)]
        public PerDocDestinationFiles1[] PerDocOutputs;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PerDocDestinationFiles", Namespace="http://enterprise.businessobjects.com/4.0/ftp")]
    public partial class PerDocDestinationFiles1 {
        [System.Xml.Serialization.XmlElementAttribute("PerDocDestinationFile")]
        public string[] PerDocDestinationFile;
        
        public string ID;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/ftp")]
    public partial class Ftp : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject {
        public FtpScheduleOptions FtpScheduleOptions;
        
        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }
}
