namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/servergroup")]
    public partial class ServerGroup : InfoObject {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Subgroup", IsNullable=false)]
        public string[] SubGroups;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SubServerGroup", IsNullable=false)]
        public string[] SubServerGroups;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Servergroup", IsNullable=false)]
        public string[] ServerGroups;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("GroupMember", IsNullable=false)]
        public string[] Servers;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Server", IsNullable=false)]
        public string[] MemberServers;
        
        public bool ServerGroupHasChildren;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServerGroupHasChildrenSpecified;
        
        public CustomProperties CustomProperties;
    }
}
