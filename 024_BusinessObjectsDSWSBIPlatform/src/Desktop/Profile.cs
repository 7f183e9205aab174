namespace BusinessObjects.DSWS.BIPlatform.Desktop
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/profile")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProfileTarget
    {
        
        /// <remarks/>
        public string Variable;
        
        /// <remarks/>
        public string UniverseClass;
        
        /// <remarks/>
        public string TargetID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/profile")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Expression
    {
        
        /// <remarks/>
        public string Kind;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Expression")]
        public string Expression1;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/profile")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Value
    {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Value")]
        public string Value1;
        
        /// <remarks/>
        public CustomProperties CustomProperties;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/profile")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProfileValue
    {
        
        /// <remarks/>
        public string ProfileID;
        
        /// <remarks/>
        public string Formula;
        
        /// <remarks/>
        public ValueTypeEnum ValueType;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueTypeSpecified;
        
        /// <remarks/>
        public string CrystalReportExpression;
        
        /// <remarks/>
        public string WebIReportExpression;
        
        /// <remarks/>
        public string FullClientExpression;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Value[] Values;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Value", IsNullable=false)]
        public Expression[] Expressions;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/profile")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Profile : InfoObject
    {
        
        /// <remarks/>
        public CustomProperties CustomProperties;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProfilePublication", IsNullable=false)]
        public string[] Publications;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ProfileTarget[] ProfileTargets;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProfilePrincipal", IsNullable=false)]
        public string[] Principals;
    }
}
