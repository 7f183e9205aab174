namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Dest.FtpScheduleOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Dest.DiskUnmanagedScheduleOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Dest.SMTPScheduleOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjects.DSWS.BIPlatform.Dest.ManagedScheduleOptions))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://enterprise.businessobjects.com/4.0/infoobject")]
    public partial class DestinationScheduleOptions {
    }
}
