namespace BusinessObjects.DSWS.BIPlatform.Desktop
{
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/pquery")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pQuery : InfoObject
    {
        
        /// <remarks/>
        public pQueryConnection Connection;
        
        /// <remarks/>
        public pQueryQueries Queries;
        
        /// <remarks/>
        public pQueryMetadata Metadata;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PqueryDocument", IsNullable=false)]
        public string[] PqueryDocuments;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CommonConnection", IsNullable=false)]
        public string[] OLAPConnections;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/pquery")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pQueryConnection
    {
        
        /// <remarks/>
        public string Value;
        
        /// <remarks/>
        public string Server;
        
        /// <remarks/>
        public bool IsReference;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsReferenceSpecified;
        
        /// <remarks/>
        public string Type;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID;
        
        /// <remarks/>
        public pQueryConnection()
        {
            this.nameID = "SI_CONNECTION";
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/pquery")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pQueryQueries
    {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://enterprise.businessobjects.com/4.0/pquery")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pQueryMetadata
    {
        
        /// <remarks/>
        public string Creator;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nameID;
        
        /// <remarks/>
        public pQueryMetadata()
        {
            this.nameID = "SI_METADATA";
        }
    }
}
