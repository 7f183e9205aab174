namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/crystalreport")]
    public enum ReportParameterOptionEnum {
        
        /// <remarks/>
        IS_NULLABLE,
        
        /// <remarks/>
        DISALLOW_EDITING,
        
        /// <remarks/>
        ALLOW_MULTIPLE_VALUE,
        
        /// <remarks/>
        HAS_DISCRETE_VALUES,
        
        /// <remarks/>
        IS_PART_OF_GROUP,
        
        /// <remarks/>
        IS_MUTUALLY_EXCLUSIVE,
        
        /// <remarks/>
        MUST_PROMPT,
        
        /// <remarks/>
        HAS_RANGE_VALUES,
        
        /// <remarks/>
        SHOW_DESC_ONLY,
        
        /// <remarks/>
        SORT_BASED_ON_DESC,
        
        /// <remarks/>
        IS_NOT_USED,
        
        /// <remarks/>
        IS_OPTIONAL,
        
        /// <remarks/>
        IS_CONDITIONRANGE,
    }
}
