namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/fileevent")]
    public partial class FileEvent : Event {
        [System.Xml.Serialization.XmlArrayItemAttribute("DefaultAlertMessage", Namespace="http://enterprise.businessobjects.com/4.0/event", IsNullable=false)]
        public string[] DefaultAlertMessages;
        
        public CustomProperties CustomProperties;
    }
}
