namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/crystalreport")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://enterprise.businessobjects.com/4.0/crystalreport", IsNullable=false)]
    public enum ReportServerTypeEnum {
        
        /// <remarks/>
        crdb_odbc,
        
        /// <remarks/>
        crdb_oracle,
        
        /// <remarks/>
        crdb_p2sdb2,
        
        /// <remarks/>
        crdb_p2ssyb10,
        
        /// <remarks/>
        crdb_p2sifmx,
    }
}
