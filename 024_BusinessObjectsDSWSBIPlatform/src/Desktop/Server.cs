namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/server")]
    public partial class Server : InfoObject {
        
        public string ServerName;
        
        public bool DisabledTarget;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisabledTargetSpecified;
        
        public bool CurrentDisabledState;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrentDisabledStateSpecified;
        
        public string CMSAuditDBDriver;
        
        public string CMSAuditDBConnect;
        
        public CommunicationProtocalEnum CommunicationProtocol;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommunicationProtocolSpecified;
        
        public string OSServiceName;
        
        public int IsAlive;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsAliveSpecified;
        
        public string FriendlyName;
        
        public string ServerDescriptor;
        
        public string ServerKind;
        
        public string RegisterToCMS;
        
        public string ProcessID;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("NetworkLayer", IsNullable=false)]
        public string[] NetworkLayers;
        
        public int ExpectedRunState;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpectedRunStateSpecified;
        
        public bool IsOCAServer;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsOCAServerSpecified;
        
        public bool AutoBoot;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoBootSpecified;
        
        public int MaxServices;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxServicesSpecified;
        
        public int MinServices;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinServicesSpecified;
        
        public string BindSpec;
        
        public string CurrCommandLine;
        
        public string SIAHostname;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ServerGroup", IsNullable=false)]
        public string[] ServerGroups;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("HostedService", IsNullable=false)]
        public ConfiguredService[] HostedServices;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ConfiguredContainer[] ConfiguredContainers;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("EntNode", IsNullable=false)]
        public string[] EnterpriseNodes;
        
        public SystemInfo SystemInfo;
        
        public StatusInfo StatusInfo;
        
        public CustomProperties CustomProperties;
    }
}
