namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/program")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://enterprise.businessobjects.com/4.0/program", IsNullable=false)]
    public enum ProgramTypeSubstitutionEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("prg:BinaryProgram")]
        prgBinaryProgram,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("prg:JavaProgram")]
        prgJavaProgram,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("prg:ScriptProgram")]
        prgScriptProgram,
    }
}
