namespace BusinessObjects.DSWS.BIPlatform {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://biplatform.dsws.businessobjects.com/2007/06/01")]
    public enum CheckSumMethodEnum {
        
        /// <remarks/>
        NONE,
        
        /// <remarks/>
        BYTECOUNT,
        
        /// <remarks/>
        SIMPLE,
        
        /// <remarks/>
        MD5,
        
        /// <remarks/>
        Fletcher16,
    }
}
