namespace BusinessObjects.DSWS.BIPlatform.Dest {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/diskunmanaged")]
    public partial class DiskUnmanagedScheduleOptions : BusinessObjects.DSWS.BIPlatform.Desktop.DestinationScheduleOptions {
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

        [System.Xml.Serialization.XmlArrayItemAttribute("DestinationFile", IsNullable=false)]
        public string[] DestinationFiles;

        [System.Xml.Serialization.XmlArrayItemAttribute("PerDocOutput", IsNullable=false)]
        public PerDocDestinationFiles[] PerDocOutputs;

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/diskunmanaged")]
    public partial class PerDocDestinationFiles {
        [System.Xml.Serialization.XmlElementAttribute("PerDocDestinationFile")]
        public string[] PerDocDestinationFile;

        public string ID;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/diskunmanaged")]
    public partial class DiskUnmanaged : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject {
        public DiskUnmanagedScheduleOptions DiskUnmanagedScheduleOptions;

        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }
}
