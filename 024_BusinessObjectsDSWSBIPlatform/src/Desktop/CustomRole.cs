namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/customrole")]
    public partial class RoleRight {
        public bool Granted;

        public bool Owner;

        public string Kind;

        public int Id;

        public string ApplicableKind;

        public string Scope;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/customrole")]
    public partial class CustomRole : InfoObject {
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RoleRight[] RoleRights;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PluginId", IsNullable=false)]
        public int[] IntendedPlugins;
        
        public CustomProperties CustomProperties;
    }
}
