namespace BusinessObjects.DSWS.BIPlatform.Dest {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/smtp")]
    public partial class PerDocAttachments {
        
        [System.Xml.Serialization.XmlElementAttribute("PerDocAttachment")]
        public Attachment[] PerDocAttachment;
        
        public string ID;
    }
}
