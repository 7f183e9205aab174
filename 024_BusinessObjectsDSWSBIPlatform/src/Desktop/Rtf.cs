using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Xml;
using System.Security.Permissions;

namespace BusinessObjects.DSWS.BIPlatform.Desktop {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/rtf")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class Rtf : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject {

        public string MimeType;

        public BusinessObjects.DSWS.BIPlatform.Desktop.SchedulingInfo SchedulingInfo;

        public BusinessObjects.DSWS.BIPlatform.Desktop.FileProperties FileProperties;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CorporateCategory", Namespace = "http://enterprise.businessobjects.com/4.0/infoobject", IsNullable = false)]
        public string[] CorporateCategories;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PersonalCategory", Namespace = "http://enterprise.businessobjects.com/4.0/infoobject", IsNullable = false)]
        public string[] PersonalCategories;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EncyclopediaTopic", Namespace = "http://enterprise.businessobjects.com/4.0/infoobject", IsNullable = false)]
        public string[] EncyclopediaTopics;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AnalyticActivity", Namespace = "http://enterprise.businessobjects.com/4.0/infoobject", IsNullable = false)]
        public string[] AnalyticActivities;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Application", Namespace = "http://enterprise.businessobjects.com/4.0/infoobject", IsNullable = false)]
        public string[] ApplicationsWithDiscussion;

        public string ViewerURL;

        public string E65Cuid;

        public string UpdateObject;

        public string E65Id;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EpmDocumentIDs", IsNullable = false)]
        public string[] EpmDocuments;

        public BusinessObjects.DSWS.BIPlatform.Desktop.DocumentProcessingInfo PluginProcessingInterface;

        public string ProcessingProgID;

        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }
}
