namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/universe")]
    public partial class Universe : InfoObject {
        
        public FileProperties FileProperties;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UserGroup", IsNullable=false)]
        public string[] UserGroupOrderedIDs;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CoreUniverse", IsNullable=false)]
        public string[] CoreUniverses;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("WebiDocID", IsNullable=false)]
        public string[] Webis;
        
        public string E65RepositoryName;
        
        public string E65Cuid;
        
        public string E65Comment;
        
        public string UpdateObject;
        
        public string E65Id;
        
        public int RevisionNumber;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RevisionNumberSpecified;
        
        public string LockerCUID;
        
        public string Filename;
        
        public string ShortName;
        
        public bool AndOrOption;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AndOrOptionSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DataConnection", IsNullable=false)]
        public string[] DataConnections;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Deriveduniverse", IsNullable=false)]
        public string[] DerivedUniverses;
        
        public CustomProperties CustomProperties;
    }
}
