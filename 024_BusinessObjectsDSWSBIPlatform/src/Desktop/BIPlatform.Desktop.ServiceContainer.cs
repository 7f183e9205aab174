namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/servicecontainer")]
    public partial class ServiceContainer : InfoObject {
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://enterprise.businessobjects.com/4.0/server", IsNullable=false)]
        public ConfigProp[] ConfigProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ContainerInstall", IsNullable=false)]
        public InstalledContainer[] Installs;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ContainerInstance", IsNullable=false)]
        public ConfiguredContainer[] Instances;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("AuditEventID", Namespace="http://enterprise.businessobjects.com/4.0/server", IsNullable=false)]
        public int[] SupportedAuditEvents;
        
        public CustomProperties CustomProperties;
    }
}
