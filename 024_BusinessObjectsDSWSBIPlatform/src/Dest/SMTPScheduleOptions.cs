namespace BusinessObjects.DSWS.BIPlatform.Dest {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/smtp")]
    public partial class SMTPScheduleOptions : BusinessObjects.DSWS.BIPlatform.Desktop.DestinationScheduleOptions {

        public bool AddFileExtension;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddFileExtensionSpecified;
        
        public string SMTPUserName;
        
        public string SMTPCredKey;
        
        public string SMTPPassword;
        
        public SMTPAuthenticationTypeEnum SMTPAuthenticationType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SMTPAuthenticationTypeSpecified;
        
        public string DomainName;
        
        public string ServerName;
        
        public int Port;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortSpecified;
        
        public string SenderAddress;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Address", IsNullable=false)]
        public string[] CCAddresses;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Address", IsNullable=false)]
        public string[] BCCAddresses;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Address", IsNullable=false)]
        public string[] ToAddresses;
        
        public string Subject;
        
        public string Message;
        
        public string Delimiter;
        
        public bool SMTPPasswordNotEmpty;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SMTPPasswordNotEmptySpecified;
        
        public bool SMTPPasswordSet;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SMTPPasswordSetSpecified;
        
        public bool AttachmentsEnabled;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AttachmentsEnabledSpecified;
        
        public bool EnableSSL;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableSSLSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Attachment[] Attachments;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PerDocOutput", IsNullable=false)]
        public PerDocAttachments[] PerDocOutputs;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }
}
