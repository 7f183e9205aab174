namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/designer")]
    public partial class Designer : InfoObject {
        public string DotnetWcaContextPath;

        public bool CustomUi;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomUiSpecified;

        public string JavaWcaContextPath;

        public bool ShowPoweredByLogo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowPoweredByLogoSpecified;

        public string Path;

        public CustomProperties CustomProperties;
    }
}
