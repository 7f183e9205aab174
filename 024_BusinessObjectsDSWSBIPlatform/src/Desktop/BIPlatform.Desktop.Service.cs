namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/service")]
    public partial class Service : InfoObject {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("AuditEventID", Namespace="http://enterprise.businessobjects.com/4.0/server", IsNullable=false)]
        public int[] SupportedAuditEvents;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://enterprise.businessobjects.com/4.0/server", IsNullable=false)]
        public ConfigProp[] ConfigProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ServiceID", IsNullable=false)]
        public string[] Dependents;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ServiceID", IsNullable=false)]
        public string[] Dependencies;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ServiceInstall", IsNullable=false)]
        public InstalledService[] Installs;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ServiceHost", IsNullable=false)]
        public ConfiguredService[] Hosts;
        
        public LocalizedProperties MLDescriptions;
        
        public CustomProperties CustomProperties;
    }
}
