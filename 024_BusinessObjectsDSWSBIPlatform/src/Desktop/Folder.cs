namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/folder")]
    public partial class Folder : InfoObject {
        public Path Path;
        
        public string SAPFolderId;
        
        public string SAPLocOriginalLocale;
        
        public LocalizedProperties SAPLocNames;
        
        public CustomProperties CustomProperties;
    }
}
