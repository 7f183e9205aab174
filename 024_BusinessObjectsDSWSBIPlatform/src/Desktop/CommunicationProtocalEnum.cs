namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/server")]
    public enum CommunicationProtocalEnum {
        
        /// <remarks/>
        DEFAULT,
        
        /// <remarks/>
        SSL,
    }
}
