namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/enterprisenode")]
    public partial class EnterpriseNode : InfoObject {
        [System.Xml.Serialization.XmlArrayItemAttribute("Server", IsNullable=false)]
        public string[] Servers;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Placeholder", Namespace="http://enterprise.businessobjects.com/4.0/server", IsNullable=false)]
        public NameValuePair[] Placeholders;
        
        public CustomProperties CustomProperties;
    }
}
