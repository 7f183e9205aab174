namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/program")]
    public enum ProgramTypeEnum {
        
        /// <remarks/>
        UNDEFINED,
        
        /// <remarks/>
        BINARY,
        
        /// <remarks/>
        JAVA,
        
        /// <remarks/>
        SCRIPT,
    }
}
