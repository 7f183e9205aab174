namespace BusinessObjects.DSWS.BIPlatform.Desktop
{
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/remotecluster")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RemoteCluster : InfoObject
    {
        
        /// <remarks/>
        public SchedulingInfo SchedulingInfo;
        
        /// <remarks/>
        public string ClusterURI;
        
        /// <remarks/>
        public string UserName;
        
        /// <remarks/>
        public string ClusterName;
        
        /// <remarks/>
        public string AuthType;
        
        /// <remarks/>
        public RemoteClusterCleanupOptions CleanupOptions;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/remotecluster")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RemoteClusterCleanupOptions
    {
        
        /// <remarks/>
        public int CleanupInterval;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CleanupIntervalSpecified;
        
        /// <remarks/>
        public int MaxCuidsReturned;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxCuidsReturnedSpecified;
        
        /// <remarks/>
        public string NextStartCuid;
        
        /// <remarks/>
        public System.DateTime LastCleanupTs;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastCleanupTsSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID;
        
        /// <remarks/>
        public RemoteClusterCleanupOptions()
        {
            this.nameID = "SI_CLEANUP_OPTIONS";
        }
    }
}
