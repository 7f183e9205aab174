namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/userevent")]
    public partial class UserEvent : Event {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DefaultAlertMessage", Namespace="http://enterprise.businessobjects.com/4.0/event", IsNullable=false)]
        public string[] DefaultAlertMessages;
        
        public CustomProperties CustomProperties;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("TriggerMessage", IsNullable=false)]
        public string[] TriggerMessages;
    }
}
