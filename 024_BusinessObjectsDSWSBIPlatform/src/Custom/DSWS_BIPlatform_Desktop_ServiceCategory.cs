namespace Custom {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/servicecategory")]
    public partial class ServiceCategory : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject {
        
        public BusinessObjects.DSWS.BIPlatform.Desktop.LocalizedProperties Descriptions;
        
        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MLDescriptions", Namespace="http://enterprise.businessobjects.com/4.0/servicecategory")]
    public partial class MLDescriptions1 : BusinessObjects.DSWS.BIPlatform.Desktop.LocalizedProperties {
    }
}
