namespace Custom
{
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/personalcategory")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PersonalCategory : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject
    {
        
        /// <remarks/>
        public BusinessObjects.DSWS.BIPlatform.Desktop.Path Path;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DocumentIDs", IsNullable=false)]
        public string[] Documents;
        
        /// <remarks/>
        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }
}
