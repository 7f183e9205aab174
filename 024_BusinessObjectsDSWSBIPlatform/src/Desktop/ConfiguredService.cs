namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/server")]
    public partial class ConfiguredService {
        
        public Exec Exec;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("LocalFile", IsNullable=false)]
        public string[] LocalFiles;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ConfigProp[] ConfigProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("AuditEventID", IsNullable=false)]
        public int[] EnabledAuditEvents;
        
        public int ServiceVersion;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceVersionSpecified;
        
        public string ServiceType;
        
        public VoidProperty DeploymentDescriptor;
        
        public int ServiceStatus;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceStatusSpecified;
        
        public int ConfigError;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConfigErrorSpecified;
        
        public bool UseDefaultVals;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseDefaultValsSpecified;
    }
}
